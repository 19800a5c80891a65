/// <summary>
/// One row of the friends highscores: a player with the Facebook id whose picture is shown (null
/// for none), the name, the best score and the zero-based rank. isMe marks the local player.
/// </summary>
public class FacebookUser
{
	public string id;
	public string name;
	public long score;
	public int rank;
	public bool isMe;
}
