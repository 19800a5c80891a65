/*
 * Switches the scene between its world and space looks. It moves a space root along z to sit
 * beyond a portal, and flips the stencil comparison property between the world, space and
 * background materials. It also sets the background textures and colours for each level section.
 * InfiniteObjectManager's level-section changes drive the world background texture, and
 * SwapProperties drives the stencil flip and camera colour. It raises OnPortalExit on request and
 * regenerates the coins trail found under the space root.
 */
using UnityEngine;

public class PortalManager : Singleton<PortalManager>
{
    public delegate void PortalEvent();
    /// <summary>
    /// Raised only through DispatchPortalExitEvent.
    /// </summary>
    public event PortalEvent OnPortalExit;

    #region Fields
    [SerializeField]
    private Texture[] _worldBackgrounds;
    [SerializeField]
    private Color[] _levelBackgroundColors;
    [SerializeField]
    private Color _spaceBackgroundColor;

    [SerializeField, Header("Materials")]
    private Material[] _worldMaterials;
    [SerializeField]
    private Material[] _spaceMaterials;
    [SerializeField]
    private Material[] _levelIndependentMaterials;
    [SerializeField]
    private Material _worldBackground;
    [SerializeField]
    private Material _spaceBackground;
    [SerializeField]
    private Material _spacePortalMaterial;

    [SerializeField, Header("Space moving")]
    private Transform _spaceRoot;
    [SerializeField]
    private float _spaceOffset;

    [HideInInspector]
    public float alternative_spaceOffset;

    /// <summary>
    /// Captured in Awake so that ResetSpace can put the root back.
    /// </summary>
    private Vector3 _originalSpacePosition;
    /// <summary>
    /// Shader property IDs are looked up once here and reused for every SetInt and SetColor.
    /// </summary>
    private int _stencilCompID;
    private int _portalBackgroundID;
    private CoinsTrail _coinsTrail;
    #endregion

    #region Unity lifespan
    private void Awake()
    {
        _originalSpacePosition = _spaceRoot.position;
        _stencilCompID = Shader.PropertyToID("_StencilComp");
        _portalBackgroundID = Shader.PropertyToID("_Color");
        // GetComponentInChildren also checks the space root itself, and the first CoinsTrail found
        // is the one used.
        _coinsTrail = _spaceRoot.transform.GetComponentInChildren<CoinsTrail>();
    }

    private void Start()
    {
        InfiniteObjectManager.Instance.OnLevelSectionChange += UpdateBackgroundTexture;
    }
    #endregion

    #region Public methods
    public void MoveSpace(float position)
    {
        // Only z changes; x and y keep their current values.
        Vector3 newPosition = _spaceRoot.position;

        if(alternative_spaceOffset != 0)
        {
            newPosition.z = position + alternative_spaceOffset;
        }
        else
        {
            newPosition.z = position + _spaceOffset;
        }

        _spaceRoot.position = newPosition;
    }

    public void ResetSpace()
    {
        _spaceRoot.position = _originalSpacePosition;
    }

    public void GenerateCoinsTrail()
    {
        _coinsTrail.ClearTrail();
        _coinsTrail.GenerateTrail();
    }

    public void SwapProperties(bool isInSpace)
    {
        if (isInSpace)
        {
            // The world set and the space set always receive opposite values of the two, and
            // leaving space swaps them back.
            _worldBackground.SetInt(_stencilCompID, 3);
            _spaceBackground.SetInt(_stencilCompID, 6);
            for (int i = 0; i < _worldMaterials.Length; i++)
            {
                _worldMaterials[i].SetInt(_stencilCompID, 3);
            }
            for (int i = 0; i < _spaceMaterials.Length; i++)
            {
                _spaceMaterials[i].SetInt(_stencilCompID, 6);
            }
            // In space the camera takes the space colour. Leaving space restores the level colour
            // through UpdateBackgroundColor, which also recolours the portal material.
            Camera.main.backgroundColor = _spaceBackgroundColor;
        }
        else
        {
            _worldBackground.SetInt(_stencilCompID, 6);
            _spaceBackground.SetInt(_stencilCompID, 3);
            for (int i = 0; i < _worldMaterials.Length; i++)
            {
                _worldMaterials[i].SetInt(_stencilCompID, 6);
            }
            for (int i = 0; i < _spaceMaterials.Length; i++)
            {
                _spaceMaterials[i].SetInt(_stencilCompID, 3);
            }
            UpdateBackgroundColor(InfiniteObjectManager.Instance.CurrentLevelSection);
        }
    }

    public void UpdateBackgroundTexture(LevelSection levelSection)
    {
        int index;
        switch (levelSection)
        {
            case LevelSection.Level1:
            case LevelSection.Tutorial:
            // Tutorial, Level1 and any section not listed map to index 0.
            default:
                index = 0;
                break;
            case LevelSection.Level2:
            case LevelSection.Boss2:
                index = 1;
                break;
            case LevelSection.Level3:
            case LevelSection.Boss3:
                index = 2;
                break;
        }

        // Sets mainTexture on the shared material, so every renderer using it changes.
        _worldBackground.mainTexture = _worldBackgrounds[index];
    }

    public void UpdateBackgroundColor(LevelSection levelSection)
    {
        int index;
        switch (levelSection)
        {
            case LevelSection.Level1:
            case LevelSection.Tutorial:
            default:
                index = 0;
                break;
            case LevelSection.Level2:
            case LevelSection.Boss2:
                index = 1;
                break;
            case LevelSection.Level3:
            case LevelSection.Boss3:
                index = 2;
                break;
        }

        _spacePortalMaterial.SetColor(_portalBackgroundID, _levelBackgroundColors[index]);
        // The portal material and the camera background get the same level colour.
        Camera.main.backgroundColor = _levelBackgroundColors[index];
    }

    public void DispatchPortalExitEvent()
    {
        // The event is null when nothing has subscribed.
        if(OnPortalExit != null)
        {
            OnPortalExit();
        }
    }
    #endregion
}
