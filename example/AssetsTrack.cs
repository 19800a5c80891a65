// The host's part: the track that Unity's scene and Resources folder would hold (level pieces, block variants, obstacles, the tutorial's blocks).
using System.Collections.Generic;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The track. Level pieces (InfiniteObjectManager's inspector arrays) are 30-unit road blocks
	/// on the "Platform" layer; lanes lie at x -1, 0 and 1. A piece of a level takes one of its
	/// block variants ("BlockVariants/..."), whose PrefabHolders place the obstacles
	/// ("Prefabs/Road/p_obsta_level{n}_{k}_ctrl_001", on the "Obstacle" layer), the moving parts
	/// (TrackPartAssets) and the pickups.
	/// The tutorial's variants carry the TutorialTriggers and, in the last one, the
	/// TutorialBossAction that the boss's missile blows up.
	/// </summary>
	public static class TrackAssets
	{
		/// <summary>
		/// The length of every level piece.
		/// </summary>
		public const float PIECE_SIZE = 30f;

		/// <summary>
		/// The tutorial's blocks in order (InfiniteObjectManager.tutorialPaths).
		/// </summary>
		public static readonly string[] TUTORIAL_PATHS =
		{
			"BlockVariants/Tutorial/TutorialJump",
			"BlockVariants/Tutorial/TutorialDuck",
			"BlockVariants/Tutorial/TutorialLeft",
			"BlockVariants/Tutorial/TutorialRight",
			"BlockVariants/Tutorial/TutorialDoubleTap",
			"BlockVariants/Tutorial/TutorialCompleted",
		};

		/// <summary>
		/// The block variants each level's pieces choose from.
		/// </summary>
		static readonly string[] _VARIANTS = { "Jump", "Duck", "Lanes", "Block", "Pickups1", "Pickups2", "Pickups3", "Pickups4",
			"Crushers", "Stampers", "Kick", "Wallride", "Dragon", "Missiles" };

		/// <summary>
		/// The obstacle shapes: a low barrier across the road (jump over), a high bar across the
		/// road (duck under), a tall wall in one lane (go round), a long low block in one lane (run
		/// on top), a low barrier in one lane and a long tall wall in one lane (ride beside it).
		/// </summary>
		const int _LOW_BARRIER = 1;
		const int _HIGH_BAR = 2;
		const int _WALL = 3;
		const int _BLOCK = 4;
		const int _LANE_BARRIER = 5;
		const int _LONG_WALL = 6;

		public static void Register()
		{
			for (int level = 1; level <= 3; level++)
			{
				int n = level;
				RegisterObstacle(n, _LOW_BARRIER, new Vector3(3f, 0.6f, 0.4f), false);
				RegisterObstacle(n, _HIGH_BAR, new Vector3(3f, 1.4f, 0.4f), false, 1.2f);
				RegisterObstacle(n, _WALL, new Vector3(0.9f, 3f, 1f), false);
				RegisterObstacle(n, _BLOCK, new Vector3(0.9f, 1f, 8f), true);
				RegisterObstacle(n, _LANE_BARRIER, new Vector3(0.9f, 0.6f, 0.4f), false);
				RegisterObstacle(n, _LONG_WALL, new Vector3(0.9f, 3f, 10f), false);
				foreach (string variant in _VARIANTS)
				{
					string name = variant;
					EngineHost.RegisterResource(VariantPath(n, name), () => BuildVariant(n, name));
				}
			}
			EngineHost.RegisterResource(TUTORIAL_PATHS[0], () => TutorialVariant("TutorialJump", TutorialAction.Jump, 0, v =>
			{
				Obstacle(v, 1, _LOW_BARRIER, 0, 2f);
				Coins(v, 0, -6f, 3);
			}));
			EngineHost.RegisterResource(TUTORIAL_PATHS[1], () => TutorialVariant("TutorialDuck", TutorialAction.Duck, 0, v =>
			{
				Obstacle(v, 1, _HIGH_BAR, 0, 2f);
				Coins(v, 0, -6f, 3);
			}));
			EngineHost.RegisterResource(TUTORIAL_PATHS[2], () => TutorialVariant("TutorialLeft", TutorialAction.Left, -1, v =>
			{
				Obstacle(v, 1, _WALL, 0, 4f);
				Obstacle(v, 1, _WALL, 1, 4f);
				Coins(v, -1, 2f, 3);
			}));
			EngineHost.RegisterResource(TUTORIAL_PATHS[3], () => TutorialVariant("TutorialRight", TutorialAction.Right, 1, v =>
			{
				Obstacle(v, 1, _WALL, -1, 8f);
				Obstacle(v, 1, _WALL, 0, 8f);
				Coins(v, 1, 4f, 3);
			}));
			EngineHost.RegisterResource(TUTORIAL_PATHS[4], () => TutorialVariant("TutorialDoubleTap", TutorialAction.DoubleTap, 0, v =>
			{
				Obstacle(v, 1, _WALL, -1, 6f);
				Obstacle(v, 1, _WALL, 0, 6f);
				Obstacle(v, 1, _WALL, 1, 6f);
				Coins(v, 1, -4f, 3);
			}));
			EngineHost.RegisterResource(TUTORIAL_PATHS[5], () => TutorialVariant("TutorialCompleted", TutorialAction.Completed, 0, BossActionTarget));
			BuildPieces();
		}

		static LevelPiece[] _startPieces;
		static LevelPiece[] _levelPieces;
		static LevelPiece[] _transitionPieces;

		/// <summary>
		/// Builds the level pieces: per level a start piece (also the boss section's, and the
		/// tutorial's for level 1), a piece with the level's block variants, a boss piece, and the
		/// piece with the portal to space; and the tutorial's piece. Each is also a Resources
		/// prefab under its name, which is its pool's id.
		/// </summary>
		static void BuildPieces()
		{
			List<LevelPiece> startPieces = new List<LevelPiece>();
			List<LevelPiece> levelPieces = new List<LevelPiece>();
			List<LevelPiece> transitionPieces = new List<LevelPiece>();
			for (int level = 1; level <= 3; level++)
			{
				LevelSection section = (LevelSection)(level - 1);
				LevelSection bossSection = (LevelSection)(level + 2);
				LevelSection[] startSections = level == 1
					? new[] { section, bossSection, LevelSection.Tutorial }
					: new[] { section, bossSection };
				startPieces.Add(CurvePiece(Piece("StartPieceLevel" + level, startSections, false, new string[0])));
				string[] variants = new string[_VARIANTS.Length];
				for (int i = 0; i < variants.Length; i++)
				{
					variants[i] = VariantPath(level, _VARIANTS[i]);
				}
				levelPieces.Add(Piece("LevelPieceLevel" + level, new[] { section }, true, variants));
				levelPieces.Add(BossPiece("BossPieceLevel" + level, bossSection));
				transitionPieces.Add(PortalPiece("PortalPieceLevel" + level, new[] { section, bossSection }));
			}
			levelPieces.Add(Piece("TutorialPiece", new[] { LevelSection.Tutorial }, false, TUTORIAL_PATHS));
			_startPieces = startPieces.ToArray();
			_levelPieces = levelPieces.ToArray();
			_transitionPieces = transitionPieces.ToArray();
		}

		/// <summary>
		/// Places InfiniteObjectManager on the track's root with its pieces and settings: the
		/// levels play in order and loop, the boss comes after 20 blocks.
		/// </summary>
		public static void PlaceInfiniteObjectManager(GameObject root)
		{
			root.Add<InfiniteObjectManager>()
				.Set("startPieces", _startPieces)
				.Set("levelPieces", _levelPieces)
				.Set("transitionPieces", _transitionPieces)
				.Set("tutorialPaths", TUTORIAL_PATHS)
				.Set("levelOrder", new[] { LevelSection.Level1, LevelSection.Level2, LevelSection.Level3 })
				.Set("loopLevelOrder", true)
				.Set("randomLevelOrder", false)
				.Set("minimumViewDistance", 90f)
				.Set("removeHorizon", 3f)
				.Set("nrOfBlocksBeforeBoss", 20)
				.Set("_headStartBlockIndex", 12);
		}

		/// <summary>
		/// The exit portal (from space to the world) at the start of the track, where every level
		/// and the tutorial begin: the player passes it at the start of every run (the camera then
		/// follows, the speed grows, a boss without a dialog rides away) and on the way back from
		/// space, which ends here (PlayerController.Space puts the player at z 1). It lies on the
		/// track's root, not in the start pieces, since those also serve as safe blocks in the
		/// middle of a run (InfiniteObjectManager.GenerateSafeBlock), where an exit portal would
		/// send the player back to z 1.
		/// </summary>
		public static void PlaceExitPortal(Transform track)
		{
			GameObject exitPortal = SceneTools.Node("ExitPortal", track);
			exitPortal.transform.localPosition = new Vector3(0f, -1f, 1.5f);
			Assets.Box(exitPortal, new Vector3(3.4f, 6f, 0.5f), true);
			exitPortal.Add<Portal>()
				.Set("isSectionTransitionToSpace", false)
				.Set("_portalMask", exitPortal.transform.Child("PortalMask"))
				.Set("_openTime", 0.5f);
		}

		static string VariantPath(int level, string name)
		{
			return "BlockVariants/Level" + level + "/" + name;
		}

		static string ObstaclePath(int level, int kind)
		{
			return "Prefabs/Road/p_obsta_level" + level + "_" + kind + "_ctrl_001";
		}

		/// <summary>
		/// An obstacle prefab: its mesh a box on the "Obstacle" layer, bottom at bottomY above the
		/// road, under the "ctrl" root that a kicked ball blows up (Ball looks it up from the
		/// collider's parent).
		/// </summary>
		static void RegisterObstacle(int level, int kind, Vector3 size, bool canRunOnTop, float bottomY = 0f)
		{
			string path = ObstaclePath(level, kind);
			EngineHost.RegisterResource(path, () =>
			{
				GameObject obstacle = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
				GameObject mesh = SceneTools.Node("obstacle_geo", obstacle.transform).Layer("Obstacle");
				BoxCollider box = mesh.AddComponent<BoxCollider>();
				box.size = size;
				box.center = new Vector3(0f, bottomY + size.y / 2f, 0f);
				mesh.AddComponent<MeshRenderer>();
				mesh.Add<ObstacleObject>().Set("canRunOnTop", canRunOnTop);
				return obstacle;
			});
		}

		/// <summary>
		/// A level piece (a prefab pooled by its name, which is also its Resources path): the road,
		/// on the "Platform" layer.
		/// </summary>
		static LevelPiece Piece(string name, LevelSection[] sections, bool allowMirror, string[] variants)
		{
			LevelPiece piece = EngineHost.BuildAsset(() =>
			{
				GameObject piece = new GameObject(name);
				GameObject road = SceneTools.Node("Road", piece.transform).Layer("Platform");
				BoxCollider box = road.AddComponent<BoxCollider>();
				box.center = new Vector3(0f, -0.5f, 0f);
				box.size = new Vector3(3.4f, 1f, PIECE_SIZE);
				road.AddComponent<MeshRenderer>();
				return piece.Add<LevelPiece>()
					.Set("levelSections", sections)
					.Set("allowMirror", allowMirror)
					.Set("blockVariantsPaths", variants)
					.Set("size", PIECE_SIZE);
			});
			EngineHost.RegisterResource(name, () => piece.gameObject);
			return piece;
		}

		/// <summary>
		/// A start piece leads the player onto the track along a short path (a straight one here,
		/// in the centre lane): CurveTrigger walks the player along it and then lets lane changes
		/// begin (PlayerController.movementEnabled). The trigger lies just before the path's first
		/// node, past where the player waits in the menu and past the exit portal at the track's
		/// start (the path puts the player on it at once, so it must not skip the portal), so the
		/// player meets it running and is taken on from a little ahead.
		/// </summary>
		static LevelPiece CurvePiece(LevelPiece piece)
		{
			EngineHost.BuildAsset(() =>
			{
				float start = -PIECE_SIZE / 2f + 3f;
				GameObject curve = SceneTools.Node("Curve", piece.transform);
				curve.Add<iTweenPath>()
					.Set("pathName", piece.name + "Curve")
					.Set("nodes", new List<Vector3> { new Vector3(0f, 0f, start), new Vector3(0f, 0f, start + 2f) })
					.Set("rotations", new List<Quaternion> { Quaternion.identity, Quaternion.identity });
				GameObject trigger = SceneTools.Node("CurveTrigger", curve.transform);
				trigger.transform.localPosition = new Vector3(0f, 0f, start - 0.35f);
				Assets.Box(trigger, new Vector3(3.4f, 3f, 0.5f), true);
				return trigger.Add<CurveTrigger>().Set("newSlotPosition", 0);
			});
			return piece;
		}

		/// <summary>
		/// A piece of a boss fight: a ball in the centre lane that the player kicks at the boss.
		/// </summary>
		static LevelPiece BossPiece(string name, LevelSection section)
		{
			LevelPiece piece = Piece(name, new[] { section }, false, new string[0]);
			EngineHost.BuildAsset(() =>
			{
				TrackPartAssets.KickSet<ShootingBall>(piece.transform, new Vector3(0f, 0f, -10f));
				return piece;
			});
			return piece;
		}

		/// <summary>
		/// The piece after a boss fight: the tap battle's finish line, then the activator that opens
		/// the portal, and the portal that takes the player to space.
		/// </summary>
		static LevelPiece PortalPiece(string name, LevelSection[] sections)
		{
			LevelPiece piece = Piece(name, sections, false, new string[0]);
			EngineHost.BuildAsset(() =>
			{
				GameObject portalObject = SceneTools.Node("Portal", piece.transform);
				portalObject.transform.localPosition = new Vector3(0f, 0f, 8f);
				Assets.Box(portalObject, new Vector3(3.4f, 4f, 0.5f), true);
				Transform mask = portalObject.transform.Child("PortalMask");
				Portal portal = portalObject.Add<Portal>()
					.Set("isSectionTransitionToSpace", true)
					.Set("_portalMask", mask)
					.Set("_openTime", 0.5f);

				// The tap battle ends where the player or the boss first crosses this line.
				GameObject finishLine = SceneTools.Node("FinishLine", piece.transform);
				finishLine.transform.localPosition = new Vector3(0f, 0f, -12f);
				Assets.Box(finishLine, new Vector3(3.4f, 4f, 0.5f), true);
				finishLine.Add<FinishLine>();

				GameObject activator = SceneTools.Node("PortalActivator", piece.transform);
				activator.transform.localPosition = new Vector3(0f, 0f, -10f);
				Assets.Box(activator, new Vector3(3.4f, 4f, 0.5f), true);
				activator.Add<PortalActivator>().Set("_portal", portal);
				return portal;
			});
			return piece;
		}

		/// <summary>
		/// A block variant of a level: its obstacles and pickups, by name.
		/// </summary>
		static GameObject BuildVariant(int level, string name)
		{
			GameObject variant = new GameObject(name + "Level" + level);
			Transform v = variant.transform;
			switch (name)
			{
				case "Jump":
					Obstacle(v, level, _LOW_BARRIER, 0, 0f);
					Coins(v, 0, -12f, 4);
					CoinArc(v);
					Coins(v, 0, 8f, 3);
					break;
				case "Duck":
					Obstacle(v, level, _HIGH_BAR, 0, 2f);
					Coins(v, 0, -12f, 4);
					Coins(v, 0, 6f, 4);
					break;
				case "Lanes":
					Obstacle(v, level, _WALL, -1, -6f);
					Obstacle(v, level, _WALL, 0, -6f);
					Obstacle(v, level, _WALL, 0, 9f);
					Obstacle(v, level, _WALL, 1, 9f);
					Coins(v, 1, -12f, 6);
					Coins(v, -1, 6f, 4);
					break;
				case "Block":
					Obstacle(v, level, _BLOCK, 0, -4f);
					Obstacle(v, level, _LANE_BARRIER, -1, 0f);
					Obstacle(v, level, _WALL, 1, -2f);
					Coins(v, 0, -3f, 4, 1.5f);
					break;
				case "Pickups1":
					Coins(v, -1, -12f, 12);
					Assets.Holder(v, "Prefabs/Pickups/Magnet", new Vector3(0f, 0.5f, 0f));
					Assets.Holder(v, "Prefabs/Pickups/Raket", new Vector3(1f, 0.5f, 8f));
					break;
				case "Pickups2":
					Coins(v, 1, -12f, 12);
					Assets.Holder(v, "Prefabs/Pickups/Shield", new Vector3(0f, 0.5f, -4f));
					Assets.Holder(v, "Prefabs/Pickups/Revive", new Vector3(-1f, 0.5f, 6f));
					break;
				case "Pickups3":
					Coins(v, 0, -12f, 6);
					Assets.Holder(v, "Prefabs/Pickups/Booster", new Vector3(-1f, 0.5f, 0f));
					Assets.Holder(v, "Prefabs/Pickups/Coinstack", new Vector3(1f, 0.5f, 4f));
					// The run's word: as many letters as the longest word, in order along the
					// centre lane.
					for (int i = 0; i < 5; i++)
					{
						Assets.Holder(v, "Prefabs/Letters/letter", new Vector3(0f, 0.5f, 2f + 3f * i));
					}
					break;
				case "Crushers":
					Coins(v, 0, -12f, 4);
					Assets.Holder(v, TrackPartAssets.CrusherGatePath(level), Vector3.zero);
					break;
				case "Stampers":
					Coins(v, 0, -12f, 4);
					Assets.Holder(v, TrackPartAssets.StamperGatePath(level), Vector3.zero);
					break;
				case "Kick":
					// Kicked, the ball blows up the wall behind it.
					Assets.Holder(v, TrackPartAssets.KickBallPath(level), new Vector3(0f, 0f, -4f));
					Obstacle(v, level, _WALL, 0, 8f);
					Coins(v, -1, -6f, 6);
					break;
				case "Wallride":
					// Riding beside the wall, in the centre lane, tilts the camera.
					Obstacle(v, level, _LONG_WALL, 1, 0f);
					WallrideZone(v, -2.5f);
					WallrideZone(v, 2.5f);
					CameraTilt(v);
					Coins(v, 0, -4f, 5);
					break;
				case "Dragon":
					Assets.Holder(v, TrackPartAssets.DRAGON, new Vector3(1f, 0f, 12f));
					Coins(v, -1, -8f, 6);
					break;
				case "Missiles":
					Assets.Holder(v, "Prefabs/MissleDispenser", new Vector3(-1f, 0f, 0f));
					Coins(v, 1, -8f, 6);
					break;
				default:
					Coins(v, -1, -12f, 6);
					Assets.Holder(v, "Prefabs/Pickups/DoubleScore", new Vector3(0f, 0.5f, -2f));
					Assets.Holder(v, "Prefabs/Pickups/SurpriseCrate", new Vector3(1f, 0.5f, 4f));
					Assets.Holder(v, "Prefabs/Pickups/TrofeeScooter", new Vector3(-1f, 0.5f, 8f));
					break;
			}
			variant.Add<BlockVariant>();
			return variant;
		}

		static void Obstacle(Transform variant, int level, int kind, int lane, float z)
		{
			Assets.Holder(variant, ObstaclePath(level, kind), new Vector3(lane, 0f, z));
		}

		/// <summary>
		/// Coins over the jump across the road at z 0: the ItemGroup spreads them along its local y
		/// (turned to run along the track) over the length of one jump; their heights (local -z)
		/// follow the jump.
		/// </summary>
		static void CoinArc(Transform variant)
		{
			GameObject group = SceneTools.Node("ItemGroup", variant);
			group.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
			foreach (float height in new[] { 0.5f, 1.2f, 1.6f, 1.2f, 0.5f })
			{
				Assets.Holder(group.transform, "Prefabs/Pickups/Coin", new Vector3(0f, 0f, -height));
			}
			group.Add<ItemGroup>();
		}

		/// <summary>
		/// A wall-ride zone of the centre lane, five units long, beside the long wall on its right.
		/// </summary>
		static void WallrideZone(Transform variant, float z)
		{
			GameObject zone = SceneTools.Node("WallrideTrigger", variant);
			zone.transform.localPosition = new Vector3(0f, 0f, z);
			Assets.Box(zone, new Vector3(0.9f, 2f, 5f), true);
			zone.Add<WallrideTrigger>().Set("isRightWall", true);
		}

		/// <summary>
		/// A zone up to the end of the long wall where the camera, following the player into it,
		/// rises and pitches down, and back.
		/// </summary>
		static void CameraTilt(Transform variant)
		{
			GameObject zone = SceneTools.Node("CameraTiltTrigger", variant);
			zone.transform.localPosition = new Vector3(0f, 0f, -3f);
			Assets.Box(zone, new Vector3(3.4f, 3f, 16f), true);
			zone.Add<CameraTiltTrigger>()
				.Set("_positionOffsetCurve", new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 0.5f), new Keyframe(1f, 0f)))
				.Set("_rotationOffsetCurve", new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 5f), new Keyframe(1f, 0f)));
		}

		/// <summary>
		/// count coins in a lane, two units apart from z, at a height.
		/// </summary>
		static void Coins(Transform variant, int lane, float z, int count, float height = 0.5f)
		{
			for (int i = 0; i < count; i++)
			{
				Assets.Holder(variant, "Prefabs/Pickups/Coin", new Vector3(lane, height, z + 2f * i));
			}
		}

		/// <summary>
		/// A tutorial block: the trigger that shows the step's hint (ten units before the piece's
		/// middle, across the road), then the step's obstacles and coins.
		/// </summary>
		static GameObject TutorialVariant(string name, TutorialAction action, int targetLane, System.Action<Transform> obstacles)
		{
			GameObject variant = new GameObject(name);
			GameObject trigger = SceneTools.Node("TutorialTrigger", variant.transform);
			trigger.transform.localPosition = new Vector3(0f, 0f, -10f);
			Assets.Box(trigger, new Vector3(3.4f, 3f, 1f), true);
			trigger.Add<TutorialTrigger>()
				.Set("action", action)
				.Set("targetLane", targetLane);
			obstacles(variant.transform);
			variant.Add<BlockVariant>();
			return variant;
		}

		/// <summary>
		/// What the boss's missile blows up at the end of the tutorial: a rock that gives way to
		/// rubble, found by name ("TutorialBossAction") ahead of where the boss waits.
		/// </summary>
		static void BossActionTarget(Transform variant)
		{
			GameObject target = SceneTools.Node("TutorialBossAction", variant);
			target.transform.localPosition = new Vector3(0f, 0f, 14f);
			GameObject rock = SceneTools.Node("Rock", target.transform);
			GameObject rubble = SceneTools.Node("Rubble", target.transform, false, false);
			target.Add<TutorialBossAction>()
				.Set("_particleSystem", GameScene.Particles(target.transform, "ExplosionParticles"))
				.Set("_enableGroup", new[] { rubble })
				.Set("_disableGroup", new[] { rock });
		}
	}
}
