/*
 * Rotates the object around its own axes by rotation degrees per second, and stops while
 * GameManager reports the game paused.
 */
using UnityEngine;
using InfiniteRunner.Game;

public class LocalRotate : MonoBehaviour {

	[SerializeField]
	private Vector3 rotation;
	public Vector3 Rotation
	{
		get{	return rotation;	}
		set{	rotation = value;	}
	}

	
	/// <summary>
	/// Tracks whether OnEnable subscribed, so OnDisable removes only a handler it added. If
	/// GameManager.instance is null at enable time, pausing is ignored.
	/// </summary>
	private bool _unsubscribe;

	private bool _enabled = true;

	
	void OnEnable()
	{
		if(GameManager.instance != null)
		{
			GameManager.instance.OnPauseGame += HandleGamePaused;
			_unsubscribe = true;
		}
	}
	
	void OnDisable()
	{
		if(GameManager.instance != null && _unsubscribe)
		{
			GameManager.instance.OnPauseGame -= HandleGamePaused;
			_unsubscribe = false;
		}
	}
	
	void Update ()
	{
		if (_enabled)
		{
			transform.Rotate (rotation * Time.deltaTime, Space.Self);
		}
	}
	void HandleGamePaused (bool isGamePaused)
	{
		_enabled = !isGamePaused;
	}
}
