namespace InfiniteRunner.Game
{
    /// <summary>
    /// How a run ended: hitting an obstacle, flying into the camera, falling into a pit, losing a
    /// boss fight, or quitting.
    /// </summary>
    public enum GameOverType
    {
        JumpObstacle = 0,
        HitCamera = 1,
        Pit = 2,
        Lost = 3,
        Quit = 4
    }
}
