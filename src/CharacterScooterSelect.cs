/*
 * Switches the menu between the start view, character select and scooter select by toggling
 * objects and placing the camera, background and quad at fixed local poses. Each Enable pairs with
 * a Disable that restores the start view.
 */
using UnityEngine;

public class CharacterScooterSelect : MonoBehaviour
{
	public static CharacterScooterSelect Instance {get; private set;}

	[SerializeField] private Camera _camera;
	[SerializeField] private GameObject _characterHolder;
	[SerializeField] private GameObject _scooterHolder;
	[SerializeField] private GameObject _player;
	[SerializeField] private GameObject _startBlock;
	[SerializeField] private GameObject _selectBlock;
	[SerializeField] private GameObject _background;
	[SerializeField] private GameObject _quad;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Leaves the camera rotation, background and quad as they are, so they hold start-view values
	/// only if scooter select was closed first.
	/// </summary>
	public void EnableCharacterSelect()
	{
		_player.SetActive(false);
		_startBlock.SetActive(false);

		_selectBlock.SetActive(true);
		_characterHolder.SetActive(true);

		Vector3 nextCameraPosition = _camera.transform.localPosition;
		nextCameraPosition.y = 0.9f;
		_camera.transform.localPosition = nextCameraPosition;
	}

	public void DisableCharacterSelect()
	{
		_characterHolder.SetActive(false);
		_selectBlock.SetActive(false);

		_startBlock.SetActive(true);
		_player.SetActive(true);

		Vector3 nextCameraPosition = _camera.transform.localPosition;
		nextCameraPosition.y = 1f;
		_camera.transform.localPosition = nextCameraPosition;
	}

	/// <summary>
	/// Unlike character select, this also tilts the camera and moves the background and quad;
	/// DisableScooterSelect puts them back.
	/// </summary>
	public void EnableScooterSelect()
	{
		_player.SetActive(false);
		_startBlock.SetActive(false);

		_selectBlock.SetActive(true);
		_scooterHolder.SetActive(true);

		Vector3 nextCameraPosition = _camera.transform.localPosition;
		Vector3 nextCameraRotation = _camera.transform.localEulerAngles;
		nextCameraPosition.y = 2.5f;
		nextCameraRotation.x = 20f;
		_camera.transform.localPosition = nextCameraPosition;
		_camera.transform.localEulerAngles = nextCameraRotation;

		nextCameraPosition = _background.transform.localPosition;
		nextCameraPosition.z = -5f;
		_background.transform.localPosition = nextCameraPosition;

		nextCameraPosition = _quad.transform.localPosition;
		nextCameraRotation = _quad.transform.localEulerAngles;
		nextCameraPosition.z = -1f;
		nextCameraRotation.x = 15f;
		_quad.transform.localPosition = nextCameraPosition;
		_quad.transform.localEulerAngles = nextCameraRotation;
	}

	public void DisableScooterSelect()
	{
		_scooterHolder.SetActive(false);
		_selectBlock.SetActive(false);

		_startBlock.SetActive(true);
		_player.SetActive(true);

		Vector3 nextCameraPosition = _camera.transform.localPosition;
		Vector3 nextCameraRotation = _camera.transform.localEulerAngles;
		nextCameraPosition.y = 1f;
		nextCameraRotation.x = 0f;
		_camera.transform.localPosition = nextCameraPosition;
		_camera.transform.localEulerAngles = nextCameraRotation;

		nextCameraPosition = _background.transform.localPosition;
		nextCameraPosition.z = -2f;
		_background.transform.localPosition = nextCameraPosition;

		nextCameraPosition = _quad.transform.localPosition;
		nextCameraRotation = _quad.transform.localEulerAngles;
		nextCameraPosition.z = -0.25f;
		nextCameraRotation.x = 0f;
		_quad.transform.localPosition = nextCameraPosition;
		_quad.transform.localEulerAngles = nextCameraRotation;
	}

	public void CharacterToScooter()
	{
		// Disable runs first so the start view's objects are switched back off and its camera
		// height is overwritten by the next Enable.
		DisableCharacterSelect();
		EnableScooterSelect();
	}

	public void ScooterToCharacter()
	{
		// Resets the scooter-specific poses before entering character select, which does not set
		// them itself.
		DisableScooterSelect();
		EnableCharacterSelect();
	}
}
