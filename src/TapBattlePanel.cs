/*
 * Overlay for a tap battle against the boss. While enabled, Update fills the progress image from
 * BossController's tap-battle percentage and ends any tap flash. TapEffect starts a 0.1 s flash
 * with larger text and the second sprite. Enable and Disable check enabled so the pause handler is
 * subscribed only once, and a pause hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class TapBattlePanel : MonoBehaviour 
{
    [SerializeField] private Sprite _tapSprite1;
    [SerializeField] private Sprite _tapSprite2;
    [SerializeField] private Text _tapText;
    [SerializeField] private Image _tapImage;

    [SerializeField] private Image _tapProgImage;

    private float _tapTimer;
    private int _defaultSize;

    private void Awake () 
	{
        // Starts hidden and disabled; the component's enabled flag doubles as the shown state.
        enabled = false;
        gameObject.SetActive(false);

        _defaultSize = _tapText.fontSize;
	}
	
	void Update () 
	{
        _tapProgImage.fillAmount = BossController.Instance.GetTapBattlePercentage();

        // Once the flash runs out the timer is clamped to exactly 0, the value TapEffect waits
        // for.
        if (_tapTimer <= 0)
        {
            _tapText.fontSize = _defaultSize;
            _tapImage.sprite = _tapSprite1;
            _tapTimer = 0;
        }
        else
        {
            _tapTimer -= Time.deltaTime;
        }
	}

    public void Enable()
	{
        if (!enabled)
        {
            enabled = true;
            gameObject.SetActive(true);
            _tapProgImage.fillAmount = 0;
            GameManager.instance.OnPauseGame += GamePaused;
        }
    }

    public void Disable()
    {
        if (enabled)
        {
            enabled = false;
            gameObject.SetActive(false);
            GameManager.instance.OnPauseGame -= GamePaused;
        }
    }

    public void TapEffect()
	{
        // Taps during a running flash are ignored for the effect, and the font grows only 20 above
        // the default because Update restores it before the next flash.
        if (_tapTimer == 0)
        {
            _tapText.fontSize = _tapText.fontSize + 20;
            _tapImage.sprite = _tapSprite2;
            _tapTimer = 0.1f;
        }
    }

    private void GamePaused(bool isPaused)
    {
        gameObject.SetActive(!isPaused);
    }
}
