/*
 * Component that keeps a reference to a ResourcePool in a public field.
 */
using UnityEngine;


public class PoolableResource : MonoBehaviour
{
	public ResourcePool resourcePool;
}
