/// <summary>
/// One range of a DistanceValueList: from startDistance to endDistance the value goes evenly from
/// startValue to endValue.
/// </summary>
[System.Serializable]
public class DistanceValue
{
	public float startDistance;
	public float endDistance;
	public float startValue;
	public float endValue;
}
