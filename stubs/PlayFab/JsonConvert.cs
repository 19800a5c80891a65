// Stand-in for the PlayFab SDK's JSON helper (PlayFab.Json): hands on to Newtonsoft.Json.
namespace PlayFab.Json
{
	/// <summary>
	/// JSON to and from objects, through Newtonsoft.Json.
	/// </summary>
	public static class JsonConvert
	{
		public static T DeserializeObject<T>(string json)
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
		}

		public static string SerializeObject(object value)
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(value);
		}
	}
}
