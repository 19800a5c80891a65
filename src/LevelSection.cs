/// <summary>
/// Track sections. Each boss section directly follows its level section by three (Boss1 = Level1 + 3),
/// which InfiniteObjectManager relies on when a level turns into its boss fight.
/// </summary>
public enum LevelSection
{
	Level1		= 0,
	Level2		= 1,
	Level3		= 2,
	Boss1		= 3,
	Boss2		= 4,
	Boss3		= 5,
	Tutorial	= 6,
	Test		= 7
}
