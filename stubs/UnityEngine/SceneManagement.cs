// Stand-in for Unity's UnityEngine.SceneManagement: the game only imports the namespace (scenes load through Application and EngineHost).
namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// Unity's scene manager; the game calls none of it.
	/// </summary>
	public static class SceneManager
	{
	}
}
