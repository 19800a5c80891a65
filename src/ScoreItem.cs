/*
 * Shows one leaderboard row. Awake finds the profile image and the three texts, and it keeps the
 * rank text's scene color as the default. SetContent fills the row from a FacebookUser and gives
 * the current player's row the highlight color.
 */
using UnityEngine;
using UnityEngine.UI;
using PlayFab;
using PlayFab.ClientModels;

/*
	ScoreItem represents an highscore item
*/
public class ScoreItem : MonoBehaviour
{
	private Image _profileImage;
	private Text _rankText;
	private Text _usernameText;
	private Text _scoreText;

	private Color _highlightColor;
	private Color _defaultColor;

	private void Awake()
	{
		_profileImage = transform.Find("ProfileImage").GetComponent<Image>();
		_rankText = transform.Find("RankText").GetComponent<Text>();
		_usernameText = transform.Find("UsernameText").GetComponent<Text>();
		_scoreText = transform.Find("ScoreText").GetComponent<Text>();

		_highlightColor = new Color(254f / 255f, 206f / 255f, 0f / 255f);
		// Captured once before any highlighting, so it holds the scene's own text color.
		_defaultColor = _rankText.color;
	}

	public void SetContent(FacebookUser facebookUser, int rank)
	{
		// Hidden first; users without an id leave the picture hidden and the request is skipped.
		_profileImage.gameObject.SetActive(false);
		
		if (facebookUser.id != null)
		{
			Singleton<FacebookManager>.Instance.SetPicture(facebookUser.id, _profileImage);
		}

		_rankText.text = rank.ToString();
		_usernameText.text = facebookUser.name;
		_scoreText.text = facebookUser.score.ToString();

		// Both branches set all three colors, so the row never keeps a tint from earlier content.
		if (facebookUser.isMe)
		{
			_rankText.color = _highlightColor;
			_usernameText.color = _highlightColor;
			_scoreText.color = _highlightColor;
		}
		else
		{
			_rankText.color = _defaultColor;
			_usernameText.color = _defaultColor;
			_scoreText.color = _defaultColor;
		}
	}
}
