// Stand-in for the SA.Common.Data namespace of a plug-in: the game imports it and uses nothing from it.
namespace SA.Common.Data
{
	/// <summary>
	/// Placeholder so that the namespace exists.
	/// </summary>
	internal static class CommonDataPlaceholder
	{
	}
}
