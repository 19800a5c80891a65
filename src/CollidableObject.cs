using UnityEngine;

[RequireComponent(typeof(Collider))]
/// <summary>
/// The CollidableObject class controls the deactivation of objects with colliders
/// </summary>
public class CollidableObject : MonoBehaviour {
	#region Public Methods
	/// <summary>
	/// Collidables are pooled, so deactivation hands the object back to the resources manager
	/// instead of destroying it.
	/// </summary>
	public virtual void CollidableDeactivation () {
		ResourcesManager.Instance.RemoveResourceInstance (gameObject);
	}
	#endregion
}
