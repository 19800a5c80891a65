// The host's part: the UI prefabs that Unity's Resources folder would hold (shop rows, outfit buttons, contest and score rows, icons).
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	/// <summary>
	/// The rows the views fill their lists with ("UI/Views/..."), each with its game component,
	/// its buttons and the children found by index, and the shop icons ("UI/IconsUI/Shop/...").
	/// Children found by name are made blank by the stand-in.
	/// </summary>
	public static class UIAssets
	{
		static readonly string[] _ICONS =
		{
			"IconShield", "IconHeadstart", "IconScoreTripler", "IconSurpriseCrate", "IconCoinMagnet", "IconScoreDoubler",
			"IconBoost", "IconSkipMission", "IconCoinDoubler", "IconCombinationPack", "IconCoinsPack1", "IconCoinsPack2",
			"IconCoinsPack3", "IconCoinsPack4", "IconCoinsPack5", "IconRevivesPack1", "IconRevivesPack2", "IconRevivesPack3",
		};

		public static void Register()
		{
			ShopRow<ConsumableShopItem>("ConsumableShopItem");
			ShopRow<SkipMissionShopItem>("SkipMissionShopItem");
			ShopRow<GoodsShopItem>("GoodsShopItem");
			ShopRow<CombinationPackShopItem>("CombinationPackShopItem");
			ShopRow<CoinsPackShopItem>("CoinsPackShopItem");
			ShopRow<RevivesPackShopItem>("RevivesPackShopItem");
			EngineHost.RegisterResource("UI/Views/Shop/UpgradableShopItem", () =>
			{
				GameObject row = BuildShopRow<UpgradableShopItem>("UpgradableShopItem");
				// One indicator per upgrade level that can be bought.
				Transform levelsBar = row.transform.Child("LevelsBar");
				for (int i = 0; i < Powerup.MAX_LEVEL; i++)
				{
					levelsBar.Child("Level" + (i + 1)).gameObject.AddComponent<Image>();
				}
				return row;
			});

			EngineHost.RegisterResource("UI/Views/Player/OutfitButton", () =>
			{
				GameObject button = Row("OutfitButton");
				button.AddComponent<Button>();
				button.Add<OutfitButton>();
				return button;
			});
			EngineHost.RegisterResource("UI/Views/Contest/ContestPrizeItem", () =>
			{
				GameObject item = Row("ContestPrizeItem");
				item.Add<ContestPrizeItem>();
				item.transform.Child("SelectButton").gameObject.AddComponent<Button>();
				item.transform.Child("CompletedButton").gameObject.AddComponent<Button>();
				return item;
			});
			EngineHost.RegisterResource("UI/Views/Contest/ContestResultItem", () =>
			{
				GameObject item = Row("ContestResultItem");
				item.AddComponent<Button>();
				item.Add<ContestResultItem>();
				return item;
			});
			EngineHost.RegisterResource("UI/Views/Leaderboards/ScoreItem", () =>
			{
				GameObject item = Row("ScoreItem");
				item.Add<ScoreItem>();
				return item;
			});

			foreach (string icon in _ICONS)
			{
				string name = icon;
				EngineHost.RegisterResource("UI/IconsUI/Shop/" + name, () =>
				{
					GameObject iconObject = Row(name);
					iconObject.AddComponent<Image>();
					return iconObject;
				});
			}
		}

		static void ShopRow<T>(string name) where T : ShopItem
		{
			EngineHost.RegisterResource("UI/Views/Shop/" + name, () => BuildShopRow<T>(name));
		}

		/// <summary>
		/// A shop row: its layout element (ShopItem animates the height), a buy button and the
		/// holder of the item's icon.
		/// </summary>
		static GameObject BuildShopRow<T>(string name) where T : ShopItem
		{
			GameObject row = Row(name);
			row.AddComponent<LayoutElement>();
			row.AddComponent<Button>();
			row.transform.Child("BuyButton").gameObject.AddComponent<Button>();
			row.transform.Child("IconHolder");
			row.Add<T>();
			return row;
		}

		static GameObject Row(string name)
		{
			return new GameObject(name, typeof(RectTransform));
		}
	}
}
