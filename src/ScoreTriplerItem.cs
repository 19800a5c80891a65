/*
 * Start-of-run button for the ScoreTripler consumable. It shows the stored count and greys out at
 * zero. On click it activates the run score multiplier, spends one, then slides away at once with
 * raycasts off.
 */
using InfiniteRunner.Game;
public class ScoreTriplerItem : StartGamePowerupItem
{
	protected override void _SetDisplayContent()
	{
		int amount = DataManager.instance.GetConsumableAmount("ScoreTripler");
		_amountText.text = amount.ToString();
		
		if(amount == 0)
		{
			_ShowDisabled();
		}
		else
		{
			_ShowEnabled();
		}
	}

	public void HandleButtonClicked()
	{
		DataManager.instance.ActivateRunScoreMultiplier();
		DataManager.instance.AddToConsumableAmount(-1, "ScoreTripler", false);

		_amountText.text = DataManager.instance.GetConsumableAmount("ScoreTripler").ToString();
		_ToggleInteractable(false);
		_MoveOut(0);
	}
}
