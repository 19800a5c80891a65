using System;
using Example;
using InfiniteRunner.Game;
using InfiniteRunner.Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The track's moving parts in a run: each test lays one of level 1's block variants on the
	/// empty start of the track, ahead of the player, as a level piece would, and plays on.
	/// </summary>
	public class TrackPartsTests : IDisposable
	{
		public void Dispose()
		{
			Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", null);
		}

		/// <summary>
		/// Starts a run after the tutorial on a track drawn the same each time, and lays the block
		/// variant with its middle the distance ahead of the player.
		/// </summary>
		static GameObject RunTo(string variant, float distance)
		{
			Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", "1");
			TestSetup.NewSavePastTutorial();
			GameHost.Start();
			TestSetup.Run("wait 3", "press OnScreenPlayButton HandleOnScreenPlayButtonClicked", "wait 1");
			GameObject laid = ResourcesManager.Instance.GetResourceInstance("BlockVariants/Level1/" + variant);
			laid.transform.position = new Vector3(0f, 0f, PlayerZ + distance);
			laid.GetComponent<BlockVariant>().CreatePrefabInstances();
			return laid;
		}

		static float PlayerZ
		{
			get { return PlayerController.instance.transform.position.z; }
		}

		/// <summary>
		/// Leaving the trigger before the ball, the player kicks it (the kick plays); the ball
		/// flies into the wall behind it and blows it up, and the run goes on past the wall.
		/// </summary>
		[Fact]
		public void KickedBallBlowsUpTheWallBehindIt()
		{
			GameObject kick = RunTo("Kick", 45f);
			Transform player = PlayerController.instance.transform;
			Animator model = player.GetChild(player.childCount - 1).GetComponent<Animator>();
			GameObject wall = kick.GetComponentInChildren<ObstacleObject>().gameObject;

			GameHost.Wait(4f);
			Assert.True(model.GetCurrentAnimatorStateInfo(0).IsName("Kick"));
			GameHost.Wait(1.5f);

			Assert.False(wall.activeInHierarchy);
			Assert.True(PlayerZ > wall.transform.position.z);
			Assert.True(GameManager.instance.IsGameActive());
		}

		/// <summary>
		/// In the centre lane beside the long wall the player rides it (PlayerController counts the
		/// wall-ride zones it is in) and the camera tilts; past the wall, it rides none.
		/// </summary>
		[Fact]
		public void RunningBesideTheLongWallRidesItAndTiltsTheCamera()
		{
			RunTo("Wallride", 40f);
			GameHost.Wait(4f);

			Assert.True(PlayerController.instance.rightWallrideColliders > 0);
			Assert.True(CameraController.Instance.transform.eulerAngles.x > 16f);
			GameHost.Wait(1.5f);
			Assert.Equal(0, PlayerController.instance.rightWallrideColliders);
		}

		/// <summary>
		/// A crusher or a stamper that comes down on the player ends the run: PlayerController
		/// takes a touch of a moving obstacle as a knockout into the camera.
		/// </summary>
		[Theory]
		[InlineData("Crushers", 40f)]
		[InlineData("Stampers", 12f)]
		public void CrusherOrStamperComingDownOnThePlayerEndsTheRun(string variant, float distance)
		{
			Collider centre = RunTo(variant, distance).GetComponentsInChildren<Collider>()[1];
			GameOverType? ending = null;
			GameManager.instance.OnEndGame += type => ending = type;

			GameHost.Wait(distance / 10f + 0.5f);

			Assert.Equal(GameOverType.HitCamera, ending);
			Assert.True(centre.bounds.min.y < 2f);
		}

		/// <summary>
		/// The dragon breathes a fireball down its lane when the player comes near, and the missile
		/// dispenser fires a missile down its lane when the player enters its trigger; in that
		/// lane, each ends the run: the fireball as an obstacle, the missile as a knockout into the
		/// camera. (Past the start piece's curve, which leads the player back to the centre lane.)
		/// </summary>
		[Fact]
		public void FireballAndMissileFiredDownTheirLaneEndTheRun()
		{
			RunTo("Dragon", 50f);
			GameOverType? ending = null;
			GameManager.instance.OnEndGame += type => ending = type;
			TestSetup.Run("wait 3", "swipe right", "wait 3");

			Assert.Equal(GameOverType.JumpObstacle, ending);
			Assert.NotNull(UnityEngine.Object.FindObjectOfType<FireBall>());
			// The strafe sounds through the hero model's own audio.
			Transform player = PlayerController.instance.transform;
			Assert.Equal("Strafe", player.GetChild(player.childCount - 1).GetComponent<AudioSource>().clip.name);

			RunTo("Missiles", 50f);
			bool missileHit = false;
			PlayerController.instance.OnGameOverByMissile += () => missileHit = true;
			GameManager.instance.OnEndGame += type => ending = type;
			TestSetup.Run("wait 3", "swipe left", "wait 3");

			Assert.True(missileHit);
			Assert.Equal(GameOverType.HitCamera, ending);
		}

		/// <summary>
		/// A pause holds the animated and particle parts where they are: the coins' turning and
		/// the dragon's fire; resuming lets them go on.
		/// </summary>
		[Fact]
		public void PauseHoldsTheAnimatedAndParticleParts()
		{
			GameObject dragon = RunTo("Dragon", 40f);
			ParticleSystem fire = dragon.GetComponentInChildren<DragonFire>().ps;
			Animation coin = dragon.GetComponentInChildren<CoinObject>().GetComponentInChildren<Animation>();
			for (int i = 0; i < 60 && !fire.isPlaying; i++)
			{
				GameHost.Wait(0.1f);
			}

			TestSetup.Run("press PauseButton HandlePauseButtonClicked", "wait 1");
			Assert.True(fire.isPaused);
			Assert.Equal(0f, coin["Rotate"].speed);

			// The fire goes on once the countdown is over.
			TestSetup.Run("press ResumeButton HandleResumeButtonClicked", "wait 3.2");
			Assert.True(fire.isPlaying);
			Assert.Equal(1f, coin["Rotate"].speed);
		}
	}
}
