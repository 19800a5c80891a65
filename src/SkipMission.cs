/// <summary>
/// A coin-priced entry tied by index to one slot of MissionsManager.currentObjectives. The
/// description, subtitle, purchase and both checks read that slot at call time, so the entry
/// follows whatever objective the slot currently holds. Buy deducts the price and forces the slot's
/// objective to complete. Callers should check HasMission first, since the other members
/// dereference the slot directly.
/// </summary>
public class SkipMission : Buyable
{
	public const string SKIP_MISSION_ID_BASE = "SKIP_MISSION_";
	
	int _price;
	
	int _currentObjectiveIndex;
	
	public int availableAmount
	{
		get
		{
			return InfiniteRunner.Game.DataManager.instance.GetConsumableAmount(_id);
		}
	}
	
	public int currentObjectiveIndex
	{
		get
		{
			return _currentObjectiveIndex;
		}
	}

	public SkipMission(string idIn, string iconPathIn, string titleLanguageTextIDIn, string descriptionLanguageTextIDIn, int priceIn, int currentObjectiveIndexIn) : base(idIn, iconPathIn, titleLanguageTextIDIn, descriptionLanguageTextIDIn)
	{
		_price = priceIn;
		
		_currentObjectiveIndex = currentObjectiveIndexIn;
	}

	public override int GetPrice()
	{
		return _price;
	}
	
	public override string GetPriceText()
	{
		return _price.ToString();
	}
	
	public virtual string GetSubtitle()
	{
		// The slot is shown counted from 1, so index 0 displays as 1.
		return string.Format(Singleton<LanguageManager>.Instance.GetLanguageText("Skip mission subtitle"), _currentObjectiveIndex + 1);
	}
	
	public override string GetDescription()
	{
		// The objective's own description fills {0} of this entry's description text.
		return string.Format(Singleton<LanguageManager>.Instance.GetLanguageText(_descriptionLanguageTextID), Singleton<MissionsManager>.Instance.currentObjectives[_currentObjectiveIndex].GetDescription(false));
	}
	
	public virtual void Buy()
	{
		InfiniteRunner.Game.DataManager.instance.AdjustTotalCoins(-GetPrice(), true);
		// This step uses the slot directly, so HasMission, MissionIsCompleted and the balance are
		// expected to have been checked before Buy.
		Singleton<MissionsManager>.Instance.currentObjectives[_currentObjectiveIndex].target.ForceCompletion();
		// The analytics label uses the objective's id rather than this entry's _id; an objective
		// id "X" gives "SkipMission_X".
		Singleton<AnalyticsManager>.Instance.LogEvent("Purchase", "GoldShop", "SkipMission_" + Singleton<MissionsManager>.Instance.currentObjectives[_currentObjectiveIndex].id, 1L);
	}
	
	public bool HasMission()
	{
		// Only a null slot is detected here; an index past the end of currentObjectives still
		// throws.
		return Singleton<MissionsManager>.Instance.currentObjectives[_currentObjectiveIndex] != null;
	}
	
	public bool MissionIsCompleted()
	{
		return Singleton<MissionsManager>.Instance.currentObjectives[_currentObjectiveIndex].completed;
	}
}
