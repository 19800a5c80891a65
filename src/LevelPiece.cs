/*
 * Holds Inspector data for one piece: its sections, whether it may be mirrored, its variant paths,
 * and a size that defaults to 90.
 */
using UnityEngine;

public class LevelPiece : MonoBehaviour {
	
	public LevelSection [] levelSections;
	public bool allowMirror;
	public string[] blockVariantsPaths;
	[HideInInspector]
	public BlockVariant currentBlockVariant;
	public float size = 90.0f;


}
