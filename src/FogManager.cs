/*
 * Writes fog shader parameters to materials. Awake caches the property IDs, then writes each
 * level's FogProperties into that level's material array once. After that, each level-section
 * change reported by InfiniteObjectManager rewrites only the level-independent materials.
 * UpdateFogColors depends on the IDs cached in Awake.
 */
using UnityEngine;

public class FogManager : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake, so an instance that wakes later overwrites it.
	/// </summary>
	public static FogManager Instance;

	[SerializeField]
	private Material[] _level1Materials;
	[SerializeField]
	private Material[] _level2Materials;
	[SerializeField]
	private Material[] _level3Materials;
	[SerializeField]
	private Material[] _spaceMaterials;
	[SerializeField]
	private Material[] _levelIndependentMaterials;

	/// <summary>
	/// The defaults apply to newly created entries; for example, fog ends at 80 with a radius
	/// smoothing of 0.3.
	/// </summary>
	[System.Serializable]
	private class FogProperties
	{
		public Color fogColorOuter = new Color(0,0,0,0);
		public Color fogColorInner = new Color(1,1,1,0);
		public float fogStart;
		public float fogEnd = 80;
		public float fogRadiusOffset;
		public float fogRadiusSmoothing = 0.3f;
	}

	[Space(10)]
	[SerializeField]
	private FogProperties _level1FogProperties;
	[SerializeField]
	private FogProperties _level2FogProperties;
	[SerializeField]
	private FogProperties _level3FogProperties;
	[SerializeField]
	private FogProperties _spaceFogProperties;


	/// <summary>
	/// These IDs come from Shader.PropertyToID and save a string lookup on every SetColor or
	/// SetFloat call.
	/// </summary>
	private int _fogColorOuterID;
	private int _fogColorInnerID;
	private int _fogStartID;
	private int _fogEndID;
	private int _fogRadiusOffsetID;
	private int _fogRadiusSmoothingID;


	void Awake ()
	{
		Instance = this;
		_fogColorOuterID = Shader.PropertyToID("_FogColorOuter");
		_fogColorInnerID = Shader.PropertyToID("_FogColorInner");
		_fogStartID = Shader.PropertyToID("_FogStart");
		_fogEndID = Shader.PropertyToID("_FogEnd");
		_fogRadiusOffsetID = Shader.PropertyToID("_FogRadiusOffset");
		_fogRadiusSmoothingID = Shader.PropertyToID("_FogRadiusSmoothing");

		// This must run after the IDs above are assigned, because SetFogProperties reads them.
		InitializeFogColors();
	}

	void Start ()
	{
		// Until the first section change fires, the level-independent materials keep whatever
		// values they already had, because InitializeFogColors never touches them.
		Singleton<InfiniteObjectManager>.Instance.OnLevelSectionChange += UpdateFogColors;

	}



	void InitializeFogColors ()
	{
		for(int i = 0; i < _level1Materials.Length; i++)
		{
			SetFogProperties(_level1Materials[i], _level1FogProperties);
		}
		for(int i = 0; i < _level2Materials.Length; i++)
		{
			SetFogProperties(_level2Materials[i], _level2FogProperties);
		}
		for(int i = 0; i < _level3Materials.Length; i++)
		{
			SetFogProperties(_level3Materials[i], _level3FogProperties);
		}
		for(int i = 0; i < _spaceMaterials.Length; i++)
		{
			SetFogProperties(_spaceMaterials[i], _spaceFogProperties);
		}
	}


	/// <summary>
	/// Boss2 and Boss3 reuse the level 2 and level 3 fog; Tutorial and any unlisted section fall
	/// back to level 1. _spaceFogProperties is never selected here.
	/// </summary>
	public void UpdateFogColors (LevelSection levelSection)
	{
		FogProperties fogProperties;

		switch (levelSection)
		{
			case LevelSection.Level1:
				fogProperties = _level1FogProperties;
				break;
			case LevelSection.Level2:
				fogProperties = _level2FogProperties;
				break;
			case LevelSection.Level3:
				fogProperties = _level3FogProperties;
				break;
			case LevelSection.Boss2:
				fogProperties = _level2FogProperties;
				break;
			case LevelSection.Boss3:
				fogProperties = _level3FogProperties;
				break;
			case LevelSection.Tutorial:
				fogProperties = _level1FogProperties;
				break;
			default:
				fogProperties = _level1FogProperties;
				break;
		}

		for(int i = 0; i < _levelIndependentMaterials.Length; i++)
		{
			SetFogProperties(_levelIndependentMaterials[i], fogProperties);
		}
	}

	/// <summary>
	/// Sets all six parameters in one pass; a null material or a null FogProperties throws
	/// NullReferenceException.
	/// </summary>
	void SetFogProperties (Material material, FogProperties fogProperties)
	{
		material.SetColor(_fogColorOuterID, fogProperties.fogColorOuter);
		material.SetColor(_fogColorInnerID, fogProperties.fogColorInner);
		material.SetFloat(_fogStartID, fogProperties.fogStart);
		material.SetFloat(_fogEndID, fogProperties.fogEnd);
		material.SetFloat(_fogRadiusOffsetID, fogProperties.fogRadiusOffset);
		material.SetFloat(_fogRadiusSmoothingID, fogProperties.fogRadiusSmoothing);
	}
}
