/*
 * Builds an endless track by placing pooled level pieces one after another along the z axis under
 * generatedBlocksParent, which keeps the pieces in the same order as their positions.
 * GenerateLevel reads the section dictionaries that Init builds, so Init has to have run first.
 * GenerateLevel picks the current section from levelOrder, swaps the registered pools when the
 * section changes, and fills the track up to minimumViewDistance. After that, Update adds one
 * block per frame as the player nears the end of the track and removes the first block once it is
 * behind the player. GenerateBlock switches to the paired boss section after nrOfBlocksBeforeBoss
 * blocks and ends generation with a transition piece once readyForPortalBlock is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public partial class InfiniteObjectManager : Singleton<InfiniteObjectManager>
{
    /// <summary>
    /// A piece is listed under every section in its levelSections, so one prefab can serve several
    /// sections.
    /// </summary>
    public LevelPiece[] startPieces;
    public LevelPiece[] levelPieces;
    public LevelPiece[] transitionPieces;
    /// <summary>
    /// Resource paths used one after another, indexed by tutorialIndex, while the tutorial is on.
    /// </summary>
    public string[] tutorialPaths;

    /// <summary>
    /// The same index that selects an entry here also selects the boss prefab in
    /// BossController.BossPrefabLocations and the cached objects in PoolingCacheStart.
    /// </summary>
    public LevelSection[] levelOrder;
    public bool loopLevelOrder;
    public bool randomLevelOrder;

    /// <summary>
    /// GenerateLevel fills the track until _lastBlockZ is past this value, and Update adds a block
    /// whenever the player is within this distance of _lastBlockZ.
    /// </summary>
    public float minimumViewDistance = 90;
    /// <summary>
    /// Extra distance the player must be past the first block's far end before that block is
    /// removed.
    /// </summary>
    public float removeHorizon = 3;
    /// <summary>
    /// Compared with the block index, so the block with index nrOfBlocksBeforeBoss starts the boss
    /// section.
    /// </summary>
    public int nrOfBlocksBeforeBoss;
    /// <summary>
    /// While a boss section is playing, a true value makes the next block a transition piece.
    /// </summary>
    [HideInInspector] public bool readyForPortalBlock;
    [HideInInspector] public Transform generatedBlocksParent;
    
    /// <summary>
    /// Local z of the far end of the last appended block; float.MaxValue after a transition piece,
    /// which stops any further appending.
    /// </summary>
    private float _lastBlockZ = 0;
    /// <summary>
    /// Counts blocks appended since GenerateLevel last reset it; safe blocks are counted as well.
    /// </summary>
    private int _currentIndex = 0;
    /// <summary>
    /// Starts at -1 and is replaced in Start by the level that DataManager has saved.
    /// </summary>
    private int _currentSectionOrderIndex = -1;

    /// <summary>
    /// For each section, maps a block variant resource path to the BlockVariant on the loaded
    /// prefab; the path keys also serve as pool names.
    /// </summary>
    private Dictionary<LevelSection, Dictionary<string, BlockVariant>> _blockVariantsDict;
    private Dictionary<LevelSection, List<LevelPiece>> _startSectionDict;
    private Dictionary<LevelSection, List<LevelPiece>> _levelSectionDict;
    private Dictionary<LevelSection, List<LevelPiece>> _transitionSectionDict;
    private LevelSection _currentLevelSection;
    private GameManager _gameManager;
    private LevelPiece _firstLevelPiece;
    /// <summary>
    /// Kept so that ResetValues can stop the generation already running before it starts a new one.
    /// </summary>
    private IEnumerator _generateLevelRoutine;
    /// <summary>
    /// Set when tutorial variant pools are registered, so that a later section change deregisters
    /// them once.
    /// </summary>
    private bool _tutorialPoolCreated;
    /// <summary>
    /// True while the tutorial still has paths left to place.
    /// </summary>
    private bool _tutorial_spawn;

    /// <summary>
    /// Layer indices resolved in Awake and combined into one mask for the revive overlap check.
    /// </summary>
    private int _obstacleLayer;
    private int _missileLayer;
    private int _movingObstacleLayer;
    [SerializeField]
    private int _headStartBlockIndex;
    private bool _isHeadStarting;
    private bool _isBoosting;
    /// <summary>
    /// World z at which the active booster ends.
    /// </summary>
    private float _boostDistance;
    public int tutorialIndex = 0;
    /// <summary>
    /// Copy of the inspector value so that ResetNrOfBlocksBeforeBoss can restore it.
    /// </summary>
    private int _initialNrOfBlocksBeforeBoss;
    
    public delegate void LevelGenerationHandler(LevelSection levelSection);
    /// <summary>
    /// Raised once per GenerateLevel run, after the section is chosen and before any blocks are
    /// generated.
    /// </summary>
    public event LevelGenerationHandler OnLevelSectionChange;
    public delegate void SafeBlockGenerationHandler(GameObject safeBlock);
    /// <summary>
    /// Raised with each safe block right after it is placed.
    /// </summary>
    public event SafeBlockGenerationHandler OnSafeBlockGeneration;

    public LevelSection CurrentLevelSection
    {
        get { return _currentLevelSection; }
    }

    public int CurrentLevelSectionIndex
    {
        get { return _currentSectionOrderIndex; }
    }

    public LevelPiece FirstLevelPiece
    {
        get { return _firstLevelPiece; }
    }

    public float LastBlockZ
    {
        get { return _lastBlockZ; }
    }

    public bool IsBossLevel
    {
        // Checks only the three boss sections; GenerateBlock uses the same test for its local
        // playingBoss flag.
        get { return _currentLevelSection == LevelSection.Boss1 || _currentLevelSection == LevelSection.Boss2 || _currentLevelSection == LevelSection.Boss3; }
    }
    
    public override void Init()
    {
        // If this path is not found, Find returns null and reading .transform throws.
        generatedBlocksParent = GameObject.Find("Infinite Objects/Generated").transform;
        _gameManager = GameManager.instance;
        _initialNrOfBlocksBeforeBoss = nrOfBlocksBeforeBoss;
        // Created before the FillSectionDictionary calls, because they add the loaded block
        // variants to it.
        _blockVariantsDict = new Dictionary<LevelSection, Dictionary<string, BlockVariant>>();
        FillSectionDictionary(ref _startSectionDict, startPieces);
        FillSectionDictionary(ref _levelSectionDict, levelPieces);
        FillSectionDictionary(ref _transitionSectionDict, transitionPieces);
    }

    void Awake()
    {
        _obstacleLayer = LayerMask.NameToLayer("Obstacle");
        _missileLayer = LayerMask.NameToLayer("Missile");
        _movingObstacleLayer = LayerMask.NameToLayer("MovingObstacle");
    }

    void Start()
    {
        // When both are set, random order wins; looping only matters for the sequential branch of
        // GenerateLevel.
        if (randomLevelOrder && loopLevelOrder)
        {
            loopLevelOrder = false;
        }

        _currentSectionOrderIndex = DataManager.instance.GetCurrentLevel();
        // With resetIndex true, GenerateLevel first decrements the index and then increments it
        // again, so the saved level is the one generated. For example, 2 becomes 1 and then 2
        // again.
        _generateLevelRoutine = GenerateLevel(true, firstTime:true);
        StartCoroutine(_generateLevelRoutine);

        PlayerController.instance.OnHeadStart += HandleHeadstart;
        PlayerController.instance.OnBoosterActivation += HandleBoosterActivation;
        PlayerController.instance.OnBoosterDeactivation += HandleBoosterDeactivation;
    }

    /// <summary>
    /// With resetIndex true the current section is replayed: the index comes back unchanged, and
    /// the existing blocks are cleared while the pools are kept. With false, it moves to the next
    /// section. A value in tempCheatValue forces the index.
    /// </summary>
    public void ResetValues(bool resetIndex, int? tempCheatValue = null)
    {
        tutorialIndex = 0;
        readyForPortalBlock = false;
        _isHeadStarting = false;
        // Stopped first so that two generation coroutines never append blocks to the same fields.
        StopCoroutine(_generateLevelRoutine);
        _generateLevelRoutine = GenerateLevel(resetIndex, tempCheatValue, false);
        StartCoroutine(_generateLevelRoutine);
    }

    /// <summary>
    /// Passed by ref because the dictionary is replaced. Lists are created only when a piece is
    /// added, so no list is empty. Every section reached later still needs an entry in each of the
    /// three dictionaries, or the lookups throw KeyNotFoundException.
    /// </summary>
    void FillSectionDictionary(ref Dictionary<LevelSection, List<LevelPiece>> dictionary, LevelPiece[] pieces)
    {
        dictionary = new Dictionary<LevelSection, List<LevelPiece>>();

        foreach (var piece in pieces)
        {
            foreach (var section in piece.levelSections)
            {
                if (!dictionary.ContainsKey(section))
                {
                    dictionary.Add(section, new List<LevelPiece>());
                }

                dictionary[section].Add(piece);

                foreach (var path in piece.blockVariantsPaths)
                {
                    if (!_blockVariantsDict.ContainsKey(section))
                    {
                        _blockVariantsDict.Add(section, new Dictionary<string, BlockVariant>());
                    }
                    if (!_blockVariantsDict[section].ContainsKey(path))
                    {
                        // Each path is loaded once per section. A path that Resources.Load cannot
                        // find makes the cast null, and GetComponent then throws.
                        _blockVariantsDict[section].Add(path, (Resources.Load(path) as GameObject).GetComponent<BlockVariant>());
                    }
                    
                }
            }
        }
    }

    /// <summary>
    /// Selects the section, then either clears the track (same section) or deregisters the old
    /// pools (new section). Next it registers the new pools when the section changed, and finally
    /// generates blocks one per frame.
    /// </summary>
    IEnumerator GenerateLevel(bool resetIndex, int? tempCheatValue = null, bool firstTime = false)
    {
        // Only runs that keep the index, as ResetValues(false) does, wait for the end of the frame
        // before doing anything.
        if (!resetIndex)
        {
            yield return new WaitForEndOfFrame();
        }
        // With an empty levelOrder, nothing is selected or generated.
        if (levelOrder.Length == 0)
        {
            yield break;
        }

        // Kept so the code below can tell a restart of the same section from a switch to another
        // one.
        int previousSectionOrderIndex = _currentSectionOrderIndex;
        if (resetIndex)
        {
            // The sequential branch adds one, so this decrement lands back on the same index.
            // Random order and a cheat value override it.
            _currentSectionOrderIndex--;
        }
        if (tempCheatValue.HasValue)
        {
            _currentSectionOrderIndex = tempCheatValue.Value;
        }
        else if (randomLevelOrder)
        {
            int tempOrderIndex;

            // Rolls again until the result differs from the previous index, unless only one
            // section exists. So with random order, even a reset picks a different section when
            // there is more than one.
            do
            {
                tempOrderIndex = UnityEngine.Random.Range(0, levelOrder.Length);

            } while (tempOrderIndex == previousSectionOrderIndex && levelOrder.Length > 1);

            _currentSectionOrderIndex = tempOrderIndex;
        }
        else
        {
            _currentSectionOrderIndex = _currentSectionOrderIndex + 1;
            // Past the end: looping wraps to 0; otherwise the coroutine ends with the index one
            // past the end and no blocks made. For example, with length 3, index 2 becomes 3 and
            // then stops.
            if (_currentSectionOrderIndex > levelOrder.Length - 1)
            {
                if (loopLevelOrder)
                {
                    _currentSectionOrderIndex = 0;
                }
                else
                {
                    yield break;
                }
            }
        }
        // Saved before the tutorial override below, so the tutorial does not change the stored
        // level.
        DataManager.instance.SetCurrentLevel(_currentSectionOrderIndex);

        _currentLevelSection = levelOrder[_currentSectionOrderIndex];

        // In the tutorial, the section becomes Tutorial but the order index is forced to 0, so the
        // pools registered below come from levelOrder[0].
        if (GameManager.instance.tutorialOn)
        {
            _currentLevelSection = LevelSection.Tutorial;
            _currentSectionOrderIndex = 0;
            _tutorial_spawn = tutorialIndex < tutorialPaths.Length;
        }
        else
        {
            _tutorial_spawn = false;
        }

        if (OnLevelSectionChange != null)
        {
            OnLevelSectionChange(_currentLevelSection);
        }

        //First time order = 0 : previousOrderIndex should be -1 : don't unregister stuff

        if (!firstTime && _currentSectionOrderIndex == previousSectionOrderIndex)
        {
            //Restart of the track (level complete restart with no portal block)
            List<GameObject> childs = new List<GameObject>();
            // Children are collected first and removed from the last index down, so lower indices
            // still point to the same blocks while the removal runs.
            foreach (Transform child in generatedBlocksParent)
            {
                childs.Add(child.gameObject);
            }

            for (int i = childs.Count - 1; i >= 0; --i)
            {
                RemoveBlock(i);
            }
        }
        else if(!firstTime && previousSectionOrderIndex >= 0 && _currentSectionOrderIndex != previousSectionOrderIndex)
        {
            // This branch requires previousSectionOrderIndex to be a valid index, which the >= 0
            // check ensures.
            LevelSection previousSection = levelOrder[previousSectionOrderIndex];

            foreach (var piece in _startSectionDict[previousSection])
            {
                ResourcesManager.Instance.DeregisterPool(piece.name);
            }
            foreach (var piece in _levelSectionDict[previousSection])
            {
                ResourcesManager.Instance.DeregisterPool(piece.name);
            }
            foreach (var piece in _transitionSectionDict[previousSection])
            {
                ResourcesManager.Instance.DeregisterPool(piece.name);
            }
            if (_blockVariantsDict.ContainsKey(previousSection))
            {
                foreach (var variant in _blockVariantsDict[previousSection].Keys)
                {
                    ResourcesManager.Instance.DeregisterPool(variant);
                }
            }
            if (_tutorialPoolCreated)
            {
                if (_blockVariantsDict.ContainsKey(LevelSection.Tutorial))
                {
                    foreach (var variant in _blockVariantsDict[LevelSection.Tutorial].Keys)
                    {
                        ResourcesManager.Instance.DeregisterPool(variant);
                    }
                }
                _tutorialPoolCreated = false;
            }

            // Built the same way as in the registration below, including the "_alt" suffix for
            // matching outfits, so the same pool name is deregistered.
            string bossPrefabLocation = BossController.Instance.BossPrefabLocations[previousSectionOrderIndex];
            string currentCharacterID = CharacterManager.Instance.selectedCharacter.currentOutfit.GetID();
            if (previousSectionOrderIndex == 0 && currentCharacterID == "Boss_1 Outfit_1"
                || previousSectionOrderIndex == 1 && currentCharacterID == "Boss_1 Outfit_2"
                || previousSectionOrderIndex == 2 && currentCharacterID == "Boss_1 Outfit_3")
            {
                bossPrefabLocation += "_alt";
            }

            ResourcesManager.Instance.DeregisterPool(bossPrefabLocation);

            // Level1 to Level3 pair with Boss1 to Boss3. Any other section pairs with itself, so
            // its pools are passed to DeregisterPool a second time.
            LevelSection otherSection;
            switch (previousSection)
            {
                case LevelSection.Level1:
                    otherSection = LevelSection.Boss1;
                    break;
                case LevelSection.Level2:
                    otherSection = LevelSection.Boss2;
                    break;
                case LevelSection.Level3:
                    otherSection = LevelSection.Boss3;
                    break;
                default:
                    otherSection = previousSection;
                    break;
            }

            foreach (var piece in _startSectionDict[otherSection])
            {
                ResourcesManager.Instance.DeregisterPool(piece.name);
            }
            foreach (var piece in _levelSectionDict[otherSection])
            {
                ResourcesManager.Instance.DeregisterPool(piece.name);
            }
            foreach (var piece in _transitionSectionDict[otherSection])
            {
                ResourcesManager.Instance.DeregisterPool(piece.name);
            }
            if (_blockVariantsDict.ContainsKey(otherSection))
            {
                foreach (var variant in _blockVariantsDict[otherSection].Keys)
                {
                    ResourcesManager.Instance.DeregisterPool(variant);
                }
            }

            PoolingCacheStart.instance.DeregisterObjectsForLevel(previousSectionOrderIndex);

            // Yielding on UnloadUnusedAssets waits until the unload finishes before GC.Collect
            // runs.
            yield return Resources.UnloadUnusedAssets();
            GC.Collect();

            yield return new WaitForEndOfFrame();
        }

        // A restart of the same section keeps its pools, so registration runs only on a change or
        // the first run.
        if (_currentSectionOrderIndex != previousSectionOrderIndex || firstTime)
        {
            // Logging is turned off only for the registration burst and turned back on at the end.
            ResourcesManager.Instance.logInstantiatesAndDestroys = false;

            // Read from levelOrder rather than _currentLevelSection, so the tutorial registers the
            // pools of the level at index 0.
            LevelSection sectionToRegister = levelOrder[_currentSectionOrderIndex];

            foreach (var piece in _startSectionDict[sectionToRegister])
            {
                ResourcesManager.Instance.RegisterPool(piece.name, piece.gameObject, 1);
            }
            foreach (var piece in _levelSectionDict[sectionToRegister])
            {
                ResourcesManager.Instance.RegisterPool(piece.name, piece.gameObject, 1);
            }
            foreach (var piece in _transitionSectionDict[sectionToRegister])
            {
                ResourcesManager.Instance.RegisterPool(piece.name, piece.gameObject, 1);
            }
            if (_blockVariantsDict.ContainsKey(sectionToRegister))
            {
                foreach (var variant in _blockVariantsDict[sectionToRegister].Keys)
                {
                    ResourcesManager.Instance.RegisterPool(variant, null, 1);
                }
            }
            if (_tutorial_spawn)
            {
                if (_blockVariantsDict.ContainsKey(LevelSection.Tutorial))
                {
                    foreach (var variant in _blockVariantsDict[LevelSection.Tutorial].Keys)
                    {
                        ResourcesManager.Instance.RegisterPool(variant, null, 1);
                    }
                }
                _tutorialPoolCreated = true;
            }

            string bossPrefabLocation = BossController.Instance.BossPrefabLocations[_currentSectionOrderIndex];
            string currentCharacterID = CharacterManager.Instance.selectedCharacter.currentOutfit.GetID();
            if (_currentSectionOrderIndex == 0 && currentCharacterID == "Boss_1 Outfit_1"
                || _currentSectionOrderIndex == 1 && currentCharacterID == "Boss_1 Outfit_2"
                || _currentSectionOrderIndex == 2 && currentCharacterID == "Boss_1 Outfit_3")
            {
                bossPrefabLocation += "_alt";
            }
            ResourcesManager.Instance.RegisterPool(bossPrefabLocation, null, 1);

            // Test is used here only to mean "no paired boss section".
            LevelSection otherSection = LevelSection.Test;
            switch (sectionToRegister)
            {
                case LevelSection.Level1:
                    otherSection = LevelSection.Boss1;
                    break;
                case LevelSection.Level2:
                    otherSection = LevelSection.Boss2;
                    break;
                case LevelSection.Level3:
                    otherSection = LevelSection.Boss3;
                    break;
            }
            if(otherSection != LevelSection.Test)
            {
                foreach (var piece in _startSectionDict[otherSection])
                {
                    ResourcesManager.Instance.RegisterPool(piece.name, piece.gameObject, 1);
                }
                foreach (var piece in _levelSectionDict[otherSection])
                {
                    ResourcesManager.Instance.RegisterPool(piece.name, piece.gameObject, 1);
                }
                foreach (var piece in _transitionSectionDict[otherSection])
                {
                    ResourcesManager.Instance.RegisterPool(piece.name, piece.gameObject, 1);
                }
                if (_blockVariantsDict.ContainsKey(otherSection))
                {
                    foreach (var variant in _blockVariantsDict[otherSection].Keys)
                    {
                        ResourcesManager.Instance.RegisterPool(variant, null, 1);
                    }
                }
            }

            PoolingCacheStart.instance.RegisterObjectsForLevel(_currentSectionOrderIndex);

            ResourcesManager.Instance.logInstantiatesAndDestroys = true;
        }

        //Generating level blocks itself
        _currentIndex = 0;
        _lastBlockZ = 0;
        while (_lastBlockZ <= minimumViewDistance)
        {
            GenerateBlock();
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Without insertIndex, the piece is appended at _lastBlockZ. With insertIndex, it is placed at
    /// that sibling index just in front of the block that follows it, and _lastBlockZ and
    /// _currentIndex stay as they are.
    /// </summary>
    void GenerateBlock(int? insertIndex = null)
    {
        int tempCurrentIndex = insertIndex.HasValue ? insertIndex.Value : _currentIndex;

        bool playingBoss = _currentLevelSection == LevelSection.Boss1 || _currentLevelSection == LevelSection.Boss2 || _currentLevelSection == LevelSection.Boss3;
        bool resetNeeded = false;

        List<LevelPiece> sectionPieces;

        // Entering a boss fight: a safe block is appended using the current level section, the
        // section is moved on by three enum values, and the boss spawns 20 units past the end of
        // that safe block.
        if (tempCurrentIndex >= nrOfBlocksBeforeBoss && !playingBoss)
        {
            GenerateSafeBlock();

            _currentLevelSection = _currentLevelSection + 3; //Boss section enums directly follow level section enums
            sectionPieces = _levelSectionDict[_currentLevelSection];

            playingBoss = true;

            DialogContext context = DialogContext.None;
            switch (_currentLevelSection)
            {
                case LevelSection.Boss1:
                    context = DialogContext.Boss1Battle;
                    break;

                case LevelSection.Boss2:
                    context = DialogContext.Boss2Battle;
                    break;

                case LevelSection.Boss3:
                    context = DialogContext.Boss3Battle;
                    break;
            }
            BossController.Instance.Spawn(new Vector3(0, 0, _lastBlockZ + 20), context);
        }
        else if (playingBoss && readyForPortalBlock)
        {
            BossController.Instance.BeginTapPhase();
            GenerateSafeBlock();

            sectionPieces = _transitionSectionDict[_currentLevelSection];
            
            resetNeeded = true;
        }
        else if (tempCurrentIndex == 0)
        {
            // The first block of a run. When appending, this spawns the boss at z 20 and places a
            // safe block before the start piece. Level1 outside the tutorial keeps
            // DialogContext.None.
            sectionPieces = _startSectionDict[_currentLevelSection];

            if (!insertIndex.HasValue)
            {
                DialogContext context = DialogContext.None;
                //Spawning the boss!
                if (GameManager.instance.tutorialOn)
                {
                    context = DialogContext.TutorialStart;
                }
                else
                {
                    switch(_currentLevelSection)
                    {
                        case LevelSection.Level2:
                            context = DialogContext.Boss2Encounter;
                            break;

                        case LevelSection.Level3:
                            context = DialogContext.Boss3Encounter;
                            break;
                    }
                }

                BossController.Instance.Spawn(new Vector3(0, 0, 20), context);

                GenerateSafeBlock();
            }
        }
        else
        {
            sectionPieces = _levelSectionDict[_currentLevelSection];
        }

        // Instances carry Unity's "(Clone)" suffix, so the choice is rolled again while it matches
        // the first piece on the track. A list with one piece uses that piece.
        LevelPiece selectedPiece = sectionPieces[0];

        if (sectionPieces.Count > 1)
        {
            while ((selectedPiece = sectionPieces[UnityEngine.Random.Range(0, sectionPieces.Count)]).name + "(Clone)" == (_firstLevelPiece != null ? _firstLevelPiece.name : null))
            {
                //Not this piece, to choose another one to be similar to a simple shuffle
                continue;
            }
        }
        
        GameObject currentPiece = ResourcesManager.Instance.GetResourceInstance(selectedPiece.name);
        currentPiece.transform.SetParent(generatedBlocksParent);

        if(insertIndex.HasValue)
        {
            // Keeps the sibling order matching the z order, so GetChild(0) stays the nearest block
            // for Update, RemoveBlock and GetCurrentZ.
            currentPiece.transform.SetSiblingIndex(tempCurrentIndex);
        }

        float newZ;
        if (!insertIndex.HasValue)
        {
            newZ = _lastBlockZ + selectedPiece.size / 2;
        }
        else
        {
            // After the insert, the former block at this index sits at tempCurrentIndex + 1. The
            // new piece ends at that block's back edge. For example, a neighbor at z 45 with size
            // 30 gives an edge at 30, and a new piece of size 20 is centered at 20.
            float paddedPointZ = 0;
            if(generatedBlocksParent.childCount > tempCurrentIndex)
            {
                Transform paddedTransform = generatedBlocksParent.GetChild(tempCurrentIndex + 1).transform;
                paddedPointZ = paddedTransform.position.z - paddedTransform.GetComponent<LevelPiece>().size / 2;
            }

            newZ = paddedPointZ - selectedPiece.size / 2;
        }
        currentPiece.transform.localPosition = new Vector3(0, 0, newZ);
        
        BlockVariant blockVariant = null;

        // Variants are skipped in boss sections. A candidate must not be the variant now on the
        // first piece (when there is a choice), and its speed window must contain the current
        // speed, bounds included.
        if (!playingBoss && selectedPiece.blockVariantsPaths != null && selectedPiece.blockVariantsPaths.Length > 0)
        {
            List<string> variantPaths = new List<string>();
            float currentSpeed = PlayerController.instance.currentForwardSpeed;

            //Check if the BV has a correct speed
            foreach (var path in selectedPiece.blockVariantsPaths)
            {
                // Looked up under the current section; FillSectionDictionary loaded this piece's
                // paths under each of its sections.
                var blockVariantLoaded = _blockVariantsDict[_currentLevelSection][path];

                if(selectedPiece.blockVariantsPaths.Length > 1 && _firstLevelPiece != null 
                    && _firstLevelPiece.currentBlockVariant != null && _firstLevelPiece.currentBlockVariant.name == blockVariantLoaded.name + "(Clone)")
                {
                    continue;
                }

                if (currentSpeed >= blockVariantLoaded.minSpeed && currentSpeed <= blockVariantLoaded.maxSpeed)
                {
                    variantPaths.Add(path);
                }
            }

            // If no variant qualifies, the piece is placed without one.
            if (variantPaths.Count > 0)
            {
                string selectedPath = variantPaths[UnityEngine.Random.Range(0, variantPaths.Count)];

                // In the tutorial, the next tutorial path replaces the random pick, but only when
                // at least one candidate qualified.
                if (GameManager.instance.tutorialOn && _tutorial_spawn)
                {
                    selectedPath = tutorialPaths[tutorialIndex];
                }

                blockVariant = ResourcesManager.Instance.GetResourceInstance(selectedPath).GetComponent<BlockVariant>();
                currentPiece.GetComponent<LevelPiece>().currentBlockVariant = blockVariant;
                blockVariant.CreatePrefabInstances();

                // Parented with an identity local transform so the variant follows the piece's
                // position and mirroring.
                blockVariant.transform.SetParent(currentPiece.transform);
                blockVariant.transform.localPosition = Vector3.zero;
                blockVariant.transform.localEulerAngles = Vector3.zero;
                blockVariant.transform.localScale = Vector3.one;

                // After the last tutorial path, the index goes back to 0, the section becomes
                // Level1, and the boss spawns with the TutorialEnd dialog.
                if (GameManager.instance.tutorialOn && _tutorial_spawn)
                {
                    tutorialIndex += 1;
                    if(tutorialIndex >= tutorialPaths.Length)
                    {
                        tutorialIndex = 0;
                        _currentLevelSection = LevelSection.Level1;
                        sectionPieces = _levelSectionDict[_currentLevelSection];
                        _tutorial_spawn = false;
                        //Boss!
                        BossController.Instance.Spawn(new Vector3(0, 0, _lastBlockZ + 20), DialogContext.TutorialEnd);
                    }
                }
            }
        }

        // Each child is activated before its parent.
        ActiveRecursively(currentPiece.transform, true);

        Vector3 scale = Vector3.one;
        // Random.value is in [0, 1], so about half of the mirror-capable pieces are flipped on x.
        if (selectedPiece.allowMirror && UnityEngine.Random.value > 0.5f)
        {
            scale.x = -1;
        }

        currentPiece.transform.localScale = scale;

        // Index 0 marks the first piece, including a piece inserted at 0 during revive.
        if (tempCurrentIndex == 0)
		{
            _firstLevelPiece = currentPiece.GetComponent<LevelPiece>();
		}

        // Only appended blocks move the end of the track and the block counter.
        if (!insertIndex.HasValue)
        {
            if (resetNeeded)
            {
                _lastBlockZ = float.MaxValue;
            }
            else
            {
                _lastBlockZ += selectedPiece.size;
            }

            _currentIndex++;
        }
    }

    /// <summary>
    /// When the first block is removed and another exists, child 1 becomes the first piece before
    /// the removal. Any variant is cleared and returned to its pool, and its reference is set to
    /// null, so a reused piece does not keep it.
    /// </summary>
    void RemoveBlock(int index)
    {
        //Changing the _firstLevelPiece
        if (index == 0 && generatedBlocksParent.childCount > 1)
        {
            Transform paddedTransform = generatedBlocksParent.GetChild(1);
            _firstLevelPiece = paddedTransform.GetComponent<LevelPiece>();
        }

        //Removing the block itself
        GameObject blockToRemove = generatedBlocksParent.GetChild(index).gameObject;
		BlockVariant variant = blockToRemove.GetComponent<LevelPiece>().currentBlockVariant;
		if (variant != null) {
			variant.Clear();
			ResourcesManager.Instance.RemoveResourceInstance(variant.gameObject);
			blockToRemove.GetComponent<LevelPiece>().currentBlockVariant = null;
		}

        ResourcesManager.Instance.RemoveResourceInstance(blockToRemove);
    }

    public void GenerateSafeBlock()
    {
        LevelSection safeSection;
        // Boss1 and unlisted sections fall to the default and use Level1 start pieces.
        switch (_currentLevelSection)
        {
            default:
            case LevelSection.Level1:
            case LevelSection.Tutorial:
                safeSection = LevelSection.Level1;
                break;
            case LevelSection.Level2:
            case LevelSection.Boss2:
                safeSection = LevelSection.Level2;
                break;
            case LevelSection.Level3:
            case LevelSection.Boss3:
                safeSection = LevelSection.Level3;
                break;
        }

        List<LevelPiece> sectionList = _startSectionDict[safeSection];

        // Uses the same reroll as GenerateBlock to avoid the first piece's prefab.
        LevelPiece selectedPiece = sectionList[0];

        if (sectionList.Count > 1)
        {
            while ((selectedPiece = sectionList[UnityEngine.Random.Range(0, sectionList.Count)]).name + "(Clone)" == (_firstLevelPiece != null ? _firstLevelPiece.name : null))
            {
                //Not this piece, to choose another one to be similar to a simple shuffle
                continue;
            }
        }

        GameObject currentPiece = ResourcesManager.Instance.GetResourceInstance(selectedPiece.name);
        currentPiece.transform.SetParent(generatedBlocksParent);

        // Appended at the end of the track with no mirroring and no block variant, and it advances
        // both _lastBlockZ and _currentIndex.
        currentPiece.transform.localPosition = Vector3.forward * (_lastBlockZ + selectedPiece.size / 2);

        ActiveRecursively(currentPiece.transform, true);

        currentPiece.transform.localScale = Vector3.one;

        _lastBlockZ += selectedPiece.size;
        _currentIndex++;

		if (OnSafeBlockGeneration != null)
		{
			OnSafeBlockGeneration(currentPiece);
		}
    }

    /// <summary>
    /// On a death fall, the first block is replaced in place. Otherwise, obstacles within 20 units
    /// of the player are cleared and their bounds are passed on for the floating obstacle check.
    /// </summary>
    public void PrepareForRevive(bool deathFall=false)
    {
        ResourcesManager.Instance.FreeResource("Prefabs/FireBall");
        ResourcesManager.Instance.FreeResource("Prefabs/Missile");

        if (deathFall)
        {
            RemoveBlock(0);
            // RemoveBlock(0) runs before the insert, so the new piece goes in front of the next
            // block and becomes the first piece.
            GenerateBlock(0);
        }
        else
        {
            // The mask combines the three layers, so any obstacle, missile or moving obstacle
            // collider in range is found.
            Collider[] obstacles = Physics.OverlapSphere(PlayerController.instance.transform.position, 20, 1 << _obstacleLayer | 1 << _missileLayer | 1 << _movingObstacleLayer);
            List<Bounds> boundsToBeChecked = new List<Bounds>();

            foreach(Collider obstacleCollider in obstacles)
            {
                GameObject positionHolder = null;
                Transform colliderParent = obstacleCollider.transform;
                bool foundParent = false;
                PrefabHolder dataHolderComponent = null;
                // The walk goes up to the root. Reaching "PoolingObjects" marks the collider as
                // pooled and drops any PrefabHolder found so far. Otherwise, the first
                // PrefabHolder wins, and before one is found, the nearest ancestor whose name
                // contains "ctrl" is remembered.
                while (colliderParent != null)
                {
                    if(colliderParent.name == "PoolingObjects")
                    {
                        foundParent = true;
                        dataHolderComponent = null;
                        break;
                    }

                    if (!foundParent)
                    {
                        dataHolderComponent = colliderParent.GetComponent<PrefabHolder>();
                        if (dataHolderComponent != null)
                        {
                            foundParent = true;
                        }
                        else if (positionHolder == null && colliderParent.name.Contains("ctrl"))
                        {
                            positionHolder = colliderParent.gameObject;
                        }
                    }
                    colliderParent = colliderParent.parent;
                }

                //PrefabHolder?
                if (foundParent && dataHolderComponent != null)
                {

                    // Holders marked dontDestroyOnRevive are left as they are. For the others,
                    // their child collider bounds are collected before removal.
                    if (!dataHolderComponent.dontDestroyOnRevive)
                    {
                        boundsToBeChecked.AddRange(dataHolderComponent.GetComponentsInChildren<Collider>().Select(childCollider => childCollider.bounds).Where(bounds => !boundsToBeChecked.Contains(bounds)));

                        if(dataHolderComponent.createOnStart)
                        {
                            ResourcesManager.Instance.RemoveResourceInstance(dataHolderComponent.gameObject, true);
                        }
                        else
                        {
                            dataHolderComponent.RemovePrefabInstance();
                        }
                    }
                }
                else if(!foundParent)
                {
                    // No holder and no pooling parent: the remembered "ctrl" ancestor is returned
                    // to the pool instead.
                    ResourcesManager.Instance.RemoveResourceInstance(positionHolder, true);
                }
            }
            PerformFloatingObstacleCheck(boundsToBeChecked, obstacles);
        }
    }

    /// <summary>
    /// Back edge of the first block plus 5. For example, a block at z 45 with size 30 gives 35.
    /// </summary>
    public float GetCurrentZ()
    {
        Transform currentTransform = generatedBlocksParent.GetChild(0);
        return currentTransform.position.z - currentTransform.GetComponent<LevelPiece>().size / 2 + 5;
    }

    /// <summary>
    /// Children are set before their parent.
    /// </summary>
    public static void ActiveRecursively(Transform obj, bool active)
    {
        foreach (Transform child in obj)
        {
            ActiveRecursively(child, active);
        }

        obj.gameObject.SetActive(active);
    }

    void Update()
    {
        if (!_gameManager.IsGameActive())
        {
            return;
        }

        if (PlayerController.instance.transform.position.z > 0)
        {
            // Removes at most one block per frame. For example, with the first block at z 15, size
            // 30 and removeHorizon 3, removal happens once the player is past 33, or past 43 in
            // the tutorial.
            if (_firstLevelPiece.transform.position.z + _firstLevelPiece.size / 2 + removeHorizon + ( GameManager.instance.tutorialOn ? 10 : 0 ) < PlayerController.instance.transform.position.z)
            {
                RemoveBlock(0);
            }
        }
        
        // Adds one block per frame. For example, with _lastBlockZ 200 and minimumViewDistance 90,
        // a block is added once the player is past 110.
        if (PlayerController.instance.transform.position.z > _lastBlockZ - minimumViewDistance)
        {
            // A head start or booster gets one safe block at its end, and then its flag is
            // cleared.
            if (_isHeadStarting && _currentIndex + 1 >= _headStartBlockIndex)
            {
                _isHeadStarting = false;
                GenerateSafeBlock();
            }
            else if (_isBoosting && _lastBlockZ + 30 > _boostDistance)
            {
                _isBoosting = false;
                GenerateSafeBlock();
            }
            else
            {
                GenerateBlock();
            }
        }
    }

    public void ResetNrOfBlocksBeforeBoss()
    {
        nrOfBlocksBeforeBoss = _initialNrOfBlocksBeforeBoss;
    }

    void HandleHeadstart(bool isHeadStarting)
    {
        _isHeadStarting = isHeadStarting;
    }

    void HandleBoosterActivation(float boosterDistance)
    {
        _isBoosting = true;
        // Stored as a world z: the player's position at activation plus the booster distance.
        _boostDistance = PlayerController.instance.transform.position.z + boosterDistance;
    }

    void HandleBoosterDeactivation()
    {
        _isBoosting = false;
    }
}
