/*
 * A portal the player runs through to switch between the normal and space sections. Entry on the
 * player layer runs the branch set by isSectionTransitionToSpace, then applies the shared theme,
 * player and property swap. It then re-enables input and closes the portal. Open grows the mask
 * from zero to its authored scale over _openTime, and Close stops that and shrinks the mask to
 * zero. The portal closes on every enable and disable.
 */
using UnityEngine;
using System.Collections;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class Portal : MonoBehaviour
{
    public bool isSectionTransitionToSpace;
    [SerializeField]
    private Transform _portalMask;
    [SerializeField]
    private float _openTime;

    private bool _isOpen;
    private Vector3 _targetScale;
    private Coroutine _openCoroutine;

    private int _playerLayer;

    public bool IsOpen
    {
        get
        {
            return _isOpen;
        }
    }

    private void Awake()
    {
        // The authored mask scale becomes the open target, and marking the portal open makes the
        // first OnEnable close it.
        if (_portalMask != null)
        {
            _targetScale = _portalMask.localScale;
            _isOpen = true;
        }

        _playerLayer = LayerMask.NameToLayer("Player");
    }

    void OnEnable()
    {
        if (_isOpen)
        {
            Close();
        }
    }

    void OnDisable()
    {
        if (_isOpen)
        {
            Close();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == _playerLayer)
        {
            // The entry sound plays only if input was already on; input is switched on below
            // either way.
            if (InputController.instance.enabled)
            {
                AudioManager.instance.PlaySoundEffect(SoundEffects.EnterPortalSoundEffect);
            }

            if (isSectionTransitionToSpace)
            {
                BossController.Instance.Disable();
                PortalManager.Instance.ResetSpace();
            }
            else
            {
                PortalManager.Instance.MoveSpace(-2500);

                PortalManager.Instance.GenerateCoinsTrail();
                PortalManager.Instance.DispatchPortalExitEvent();

                CameraController.Instance.SetFarClipPlaneWorld();

                if (BossController.Instance.HasDialog == false)
                {
                    BossController.Instance.ScooterAway(10.0f);
                }
            }

            GameManager.instance.SetSpaceTheme(isSectionTransitionToSpace);
            PlayerController.instance.Space(isSectionTransitionToSpace);
            PortalManager.Instance.SwapProperties(isSectionTransitionToSpace);

            InputController.instance.enabled = true;
            InputController.instance.enableControls = true;

            Close();
        }
    }

    public void Open()
    {
        if (_portalMask != null)
        {
            // Restarting replaces a running open, which begins again from zero scale.
            if (_openCoroutine != null)
            {
                StopCoroutine(_openCoroutine);
            }
            _openCoroutine = StartCoroutine(OpenCoroutine(_openTime));

            // IsOpen turns true when the animation starts, not when it ends.
            _isOpen = true;
        }
    }

    public void Close()
    {
        if (_portalMask != null)
        {
            if (_openCoroutine != null)
            {
                StopCoroutine(_openCoroutine);
                _openCoroutine = null;
            }

            _portalMask.localScale = Vector3.zero;

            _isOpen = false;
        }
    }

    private IEnumerator OpenCoroutine(float time)
    {
        float t = 0;

        while (t < _openTime)
        {
            if (GameManager.instance.gamePaused)
            {
                yield return null;

                continue;
            }

            // Scale grows linearly with elapsed time: with _openTime 0.5, the mask is at half its
            // target at 0.25 s. Paused frames don't advance the time.
            _portalMask.localScale = _targetScale * (t / time);
            t += Time.deltaTime;
            
            yield return null;
        }

        _portalMask.localScale = _targetScale;
        _openCoroutine = null;
    }
}
