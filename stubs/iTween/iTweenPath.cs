// Stand-in for the iTween plug-in's path component (iTweenPath), in the form the game's copy has: instance GetPath() and GetRotations().
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A path through nodes, each with a rotation, on a level piece (CurveTrigger, a child, walks the
/// player along it). The host fills <see cref="nodes"/> and <see cref="rotations"/> (one per node)
/// in this object's local space, so that the path moves with the piece.
/// </summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName = string.Empty;

	public List<Vector3> nodes = new List<Vector3>();

	public List<Quaternion> rotations = new List<Quaternion>();

	/// <summary>
	/// The nodes, in world space.
	/// </summary>
	public Vector3[] GetPath()
	{
		Vector3[] path = new Vector3[nodes.Count];
		for (int i = 0; i < nodes.Count; i++)
		{
			path[i] = transform.TransformPoint(nodes[i]);
		}
		return path;
	}

	/// <summary>
	/// The nodes' rotations, in world space.
	/// </summary>
	public Quaternion[] GetRotations()
	{
		Quaternion[] worldRotations = new Quaternion[rotations.Count];
		for (int i = 0; i < rotations.Count; i++)
		{
			worldRotations[i] = transform.rotation * rotations[i];
		}
		return worldRotations;
	}
}
