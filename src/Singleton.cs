using UnityEngine;

//	Singletons can't contain constructors(they error when converting to JS)
//	so we use the Init function instead
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {
	/// <summary>
	/// One cached instance per type T, shared by every caller.
	/// </summary>
	private static T _instance;
	
	/// <summary>
	/// Finds a T in the scene, or else creates a GameObject that is kept across scene loads.
	/// Reading this never leaves _instance null.
	/// </summary>
	public static T Instance {
		get {
			if (_instance == null) {
				_instance = (T) FindObjectOfType (typeof(T));
				if (_instance == null) { 
					var newSingleton = new GameObject ();
					newSingleton.name = typeof(T).ToString ();
					_instance = newSingleton.AddComponent<T> ();
					DontDestroyOnLoad (newSingleton);
				}
			}
			return _instance;
		}
	}

	public virtual void Init() {}
	
	/// <summary>
	/// Checks only the cache. It is false until Instance is first read, even when a T is in the
	/// scene.
	/// </summary>
	public static bool Exists() {
		return _instance != null;
	}
}
