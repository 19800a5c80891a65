namespace InfiniteRunner.Game
{
	/// <summary>
	/// The game's sound effects, each with its own source in AudioManager. Names ending in "Loop"
	/// repeat until stopped.
	/// </summary>
	public enum SoundEffects
	{
		BashSoundEffect,
		BoostLoop,
		BoostStart,
		BuyItem,
		CoinSoundEffect,
		Crusher01,
		CrystalSoundEffect,
		EnterPortalSoundEffect,
		GameOverSoundEffect,
		Highscore,
		JetpackLoop,
		JetpackStart,
		MissileExplode,
		MissileFire,
		ObstacleCollisionSoundEffect,
		PowerUpSoundEffect,
		ReviveAccept,
		ReviveDenied,
		RockExplodeSoundEffect,
		ShootSoundEffect,
		StartGameSoundEffect
	}
}
