// The host's part: the character prefabs that Unity's Resources folder would hold (models of the hero and the bosses, with their Animator's state graph).
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The character models under "Prefabs/Characters/...": each is an Animator (its state graph
	/// calls the game's StateMachineBehaviours) with the scooter mesh
	/// "scooter_basis_geo_chains" as a child. CharacterManager parents the hero's model under
	/// "Player" and BossController the boss's under "BossBattle"; PlayerAnimation drives the
	/// Animator of that last child. The outfits the player can ride (the hero's and the bosses')
	/// carry the CharacterAudioManager through which AudioManager plays the jump, land and strafe
	/// sounds.
	/// </summary>
	public static class CharacterAssets
	{
		/// <summary>
		/// The models' paths: the hero's four outfits, the bosses' outfits, and the bosses.
		/// </summary>
		static readonly string[] _MODELS =
		{
			"Prefabs/Characters/MessiOutfitScooter",
			"Prefabs/Characters/MessiOutfitMessi",
			"Prefabs/Characters/MessiOutfit3",
			"Prefabs/Characters/MessiOutfit4",
			"Prefabs/Characters/Boss1Outfit1",
			"Prefabs/Characters/Boss1Outfit2",
			"Prefabs/Characters/Boss1Outfit3",
			"Prefabs/Characters/Boss2Outfit1",
			"Prefabs/Characters/Boss2Outfit2",
			"Prefabs/Characters/Boss2Outfit3",
			"Prefabs/Characters/Boss3Outfit1",
			"Prefabs/Characters/Boss3Outfit2",
			"Prefabs/Characters/Boss3Outfit3",
			"Prefabs/Characters/BossCharacters/Boss1",
			"Prefabs/Characters/BossCharacters/Boss1_alt",
			"Prefabs/Characters/BossCharacters/Boss2",
			"Prefabs/Characters/BossCharacters/Boss2_alt",
			"Prefabs/Characters/BossCharacters/Boss3",
			"Prefabs/Characters/BossCharacters/Boss3_alt",
		};

		static AnimatorController _controller;

		public static void Register()
		{
			_controller = null;
			foreach (string path in _MODELS)
			{
				string modelPath = path;
				EngineHost.RegisterResource(modelPath, () => BuildModel(modelPath));
			}
		}

		/// <summary>
		/// A model named as the path's last part: the Animator at its root, the body and the
		/// scooter as children, each with a renderer and its own material.
		/// </summary>
		static GameObject BuildModel(string path)
		{
			GameObject model = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			Animator animator = model.AddComponent<Animator>();
			animator.runtimeAnimatorController = Controller();

			GameObject body = SceneTools.Node("body_geo", model.transform);
			body.AddComponent<MeshRenderer>().sharedMaterial = SceneTools.Material(model.name + "Body");
			GameObject scooter = SceneTools.Node("scooter_basis_geo_chains", model.transform);
			scooter.AddComponent<MeshRenderer>().sharedMaterial = SceneTools.Material(model.name + "Scooter");
			if (model.name.Contains("Outfit"))
			{
				model.AddComponent<AudioSource>();
				model.Add<CharacterAudioManager>()
					.Set("jumpSound", new[] { AudioClip.Create("Jump", 4410, 1, 44100, false) })
					.Set("landSound", new[] { AudioClip.Create("Land", 4410, 1, 44100, false) })
					.Set("strafeSound", new[] { AudioClip.Create("Strafe", 4410, 1, 44100, false) })
					.Set("fallSound", AudioClip.Create("Fall", 4410, 1, 44100, false));
			}
			return model;
		}

		/// <summary>
		/// The characters' state graph (one for all models). The player waits in "Idle0" until
		/// "Start"; the Start state hands control over halfway through; the run returns from each
		/// action (Action 1-8) to "Run"; Dead, Lost, Space and the dismount/mount states are taken
		/// from any state.
		/// </summary>
		public static AnimatorController Controller()
		{
			if (_controller != null)
			{
				return _controller;
			}
			AnimatorController controller = new AnimatorController("Character");
			controller.AddParameter("Action", -1f);

			controller.AddStateMachine("Idle", new StartPose());
			controller.AddState("Idle/Idle0", 2f, true);
			controller.AddState("Start", 1f, false, new Start());
			controller.AddStateMachine("Run", new global::Run());
			controller.AddState("Run/Run", 0.6f, true);
			controller.AddStateMachine("Jump", new global::Jump());
			controller.AddState("Jump/Jump", 0.6f, false, new ResetAction());
			controller.AddState("Slide", 0.8f, false, new RunSlideStart(), new ResetAction());
			controller.AddState("Strafe", 0.3f, false, new ResetAction());
			controller.AddState("Hit", 0.5f, false, new Hit(), new ResetAction());
			controller.AddState("Kick", 0.5f, false, new ResetAction());
			controller.AddState("Evil", 1f, false, new ResetAction());
			controller.AddState("Win", 1f, false, new ResetAction());
			controller.AddState("BossVictory", 1.5f, false, new ResetAction());
			controller.AddState("Space", 0.5f, false, new SpaceAnim());
			controller.AddState("InSpace", 1f, true);
			controller.AddState("StartAlternateBackward", 0.5f, false, new StartAlternateBackward());
			controller.AddState("StartAlternateForward", 0.5f, false, new StartAlternateForward());
			controller.AddState("Dead", 1f, false);
			controller.AddState("Lost", 1f, true);

			controller.AddAnyStateTransition("Dead", AnimatorCondition.If("Dead"));
			controller.AddAnyStateTransition("Lost", AnimatorCondition.If("Lost"));
			controller.AddAnyStateTransition("Space", AnimatorCondition.If("Space"));
			controller.AddAnyStateTransition("StartAlternateBackward", AnimatorCondition.If("StartAlternateBackward"));
			controller.AddAnyStateTransition("StartAlternateForward", AnimatorCondition.If("StartAlternateForward"));

			controller.AddTransition("Idle0", "Start", -1f, AnimatorCondition.If("Start"));
			// After a tutorial reset the model rests in Idle0 while the player runs on.
			controller.AddTransition("Idle0", "Run/Run", -1f, AnimatorCondition.Greater("Speed", 0.1f));
			controller.AddTransition("Start", "Run/Run", 1f);

			string[] actions = { null, "Jump/Jump", "Slide", "Strafe", "Hit", "Kick", "Evil", "Win", "BossVictory" };
			string[] running = { "Run/Run", "Slide", "Strafe", "Hit" };
			foreach (string from in running)
			{
				for (int action = 1; action < actions.Length; action++)
				{
					if (actions[action] != from)
					{
						controller.AddTransition(from, actions[action], -1f, AnimatorCondition.Equal("Action", action));
					}
				}
			}
			for (int action = 1; action < actions.Length; action++)
			{
				controller.AddTransition(actions[action], "Run/Run", 1f);
			}
			controller.AddTransition("Space", "InSpace", 1f);
			controller.AddTransition("InSpace", "Run/Run", -1f, AnimatorCondition.IfNot("InSpace"));
			controller.AddTransition("StartAlternateForward", "Run/Run", 1f);

			_controller = controller;
			return controller;
		}
	}
}
