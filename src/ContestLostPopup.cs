/*
 * Consolation popup for a lost contest that opens a surprise crate reward. When the server reports
 * a voucher with positive Weigth, a one-entry "Voucher reward" distribution is added to
 * SurpriseCrateManager with that weight, so a voucher can be drawn along with the other rewards.
 * When the crate icon hides, a reward is picked and its icon and localized amount text are chosen
 * by reward type name and animated. The voucher distribution is then removed again under the same
 * condition.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ContestLostPopup : SurpriseRevealPopup
{
	private Text _messageText;
	private Text _prizeText;
	
	private VoucherItem _voucherItem;
	
	private WeightedDistribution<int> voucherDistribution;
	
	protected override void _InitChildReferences()
	{
		base._InitChildReferences();
		
		_messageText = transform.Find(_CONTENT_PANEL+"/MessageText").GetComponent<Text>();
		_prizeText = transform.Find(_CONTENT_PANEL+"/PrizeText").GetComponent<Text>();
		
		_voucherItem = transform.Find(_CONTENT_PANEL+"/RewardPanel/VoucherItem").GetComponent<VoucherItem>();
		
		// This name matches the "Voucher reward" case in _HandleSurpriseCrateIconHidden.
		voucherDistribution = new WeightedDistribution<int>("Voucher reward");
		voucherDistribution.AddItemWithWeight(1, 1f);
	}
	
	public void SetContestLostPopupContent(ContestItem contestItem)
	{
		_headerText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Contest lost title");
		_messageText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Contest lost message");
		
		_openButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Surprise reveal open").ToUpper();
		_closeButtonText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Surprise reveal close").ToUpper();
		
		_prizeText.text = contestItem.prizeDescription;
		
		if(Singleton<PlayFabServerManager>.Instance.voucher != null && Singleton<PlayFabServerManager>.Instance.voucher.Weigth > 0)
		{
			Singleton<SurpriseCrateManager>.Instance.AddWeightedContestLostReward(voucherDistribution, Singleton<PlayFabServerManager>.Instance.voucher.Weigth);
		}
	}

	protected override void _HandleSurpriseCrateIconHidden()
	{
		_surpriseCrateIcon.SetActive(false);
		// The picked type and amount are read from SurpriseCrateManager right after PickReward.
		Singleton<SurpriseCrateManager>.Instance.PickReward(true);
		int rewardAmount = Singleton<SurpriseCrateManager>.Instance.pickedRewardAmount;
		
		// A type not listed here leaves _currentRewardIcon and the amount text as they were.
		switch(Singleton<SurpriseCrateManager>.Instance.pickerRewardType)
		{
			case("Coins reward"):
				_currentRewardIcon = _coinsIcon;
				// An amount of exactly 1 uses the singular key: 1 gives "1 " plus the "Coin" text,
				// and 3 gives "3 " plus the "Coins" text.
				if(rewardAmount == 1)
				{
					_rewardAmountText.text = rewardAmount + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Coin");
				}
				else
				{
					_rewardAmountText.text = rewardAmount + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Coins");
				}
			break;
			case("Shields reward"):
				_currentRewardIcon = _shieldsIcon;
				if(rewardAmount == 1)
				{
					_rewardAmountText.text = rewardAmount + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Shield");
				}
				else
				{
					_rewardAmountText.text = rewardAmount + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Shields");
				}
			break;
			case("Revives reward"):
				_currentRewardIcon = _revivesIcon;
				if(rewardAmount == 1)
				{
					_rewardAmountText.text = rewardAmount + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Revive");
				}
				else
				{
					_rewardAmountText.text = rewardAmount + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Revives");
				}
			break;
			case("Headstarts reward"):
				_currentRewardIcon = _headstartsIcon;
				if(rewardAmount == 1)
				{
					_rewardAmountText.text = rewardAmount + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Headstart");
				}
				else
				{
					_rewardAmountText.text = rewardAmount + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Headstarts");
				}
			break;
			case("Score triplers reward"):
				_currentRewardIcon = _scoreTriplersIcon;
				if(rewardAmount == 1)
				{
					_rewardAmountText.text = rewardAmount + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Score tripler");
				}
				else
				{
					_rewardAmountText.text = rewardAmount + " " + Singleton<LanguageManager>.Instance.GetLanguageText("Score triplers");
				}
			break;
			case("Voucher reward"):
				// A voucher shows its own item instead of a count, so the amount text is cleared.
				_currentRewardIcon = _voucherItem.gameObject;
				_voucherItem.UpdateContent();
				_rewardAmountText.text = string.Empty;
			break;
		}

		_StartRewardAnimation(_currentRewardIcon, true);
		_StartRewardAnimation(_rewardAmountText.gameObject, false);
		_StartRewardAnimation(_glow, false);

		// This is the same check used in SetContestLostPopupContent, so the voucher distribution
		// is removed after the pick when it was added there.
		if(Singleton<PlayFabServerManager>.Instance.voucher != null && Singleton<PlayFabServerManager>.Instance.voucher.Weigth > 0)
		{
			Singleton<SurpriseCrateManager>.Instance.RemoveWeightedContestLostReward(voucherDistribution);
		}
	}
}
