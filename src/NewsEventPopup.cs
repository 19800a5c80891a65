/*
 * Shows a news feed picture with a go button whose action comes from the feed: opening an in-game
 * view, opening a URL, or nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewsEventPopup : Popup
{
	private Image _picture;
	private Text _goButtonText;

	private OpenType _openType;
	private string _link;

	protected override void _InitChildReferences()
	{
		base._InitChildReferences();
		
		_picture = transform.Find("FeedPicture").GetComponent<Image>();
		_goButtonText = transform.Find("ConfirmButton/Text").GetComponent<Text>();
	}

	public void SetContent(Feed feed, Texture2D picture)
	{
		// A non-empty gameLink wins over androidLink; when both are null or empty, OpenType.None
		// makes the confirm button only close the popup.
		if(!string.IsNullOrEmpty(feed.gameLink))
		{
			_openType = OpenType.Game;
			_link = feed.gameLink;
		}
		else
		{
			_openType = OpenType.URL;
			_link = feed.androidLink;
			if(string.IsNullOrEmpty(_link))
			{
				_openType = OpenType.None;
			}
		}

		_goButtonText.text = feed.acceptButton;
		// The sprite spans the whole texture, with its pivot at the bottom-left corner.
		_picture.sprite = Sprite.Create(picture, new Rect(0f, 0f, picture.width, picture.height), Vector2.zero);
	}
	
	public override void GoBack()
	{
		HandleCloseButtonClicked();
	}
	
	public void HandleCloseButtonClicked()
	{
		Close();
	}
	
	public void HandleConfirmButtonClicked()
	{
		Close();

		switch(_openType)
		{
			case OpenType.Game:
				Singleton<ViewsManager>.Instance.ShowView(_link);
			break;
			case OpenType.URL:
				Application.OpenURL(_link);
			break;
		}
	}

	private enum OpenType
	{
		None,
		Game,
		URL
	}
}
