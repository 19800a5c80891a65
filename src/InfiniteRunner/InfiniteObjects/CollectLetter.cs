/*
 * Letter pickup that, on player contact, reports its letter and slot index to
 * CollectableCoinsManager and plays the power-up sound. Ordinary letters are then deactivated;
 * special ones stay in place and play a ring particle effect instead. Set supplies the index that
 * is reported.
 */
using UnityEngine;
using InfiniteRunner.Player;
using InfiniteRunner.Game;

namespace InfiniteRunner.InfiniteObjects {
[RequireComponent(typeof(Collider))]
/// <summary>
/// Controls letters the player can collect
/// </summary>
public class CollectLetter : CollidableObject {
	#region OPTIONS
	public bool special_Pickup = false;
	public char _letter;
	public ParticleSystem ringParticle;
	#endregion

	int _index;
	int playerLayer;
	
	#region Lifecycle Methods
	void Awake() {
		playerLayer = LayerMask.NameToLayer("Player");
	}
	#endregion

	#region Public Methods
	public void Set(int index) {
		_index = index;
		
		// With '?' the TextMesh text is left as it is; any other letter is written to this mesh
		// and to the first child's mesh.
		if (_letter != '?') {
			GetComponent<TextMesh>().text = "" + _letter;
			transform.GetChild(0).GetComponent<TextMesh>().text = "" + _letter;
		}
	}

	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.layer == playerLayer)
		{
			CollectableCoinsManager.instance.SetLetter(_letter, _index);
			AudioManager.instance.PlaySoundEffect(SoundEffects.PowerUpSoundEffect);
			// Special pickups are not removed, so a later contact reports the letter again.
			if (!special_Pickup)
			{
				CollidableDeactivation();
			} else
			{
				SpecialCollect();
			}
		}

	}	
	#endregion
	
	#region Private Methods
	private void SpecialCollect()
	{
		ringParticle.Play ();
	}
	#endregion
}
}
