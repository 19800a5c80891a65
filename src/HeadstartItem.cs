/*
 * Start-of-run button for the Headstart consumable. It shows the stored count and greys out at
 * zero. On click it spends one, starts the player's head-start sequence, then slides away at once
 * with raycasts off.
 */
using InfiniteRunner.Game;
using InfiniteRunner.Player;
public class HeadstartItem : StartGamePowerupItem
{
	protected override void _SetDisplayContent()
	{
		int amount = DataManager.instance.GetConsumableAmount("Headstart");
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
		DataManager.instance.AddToConsumableAmount(-1, "Headstart", false);

		PlayerController.instance.StartHeadStartSequence();

		_amountText.text = DataManager.instance.GetConsumableAmount("Headstart").ToString();
		_ToggleInteractable(false);
		_MoveOut(0);
	}
}
