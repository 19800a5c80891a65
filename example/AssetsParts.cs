// The host's part: the track's moving parts that Unity's Resources folder and level prefabs would hold (crushers, stampers, kick balls, the dragon).
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The track's moving parts, per level: "Prefabs/Road/p_level{n}_crusher_1_ctrl_001" (a
	/// CrusherGate), "p_level{n}_crusher_2_ctrl_001" (a StamperGate) and
	/// "p_shootme_ball_level{n}_ctrl_001" (a ball the player kicks); and the fire-breathing dragon
	/// "Prefabs/AnimatedObjects/TurtleDragon". Crushers and stampers are blocks on the
	/// "MovingObstacle" layer that wait above the player's jump and come down onto the road: a touch
	/// ends the run.
	/// </summary>
	public static class TrackPartAssets
	{
		public const string DRAGON = "Prefabs/AnimatedObjects/TurtleDragon";

		/// <summary>
		/// Where crushers and stampers wait: their bottom above the top of a jumping player.
		/// </summary>
		const float _RAISED = 4f;

		public static string CrusherGatePath(int level)
		{
			return "Prefabs/Road/p_level" + level + "_crusher_1_ctrl_001";
		}

		public static string StamperGatePath(int level)
		{
			return "Prefabs/Road/p_level" + level + "_crusher_2_ctrl_001";
		}

		public static string KickBallPath(int level)
		{
			return "Prefabs/Road/p_shootme_ball_level" + level + "_ctrl_001";
		}

		public static void Register()
		{
			for (int level = 1; level <= 3; level++)
			{
				string crusherGate = CrusherGatePath(level);
				string stamperGate = StamperGatePath(level);
				string kickBall = KickBallPath(level);
				EngineHost.RegisterResource(crusherGate, () => CrusherGate(crusherGate));
				EngineHost.RegisterResource(stamperGate, () => StamperGate(stamperGate));
				EngineHost.RegisterResource(kickBall, () =>
				{
					GameObject root = new GameObject(kickBall.Substring(kickBall.LastIndexOf('/') + 1));
					KickSet<FlowerBall>(root.transform, Vector3.zero);
					return root;
				});
			}
			EngineHost.RegisterResource(DRAGON, Dragon);
		}

		/// <summary>
		/// Three crushers across the road on the gate's shared loop (CrusherGate draws which lane
		/// falls when).
		/// </summary>
		static GameObject CrusherGate(string path)
		{
			GameObject gate = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			Crusher[] crushers = new Crusher[3];
			for (int lane = -1; lane <= 1; lane++)
			{
				GameObject crusher = RaisedBlock("Crusher", gate.transform, lane);
				crushers[lane + 1] = crusher.Add<Crusher>()
					.Set("_displacement", _RAISED)
					.Set("_shakeIntensity", 0.05f)
					.Set("_impactParticleSystem", PausableParticles(crusher.transform, "ImpactParticles"));
			}
			gate.Add<CrusherGate>()
				.Set("_leftCrusher", crushers[0])
				.Set("_centerCrusher", crushers[1])
				.Set("_rightCrusher", crushers[2]);
			return gate;
		}

		/// <summary>
		/// Three stampers across the road that slam down and rise slowly, each starting when the
		/// gate's pattern (drawn at random) says.
		/// </summary>
		static GameObject StamperGate(string path)
		{
			GameObject gate = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			GameObject[] stampers = new GameObject[3];
			for (int lane = -1; lane <= 1; lane++)
			{
				GameObject stamper = RaisedBlock("Stamper", gate.transform, lane);
				stamper.Add<Stamper>()
					.Set("_height", _RAISED)
					.Set("_commands", new[] { StamperMoveState.Down, StamperMoveState.Up })
					.Set("fastDownOrLeft", true)
					.Set("_groundCollison", PausableParticles(stamper.transform, "GroundParticles"));
				stampers[lane + 1] = stamper;
			}
			gate.Add<StamperGate>()
				.Set("stamperOne", stampers[0])
				.Set("stamperTwo", stampers[1])
				.Set("stamperThree", stampers[2]);
			return gate;
		}

		/// <summary>
		/// A block over a lane, on the "MovingObstacle" layer, raised above the road.
		/// </summary>
		static GameObject RaisedBlock(string name, Transform gate, int lane)
		{
			GameObject block = SceneTools.Node(name, gate).Layer("MovingObstacle");
			block.transform.localPosition = new Vector3(lane, _RAISED, 0f);
			Assets.Box(block, new Vector3(0.9f, 1f, 1f));
			return block;
		}

		/// <summary>
		/// A ball the player kicks (T: FlowerBall kicks it ahead, ShootingBall at the boss), in the
		/// centre lane at position: running through the trigger just before it plays the kick,
		/// leaving the trigger kicks the ball (PlayerController, KickBall). The ball rolls on the
		/// road; its trigger (the ball's own) blows up the obstacle it flies into.
		/// </summary>
		public static void KickSet<T>(Transform parent, Vector3 position) where T : Ball
		{
			GameObject ball = SceneTools.Node("Ball", parent).Layer("Ball");
			ball.transform.localPosition = position + new Vector3(0f, 0.4f, 0f);
			ball.AddComponent<SphereCollider>().radius = 0.4f;
			ball.AddComponent<Rigidbody>();
			GameObject blastTrigger = SceneTools.Node("BlastTrigger", ball.transform).Layer("Ball");
			SphereCollider triggerSphere = blastTrigger.AddComponent<SphereCollider>();
			triggerSphere.radius = 0.5f;
			triggerSphere.isTrigger = true;

			GameObject kickTrigger = SceneTools.Node("KickTrigger", parent).Layer("BallTrigger");
			kickTrigger.transform.localPosition = position + new Vector3(0f, 0f, -2f);
			Assets.Box(kickTrigger, new Vector3(0.9f, 2f, 1f), true);
			kickTrigger.Add<KickBall>().Set("ball", ball.Add<T>());
		}

		/// <summary>
		/// The dragon: a body in its lane (an obstacle) whose one clip ("Take 001") starts once the
		/// player is near (AnimatedObject) and turns its DragonFire on for half a second, which
		/// breathes fire and throws one fireball down the lane at the player.
		/// </summary>
		static GameObject Dragon()
		{
			GameObject dragon = new GameObject("TurtleDragon");
			GameObject body = SceneTools.Node("body_geo", dragon.transform).Layer("Obstacle");
			Assets.Box(body, new Vector3(0.9f, 2.5f, 1.5f));
			body.Add<ObstacleObject>();

			GameObject fire = SceneTools.Node("DragonFire", dragon.transform);
			fire.transform.localPosition = new Vector3(0f, 2f, -0.8f);
			fire.Add<DragonFire>().Set("ps", PausableParticles(fire.transform, "FireParticles"));

			AnimationClip clip = new AnimationClip("Take 001", 3f);
			clip.SetCurve("DragonFire", typeof(DragonFire), "_shootFire", new AnimationCurve(
				new Keyframe(0f, 0f, 0f, float.PositiveInfinity),
				new Keyframe(0.5f, 1f, float.PositiveInfinity, float.PositiveInfinity),
				new Keyframe(1f, 0f, float.PositiveInfinity, 0f)));
			Animation animation = dragon.AddComponent<Animation>();
			animation.AddClip(clip, clip.name);
			animation.playAutomatically = false;
			dragon.Add<AnimatedObject>().Set("distanceToStart", 30f);
			dragon.Add<PausableAnimation>().Set("_animationName", clip.name);
			return dragon;
		}

		/// <summary>
		/// A particle part that a pause holds where it is.
		/// </summary>
		static ParticleSystem PausableParticles(Transform parent, string name)
		{
			ParticleSystem particles = GameScene.Particles(parent, name);
			particles.gameObject.Add<PausableParticleSystem>();
			return particles;
		}
	}
}
