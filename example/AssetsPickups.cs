// The host's part: the pickup and projectile prefabs that Unity's Resources folder would hold.
using InfiniteRunner.Game;
using InfiniteRunner.InfiniteObjects;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The pickups ("Prefabs/Pickups/..."): coins, the coin stack, power-ups, revives, crates and
	/// the weekly challenge's trophies, each a trigger with its game component and its mesh in
	/// motion (a glow that pulses, power-ups that turn, a crate that swells, a trophy that bobs
	/// and shines); and the
	/// projectiles: the boss's missile ("Prefabs/Missile"), the track's missile dispenser and the
	/// dragon's fireball.
	/// </summary>
	public static class PickupAssets
	{
		public static void Register()
		{
			EngineHost.RegisterResource("Prefabs/Pickups/Coin", () => Coin("Coin", CoinType.Primary));
			EngineHost.RegisterResource("Prefabs/Pickups/Space/SpaceCoin", () => Coin("SpaceCoin", CoinType.Primary));
			EngineHost.RegisterResource("Prefabs/Pickups/Revive", () => Coin("Revive", CoinType.Secondary));
			EngineHost.RegisterResource("Prefabs/Pickups/Coinstack", () =>
			{
				GameObject stack = Pickup("Coinstack");
				SceneTools.Node("Glow", stack.transform).Add<LocalPulse>();
				stack.Add<CustomCoin>()
					.Set("_coinValue", 10)
					.Set("_soundEffect", SoundEffects.CoinSoundEffect)
					.Set("_isPulledByMagnet", true)
					.Set("_collectSpeed", 2f)
					.Set("_collectPoint", new Vector3(0f, 1f, 0f))
					.Set("_sqrCollectDistance", 0.25f)
					.Set("_pullCurve", SceneTools.Curve(0f, 1f));
				return stack;
			});
			EngineHost.RegisterResource("Prefabs/Pickups/Glow", () => new GameObject("Glow"));

			// ResourcePaths: HIGH_JUMP is the "Booster", BOOST the "Raket".
			PowerUp("Booster", PowerupTypes.PowerJump);
			PowerUp("Raket", PowerupTypes.Boost);
			PowerUp("DoubleScore", PowerupTypes.ScoreDoubler);
			PowerUp("Magnet", PowerupTypes.CoinMagnet);
			PowerUp("Shield", PowerupTypes.Shield);

			EngineHost.RegisterResource("Prefabs/Pickups/SurpriseCrate", () =>
			{
				GameObject crate = Pickup("SurpriseCrate");
				AnimationCurve swell = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(0.5f, 1.2f), new Keyframe(1f, 1f));
				swell.postWrapMode = WrapMode.Loop;
				SceneTools.Node("crate_geo", crate.transform).Add<LocalScale>()
					.Set("_scaleCurve", swell)
					.Set("_speed", 1f);
				crate.Add<SurpriseCrateObject>();
				return crate;
			});
			EngineHost.RegisterResource("Prefabs/Pickups/TrofeeScooter", () =>
			{
				GameObject trophy = Pickup("TrofeeScooter");
				GameObject mesh = SceneTools.Node("trophy_geo", trophy.transform);
				mesh.Add<LocalWaveTranslate>()
					.Set("_translation", Vector3.up)
					.Set("_speed", 3f)
					.Set("_intensity", 0.1f);
				SceneTools.Node("Shine", mesh.transform).Add<TimedPulse>()
					.Set("_pulseCurve", new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(0.5f, 1.5f), new Keyframe(1f, 1f)))
					.Set("_pulseSpeed", 1f);
				trophy.Add<WeeklyChallengeObject>();
				return trophy;
			});

			// A letter of the run's word: its text (on the root and on child 0) is set when its
			// block variant is laid.
			EngineHost.RegisterResource("Prefabs/Letters/letter", () =>
			{
				GameObject letter = Pickup("letter");
				letter.AddComponent<TextMesh>();
				SceneTools.Node("letter_back", letter.transform).AddComponent<TextMesh>();
				letter.Add<CollectLetter>();
				return letter;
			});

			EngineHost.RegisterResource("Prefabs/Missile", () =>
			{
				// Child 0 is the mesh that spins; the last child is the part hidden for some
				// patterns.
				GameObject missile = new GameObject("Missile").Layer("Missile");
				SceneTools.Node("missile_geo", missile.transform);
				GameScene.Particles(missile.transform, "TrailParticles");
				SceneTools.Node("Flame", missile.transform);
				BoxCollider box = missile.AddComponent<BoxCollider>();
				box.size = new Vector3(0.5f, 0.5f, 1f);
				missile.Add<VelocityTracker>();
				missile.Add<Missile>()
					.Set("_rotation", new Vector3(0f, 0f, 360f))
					.Set("_removalDistance", -5f);
				return missile;
			});

			// A track's missile launcher: entering its trigger fires one missile back at the
			// player (the prefab's name is spelled so in the game).
			EngineHost.RegisterResource("Prefabs/MissleDispenser", () =>
			{
				GameObject dispenser = new GameObject("MissleDispenser");
				Assets.Box(dispenser, new Vector3(3.4f, 3f, 1f), true);
				dispenser.Add<MissileDispenser>()
					.Set("_missileSpeed", 20f)
					.Set("_missileSpawnDistance", 30f);
				return dispenser;
			});

			// The dragon's fireball: a ball under physics without gravity, on the obstacle layer.
			EngineHost.RegisterResource("Prefabs/FireBall", () =>
			{
				GameObject fireBall = new GameObject("FireBall").Layer("Obstacle");
				fireBall.AddComponent<SphereCollider>().radius = 0.4f;
				fireBall.AddComponent<Rigidbody>();
				GameScene.Particles(fireBall.transform, "FireParticles");
				fireBall.Add<FireBall>();
				return fireBall;
			});
		}

		/// <summary>
		/// A pickup's root: a trigger box half a unit above its holder.
		/// </summary>
		static GameObject Pickup(string name)
		{
			GameObject pickup = new GameObject(name);
			BoxCollider box = pickup.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.center = new Vector3(0f, 0.5f, 0f);
			box.size = new Vector3(0.6f, 0.6f, 0.6f);
			return pickup;
		}

		/// <summary>
		/// A coin: its mesh (child 0) turns with the legacy clip "Rotate", held by a pause; the
		/// magnet pulls primary coins to the player.
		/// </summary>
		static GameObject Coin(string name, CoinType coinType)
		{
			GameObject coin = Pickup(name);
			GameObject mesh = SceneTools.Node("coin_geo", coin.transform);
			Animation animation = mesh.AddComponent<Animation>();
			AnimationClip rotate = new AnimationClip("Rotate", 1f, WrapMode.Loop);
			animation.AddClip(rotate, "Rotate");
			animation.clip = rotate;
			mesh.Add<PausableAnimation>().Set("_animationName", "Rotate");
			coin.Add<CoinObject>()
				.Set("_coinType", coinType)
				.Set("_collectSpeed", 2f)
				.Set("_collectPoint", new Vector3(0f, 1f, 0f))
				.Set("_sqrCollectDistance", 0.25f)
				.Set("_pullCurve", SceneTools.Curve(0f, 1f));
			return coin;
		}

		static void PowerUp(string name, PowerupTypes powerupType)
		{
			EngineHost.RegisterResource("Prefabs/Pickups/" + name, () =>
			{
				GameObject powerUp = Pickup(name);
				SceneTools.Node("powerup_geo", powerUp.transform).Add<LocalRotate>().Set("rotation", new Vector3(0f, 180f, 0f));
				powerUp.Add<PowerUpObject>().Set("powerUpType", powerupType);
				return powerUp;
			});
		}
	}
}
