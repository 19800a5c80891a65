// Stand-in for the PlayFab SDK's PlayFab.ProfilesModels namespace: the game imports it and uses nothing from it.
namespace PlayFab.ProfilesModels
{
	/// <summary>
	/// Placeholder so that the namespace exists.
	/// </summary>
	internal static class ProfilesModelsPlaceholder
	{
	}
}
