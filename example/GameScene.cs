// The host's part: what Unity's scene 1 would hold (the managers, the player, the camera, the boss, the track's roots).
using InfiniteRunner.Game;
using InfiniteRunner.Player;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Scene 1. Objects are added in the order their Awakes (and so their Starts) must run, as
	/// Unity's script execution order would have it: GameManager and DataManager, then
	/// GeneralManager (whose Awake runs the managers' init chain), then the world, then the user
	/// interface.
	/// </summary>
	public static class GameScene
	{
		public static void Build()
		{
			BuildManagers();
			Transform player = BuildPlayer();
			Transform camera = BuildCamera(player);
			BossController boss = BuildBoss();
			BuildSpace(player, camera);
			BuildFog();
			// The track's bend, changed at each trip to space.
			SceneTools.Node("CurveShaderManager").Add<CurveShaderManager>()
				.Set("_offsets", new Vector2[] { new Vector2(-2f, 0f), new Vector2(0f, -2f), new Vector2(2f, 0f) })
				.Set("_heightDecrement", 2f)
				.Set("_minHeight", -6f);
			Transform characterHolder = BuildCharacterSelect(player);
			BuildTrack();
			TapBattlePanel tapBattlePanel = UIScene.BuildViews(characterHolder);
			UIScene.BuildPopups();
			// The boss's tap-battle meter lives on the HUD canvas.
			boss.Set("_bossPanel", tapBattlePanel);
		}

		/// <summary>
		/// The managers whose Awake must come first, and the ones that hold inspector data.
		/// </summary>
		static void BuildManagers()
		{
			GameObject gameManagerObject = SceneTools.Node("GameManager");
			ParticleSystem speedParticles = Particles(gameManagerObject.transform, "SpeedParticles");
			gameManagerObject.Add<GameManager>()
				.Set("enableAllPowerUps", false)
				.Set("runInBackground", false)
				.Set("spaceCameraBackgroundColor", new Color(0.02f, 0.02f, 0.1f))
				.Set("_speedParticles", speedParticles);
			gameManagerObject.Add<DataManager>();

			SceneTools.Node("GeneralManager").Add<GeneralManager>();
			SceneTools.Node("AudioManager").Add<AudioManager>();
			// Its Start schedules the weekly notification at every start while it is on.
			SceneTools.Node("NotificationManager").Add<NotificationManager>();

			// AnalyticsManager finds the tracker by this name.
			SceneTools.Node("GAv3").Add<GoogleAnalyticsV3>();

			SceneTools.Node("InputController").Add<InputController>();
		}

		/// <summary>
		/// The player: body, collider and the effects around the character model, which
		/// CharacterManager spawns as the last child (PlayerAnimation takes the last child's
		/// Animator).
		/// </summary>
		static Transform BuildPlayer()
		{
			GameObject playerObject = SceneTools.Node("Player").Layer("Player");
			playerObject.tag = "Player";
			Transform player = playerObject.transform;

			CapsuleCollider capsule = playerObject.AddComponent<CapsuleCollider>();
			capsule.height = 2f;
			capsule.radius = 0.3f;
			capsule.center = new Vector3(0f, 1f, 0f);
			Rigidbody body = playerObject.AddComponent<Rigidbody>();
			body.useGravity = false;
			body.constraints = RigidbodyConstraints.FreezeRotation;
			playerObject.Add<PlayerAnimation>();

			GameObject shadow = SceneTools.Node("Shadow", player);
			shadow.AddComponent<MeshRenderer>().material = SceneTools.Material("Shadow");
			shadow.transform.localScale = new Vector3(0.8f, 0.8f, 1f);

			GameObject coinMagnetTrigger = SceneTools.Node("CoinMagnetTrigger", player, false, false).Layer("CoinMagnet");
			SphereCollider magnetCollider = coinMagnetTrigger.AddComponent<SphereCollider>();
			magnetCollider.isTrigger = true;
			magnetCollider.radius = 4f;

			GameObject knockoutStars = SceneTools.Node("KnockoutStars", player, false, false);
			GameObject runMultiplier = SceneTools.Node("RunMultiplier", player);
			ParticleSystem rockDestruction = Particles(player, "RockDestructionParticles");

			// The coins laid ahead during a boost, running along the track (the trail runs along its
			// local y). Its holders turn the coins over, so a coin's box lies half a unit below
			// the trail: one unit above the boost's height (4) puts it at the flying player's body.
			GameObject boosterCoinsTrailObject = SceneTools.Node("BoosterCoinsTrail");
			boosterCoinsTrailObject.transform.position = new Vector3(0f, 5f, 0f);
			boosterCoinsTrailObject.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
			DynamicCoinTrail boosterCoinsTrail = boosterCoinsTrailObject.Add<DynamicCoinTrail>()
				.Set("holderAmount", 30)
				.Set("distanceBetweenCoins", 2f)
				.Set("laneChangeDistance", 6f)
				.Set("coinAmountForLaneChange", 8);

			playerObject.Add<PlayerController>()
				.Set("stumbleDuration", 1f)
				.Set("highJumpMultiplier", 1.5f)
				.Set("maxJumpBeforeLandingTime", 0.3f)
				.Set("powerUpSpeedIncrease", 10f)
				.Set("spaceSpeedIncrease", 10f)
				.Set("forwardSpeedParticleThreshold", 1f)
				.Set("_godMode", false)
				.Set("_strafingSpeed", 12f)
				.Set("_jumpForce", 7f)
				.Set("_hurryDownForce", 15f)
				.Set("_gravity", -15f)
				.Set("_floorDetectDistance", 0.2f)
				.Set("_floorNormalAdaptRate", 10f)
				.Set("_shadowQuad", shadow)
				.Set("_shadowOffset", new Vector3(0f, 0f, -0.02f))
				.Set("_nrNoMovementFramesForGameOver", 10)
				.Set("rockDestructionParticleSystem", rockDestruction)
				.Set("_level1RockMaterial", SceneTools.Material("RockLevel1"))
				.Set("_level2RockMaterial", SceneTools.Material("RockLevel2"))
				.Set("_level3RockMaterial", SceneTools.Material("RockLevel3"))
				.Set("coinMagnetTrigger", coinMagnetTrigger)
				.Set("knockoutStarsRoot", knockoutStars)
				.Set("runMultiplierObject", runMultiplier)
				.Set("spaceParticles", Particles(player, "SpaceParticles"))
				.Set("coinCollectionParticleSystem", Particles(player, "CoinCollectionParticles"))
				.Set("powerupCollectionParticleSystem", Particles(player, "PowerupCollectionParticles"))
				.Set("collisionParticleSystem", Particles(player, "CollisionParticles"))
				.Set("landingParticleSystem", Particles(player, "LandingParticles"))
				.Set("dustParticleSystems", new ParticleSystem[] { Particles(player, "DustParticlesLeft"), Particles(player, "DustParticlesRight") })
				.Set("explosionParticles", Particles(player, "ExplosionParticles"))
				.Set("speedLinesParticleSystem", SpeedLines(player))
				.Set("boosterParticleSystems", new ParticleSystem[] { Particles(player, "BoosterParticlesLeft"), Particles(player, "BoosterParticlesRight") })
				.Set("ParticleStartSpeed", 5f)
				.Set("ParticleEndSpeed", 15f)
				.Set("_boosterCoinsTrail", boosterCoinsTrail)
				.Set("boosterHeight", 4f)
				.Set("headStartSpeed", 40f)
				.Set("boosterSpeed", 30f)
				.Set("heightChangeRate", 2f)
				.Set("speedChangeRate", 2f)
				.Set("boosterParticleHorizontalSpeed", 3f)
				.Set("boosterParticleHorizontalSpeedDecrease", 5f)
				.Set("characterUpCurve", SceneTools.Curve(0f, 1f))
				.Set("boostCurve", SceneTools.Curve(0f, 4f))
				.Set("landingCurve", SceneTools.Curve(0f, 1f))
				.Set("boostHeightOffset", 0f)
				.Set("dustParticleHorizontalSpeed", 3f)
				.Set("dustParticleHorizontalSpeedDecrease", 5f);

			// Power-up visuals around the character.
			GameObject booster = SceneTools.Node("Booster", player, false, false);
			GameObject wings = SceneTools.Node("Wings", player, false, false);
			GameObject shield = SceneTools.Node("Shield", player, false, false);
			GameObject magnet = SceneTools.Node("Magnet", player, false, false);
			playerObject.Add<PlayerEffectsController>()
				.Set("_booster", booster)
				.Set("_boosterWorldParticles", new ParticleSystem[] { Particles(booster.transform, "BoosterWorldParticles") })
				.Set("_boosterSpaceParticles", new ParticleSystem[] { Particles(booster.transform, "BoosterSpaceParticles") })
				.Set("_wings", wings)
				.Set("_shield", new GameObject[] { shield })
				.Set("_magnet", new GameObject[] { magnet })
				.Set("_scaleUpCurve", SceneTools.Curve(0f, 1f))
				.Set("_scaleDownCurve", SceneTools.Curve(0f, 1f))
				.Set("_scaleSpeed", 4f)
				.Set("_blinkTime", 2f)
				.Set("_blinkInterval", 0.25f);
			return player;
		}

		/// <summary>
		/// The speed lines around the player, kept on the middle of the road while the player
		/// changes lanes.
		/// </summary>
		static ParticleSystem SpeedLines(Transform player)
		{
			ParticleSystem speedLines = Particles(player, "SpeedLinesParticles");
			speedLines.gameObject.Add<OverridePosition>().Set("_useX", true);
			return speedLines;
		}

		/// <summary>
		/// The main camera, which follows the player, with its "CameraStart" clip. CameraController
		/// is the follow camera: the game's PlayerCamera, a simpler one, is not in the scene.
		/// </summary>
		static Transform BuildCamera(Transform player)
		{
			GameObject cameraObject = SceneTools.Node("Main Camera");
			cameraObject.tag = "MainCamera";
			cameraObject.transform.position = new Vector3(0f, 3f, -6f);
			cameraObject.transform.rotation = Quaternion.Euler(15f, 0f, 0f);
			Camera camera = cameraObject.AddComponent<Camera>();
			camera.fieldOfView = 60f;
			cameraObject.AddComponent<AudioListener>();
			Animation animation = cameraObject.AddComponent<Animation>();
			AnimationClip cameraStart = new AnimationClip("CameraStart", 1.5f);
			animation.AddClip(cameraStart, "CameraStart");
			animation.clip = cameraStart;

			cameraObject.Add<CameraController>()
				.Set("_player", player.GetComponent<PlayerController>())
				.Set("_frustumCullingFieldOfView", 70f)
				.Set("_positionOffset", new Vector3(0f, 3f, -6f))
				.Set("_playerPositionWeight", SceneTools.NewSerializable(typeof(CameraController), "PositionWeight", ("x", 0.5f), ("y", 0.5f)))
				.Set("_movementSmoothing", new Vector3(0.1f, 0.3f, 0.2f))
				.Set("_followJump", false)
				.Set("_rotationOffset", new Vector3(15f, 0f, 0f))
				.Set("_playerRotationWeight", SceneTools.NewSerializable(typeof(CameraController), "RotationWeight", ("pitch", 0.3f), ("yaw", 0.3f), ("roll", 0f)))
				.Set("_rotationSmoothing", 0.2f)
				.Set("_followUpHill", true)
				.Set("_followDownHill", true)
				.Set("_collisionPositionOffset", new Vector3(0f, 2.5f, -4f))
				.Set("_collisionRotationOffset", new Vector3(20f, 0f, 0f))
				.Set("_pitPositionOffset", new Vector3(0f, 5f, -4f))
				.Set("_pitRotationOffset", new Vector3(45f, 0f, 0f))
				.Set("_lostPositionOffset", new Vector3(0f, 2f, 4f))
				.Set("_lostRotationOffset", new Vector3(15f, 180f, 0f))
				.Set("_boosterPositionOffset", new Vector3(0f, 1f, -2f))
				.Set("_boosterRotationOffset", new Vector3(5f, 0f, 0f))
				.Set("_shakeDuration", 0.3f)
				.Set("_shakeIntensity", 3f);
			return cameraObject.transform;
		}

		/// <summary>
		/// The boss: found by name ("BossBattle") by GameManager, which hides it; BossController
		/// spawns the boss model as the last child.
		/// </summary>
		static BossController BuildBoss()
		{
			GameObject bossObject = SceneTools.Node("BossBattle").Layer("Boss");
			bossObject.tag = "Boss";
			BoxCollider bossCollider = bossObject.AddComponent<BoxCollider>();
			bossCollider.isTrigger = true;
			bossCollider.center = new Vector3(0f, 1f, 0f);
			bossCollider.size = new Vector3(0.6f, 2f, 0.6f);
			bossObject.Add<PlayerAnimation>();
			GameObject booster = SceneTools.Node("Booster", bossObject.transform, false, false);
			GameObject wings = SceneTools.Node("Wings", bossObject.transform, false, false);
			BossController boss = bossObject.Add<BossController>()
				.Set("_playerDialogDistance", 10f)
				.Set("_battleStartDistance", 20f)
				.Set("_strafingSpeed", 4f)
				.Set("_jumpCurve", SceneTools.Curve(0f, 0f, 0.8f))
				.Set("_missilePhaseEndDistance", 10f)
				.Set("_patternSpawnTimer", new float[] { 3f, 2.5f, 2f })
				.Set("_patternPositioningTimer", 1f)
				.Set("_patternPreviewTimer", 1.5f)
				.Set("_missileSpeed", new float[] { 25f, 30f, 35f })
				.Set("_missileSpeedCurve", SceneTools.Curve(0f, 1f))
				.Set("_laneChangeTimer", 2f)
				.Set("_distanceDecrement", new float[] { 1f, 1.25f, 1.5f })
				.Set("_minDistanceToPlayer", new float[] { -5f, -5f, -5f })
				.Set("_tapForces", new float[] { 1f, 0.8f, 0.6f })
				.Set("_tapProgressDecrement", new float[] { 2f, 2.5f, 3f });
			bossObject.Add<BossEffectsController>()
				.Set("_booster", booster)
				.Set("_boosterWorldParticles", new ParticleSystem[] { Particles(booster.transform, "BoosterWorldParticles") })
				.Set("_wings", wings)
				.Set("_scaleUpCurve", SceneTools.Curve(0f, 1f))
				.Set("_scaleDownCurve", SceneTools.Curve(0f, 1f))
				.Set("_scaleSpeed", 4f);
			return boss;
		}

		/// <summary>
		/// Space, where a portal after a boss fight leads: PlayerController.Space puts the player
		/// at z -265, the start of the space root's resting place, and PortalManager moves the
		/// root along the track (behind the portal while it opens, far away once left). It holds
		/// the coin trail and a sun that faces the camera; the player leaves space through the exit
		/// portal at the track's start (z 1, where PlayerController.Space puts the player back),
		/// that every level begins with. The world's background runs ahead of the player, and the
		/// portals' texture scrolls.
		/// </summary>
		static void BuildSpace(Transform player, Transform camera)
		{
			GameObject space = SceneTools.Node("Space");
			space.transform.position = new Vector3(0f, 0f, -265f);
			GameObject sun = SceneTools.Node("Sun", space.transform);
			sun.transform.localPosition = new Vector3(20f, 30f, 200f);
			sun.Add<RotatingBillboard>()
				.Set("_camera", camera)
				.Set("_rotation", new Vector3(0f, 0f, 10f));
			GameObject coinsTrail = SceneTools.Node("SpaceCoinsTrail", space.transform);
			// The trail runs along its local y, so it is turned to run along the track. Its holders
			// turn the coins over, so a coin's box lies half a unit below the trail: here at the
			// middle of the player's body at its middle height in space (1.25).
			coinsTrail.transform.localPosition = new Vector3(0f, 2.75f, 20f);
			coinsTrail.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
			coinsTrail.Add<CoinsTrail>()
				.Set("_useSpaceCoins", true)
				.Set("length", 200f)
				.Set("holderAmount", 40)
				.Set("distanceBetweenCoins", 2f)
				.Set("laneChangeDistance", 6f)
				.Set("coinAmountForLaneChange", 10);

			Material worldBackground = SceneTools.Material("WorldBackground");
			GameObject background = SceneTools.Node("WorldBackground");
			background.AddComponent<MeshRenderer>().sharedMaterial = worldBackground;
			background.Add<RelativePosition>()
				.Set("target", player.gameObject)
				.Set("useZ", true)
				.Set("relativePosition", new Vector3(0f, 0f, 100f));
			Material spacePortal = SceneTools.Material("SpacePortal");
			object scrolling = SceneTools.NewSerializable(typeof(UVScrollManager), "ScrollableMaterial", ("material", spacePortal), ("scrolling", new Vector2(0.5f, 0f)));
			System.Array scrollingMaterials = System.Array.CreateInstance(scrolling.GetType(), 1);
			scrollingMaterials.SetValue(scrolling, 0);
			SceneTools.Node("UVScrollManager").Add<UVScrollManager>().Set("_scrollableMaterials", scrollingMaterials);

			SceneTools.Node("PortalManager").Add<PortalManager>()
				.Set("_worldBackgrounds", new Texture[] { new Texture2D(4, 4), new Texture2D(4, 4), new Texture2D(4, 4) })
				.Set("_levelBackgroundColors", new Color[] { new Color(0.5f, 0.75f, 1f), new Color(1f, 0.6f, 0.4f), new Color(0.4f, 0.3f, 0.6f) })
				.Set("_spaceBackgroundColor", new Color(0.02f, 0.02f, 0.1f))
				.Set("_worldBackground", worldBackground)
				.Set("_spaceBackground", SceneTools.Material("SpaceBackground"))
				.Set("_spacePortalMaterial", spacePortal)
				.Set("_spaceRoot", space.transform)
				.Set("_spaceOffset", 0f);
		}

		static void BuildFog()
		{
			SceneTools.Node("FogManager").Add<FogManager>();
		}

		/// <summary>
		/// The character and scooter picker's stage; returns the holder of the character preview.
		/// </summary>
		static Transform BuildCharacterSelect(Transform player)
		{
			GameObject select = SceneTools.Node("CharacterSelect");
			GameObject cameraObject = SceneTools.Node("CharacterSelectCamera", select.transform);
			cameraObject.transform.localPosition = new Vector3(0f, 1f, -3f);
			Camera camera = cameraObject.AddComponent<Camera>();
			camera.enabled = false;
			GameObject characterHolder = SceneTools.Node("CharacterHolder", select.transform, false, false);
			GameObject scooterHolder = SceneTools.Node("ScooterHolder", select.transform, false, false);
			GameObject startBlock = SceneTools.Node("StartBlock", select.transform);
			GameObject selectBlock = SceneTools.Node("SelectBlock", select.transform, false, false);
			GameObject background = SceneTools.Node("Background", select.transform);
			GameObject quad = SceneTools.Node("Quad", select.transform);
			select.Add<CharacterScooterSelect>()
				.Set("_camera", camera)
				.Set("_characterHolder", characterHolder)
				.Set("_scooterHolder", scooterHolder)
				.Set("_player", player.gameObject)
				.Set("_startBlock", startBlock)
				.Set("_selectBlock", selectBlock)
				.Set("_background", background)
				.Set("_quad", quad);
			return characterHolder.transform;
		}

		/// <summary>
		/// The pools' register and the track: InfiniteObjectManager lays the level pieces under
		/// "Infinite Objects/Generated". Added last of the world, so its Start (the first level
		/// generation) follows GameManager's, PortalManager's and FogManager's.
		/// </summary>
		static void BuildTrack()
		{
			SceneTools.Node("PoolingCacheStart").Add<PoolingCacheStart>();

			// The words whose letters the track lays out (block variant "Pickups3"); it starts
			// (and so is found) before the first blocks are laid.
			SceneTools.Node("CollectableCoinsManager").Add<CollectableCoinsManager>()
				.Set("collectWords", new[] { "SPACE", "QORG", "BOOST" });

			GameObject infiniteObjects = SceneTools.Node("Infinite Objects");
			SceneTools.Node("Generated", infiniteObjects.transform);
			TrackAssets.PlaceExitPortal(infiniteObjects.transform);
			TrackAssets.PlaceInfiniteObjectManager(infiniteObjects);
		}

		/// <summary>
		/// A child with a ParticleSystem (nothing is drawn; it keeps its play state).
		/// </summary>
		public static ParticleSystem Particles(Transform parent, string name)
		{
			return SceneTools.Node(name, parent).AddComponent<ParticleSystem>();
		}
	}
}
