/// <summary>
/// A news item from the feed file on the content server. gameLink names a view to open, androidLink
/// a URL; acceptButton is the confirm button's text as the feed gives it; picture is the file name
/// of its image in the server's pictures folder.
/// </summary>
public class Feed
{
	public string gameLink;
	public string androidLink;
	public string acceptButton;
	public string picture;
}
