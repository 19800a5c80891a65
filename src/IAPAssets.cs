/*
 * Declares the in-app store catalogue for the Soomla store library: three virtual currencies, nine
 * currency packs bought through the platform market, one lifetime good, and the contents of the
 * combination pack. Each pack links to its currency through currencyItemId and uses its product ID
 * both as its item ID and as its market product ID. The IStoreAssets methods hand these static
 * objects to the library as arrays, and GetVersion derives an asset version from the application
 * version. CombinationPackValues holds a bundle of coins, revives and shields and pays it out
 * through DataManager.
 */
using UnityEngine;
using Soomla.Store;

public class IAPAssets : IStoreAssets {
    #region Currency items IDs
    /// <summary>
    /// These IDs tie each pack to the currency it fills; a pack's currencyItemId must equal one of
    /// them to refer to a declared currency.
    /// </summary>
    public const string COMBINATION_PACK_CURRENCY_ITEM_ID = "combination_pack";
    public const string COIN_CURRENCY_ITEM_ID = "coin";
    public const string REVIVE_CURRENCY_ITEM_ID = "revive";
    #endregion

    #region Product IDs
    /// <summary>
    /// Each product ID is also passed to PurchaseWithMarket as the market product ID, so it must
    /// match the product registered on the store platform.
    /// </summary>
    public const string COMBINATION_PACK_STARTER_PRODUCT_ID = "combination_pack_starter";
    public const string COIN_PACK_1_PRODUCT_ID = "coin_pack_1";
    public const string COIN_PACK_2_PRODUCT_ID = "coin_pack_2";
    public const string COIN_PACK_3_PRODUCT_ID = "coin_pack_3";
    public const string COIN_PACK_4_PRODUCT_ID = "coin_pack_4";
    public const string COIN_PACK_5_PRODUCT_ID = "coin_pack_5";
    public const string REVIVE_PACK_1_PRODUCT_ID = "revive_pack_1";
    public const string REVIVE_PACK_2_PRODUCT_ID = "revive_pack_2";
    public const string REVIVE_PACK_3_PRODUCT_ID = "revive_pack_3";
    /// <summary>
    /// The coin doubler's ID serves both as the lifetime good's item ID and as its market product
    /// ID.
    /// </summary>
    public const string COIN_DOUBLER_PRODUCT_ID = "coin_doubler";
    #endregion

    /// <summary>
    /// Holds one bundle of 7500 coins, 15 revives and 20 shields, which RewardPack pays out.
    /// </summary>
    public static CombinationPackValues[] COMBINATION_PACK_VALUES = new CombinationPackValues[] {
        new CombinationPackValues(coins: 7500, revives: 15, shields: 20)
    };

    #region Currencies
    /// <summary>
    /// Name and description are display metadata; the itemId is the key that packs refer to.
    /// </summary>
    public static VirtualCurrency COMBINATION_PACK_CURRENCY = new VirtualCurrency(name: "Combination pack", 
                                                                                  description: "Combination of things", 
                                                                                  itemId: COMBINATION_PACK_CURRENCY_ITEM_ID);

    public static VirtualCurrency COIN_CURRENCY = new VirtualCurrency(name: "Coin", 
                                                                      description: "Used to buy stuff", 
                                                                      itemId: COIN_CURRENCY_ITEM_ID);

    /// <summary>
    /// Shown as Health Drink, but keyed by the revive ID that the revive packs fill.
    /// </summary>
    public static VirtualCurrency REVIVE_CURRENCY = new VirtualCurrency(name: "Health Drink", 
                                                                       description: "Gives you an extra chance", 
                                                                       itemId: REVIVE_CURRENCY_ITEM_ID);
    #endregion

    #region Currency Packs
    public static VirtualCurrencyPack COMBINATION_PACK_STARTER = new VirtualCurrencyPack(name: "Combination pack starter", 
                                                                                      description: "Combination pack starter short description", 
                                                                                      itemId: COMBINATION_PACK_STARTER_PRODUCT_ID,
                                                                                      numOfItems: 0, 
                                                                                      currencyItemId: COMBINATION_PACK_CURRENCY_ITEM_ID, 
                                                                                      purchaseType: new PurchaseWithMarket(COMBINATION_PACK_STARTER_PRODUCT_ID, 0.0));

    /// <summary>
    /// Coin packs range from 5000 coins for 1.50 to 1000000 for 5.50, so larger packs give more per
    /// unit of price, about 3333 against 181818. The double passed to PurchaseWithMarket is the
    /// price declared here; the shop rows ask their pack for a market price separately.
    /// </summary>
    public static VirtualCurrencyPack COIN_PACK_1 = new VirtualCurrencyPack(name: "Coins pack 1", 
                                                                    description: "Coins pack description", 
                                                                    itemId: COIN_PACK_1_PRODUCT_ID,
                                                                    numOfItems: 5000,
                                                                    currencyItemId: COIN_CURRENCY_ITEM_ID,
                                                                    purchaseType: new PurchaseWithMarket(COIN_PACK_1_PRODUCT_ID, 1.50));

    public static VirtualCurrencyPack COIN_PACK_2 = new VirtualCurrencyPack(name: "Coins pack 2",
                                                                            description: "Coins pack description",
                                                                            itemId: COIN_PACK_2_PRODUCT_ID,
                                                                            numOfItems: 30000,
                                                                            currencyItemId: COIN_CURRENCY_ITEM_ID,
                                                                            purchaseType: new PurchaseWithMarket(COIN_PACK_2_PRODUCT_ID, 2.50));

    public static VirtualCurrencyPack COIN_PACK_3 = new VirtualCurrencyPack(name: "Coins pack 3",
                                                                            description: "Coins pack description",
                                                                            itemId: COIN_PACK_3_PRODUCT_ID,
                                                                            numOfItems: 100000,
                                                                            currencyItemId: COIN_CURRENCY_ITEM_ID,
                                                                            purchaseType: new PurchaseWithMarket(COIN_PACK_3_PRODUCT_ID, 3.50));

    public static VirtualCurrencyPack COIN_PACK_4 = new VirtualCurrencyPack(name: "Coins pack 4",
                                                                        description: "Coins pack description",
                                                                        itemId: COIN_PACK_4_PRODUCT_ID,
                                                                        numOfItems: 300000,
                                                                        currencyItemId: COIN_CURRENCY_ITEM_ID,
                                                                        purchaseType: new PurchaseWithMarket(COIN_PACK_4_PRODUCT_ID, 4.50));

    public static VirtualCurrencyPack COIN_PACK_5 = new VirtualCurrencyPack(name: "Coins pack 5",
                                                                            description: "Coins pack description",
                                                                            itemId: COIN_PACK_5_PRODUCT_ID,
                                                                            numOfItems: 1000000,
                                                                            currencyItemId: COIN_CURRENCY_ITEM_ID,
                                                                            purchaseType: new PurchaseWithMarket(COIN_PACK_5_PRODUCT_ID, 5.50));

    /// <summary>
    /// Revive packs give 10, 50 and 300 revives for 1.50, 2.50 and 3.50, which is about 6.7, 20 and
    /// 86 revives per unit of price.
    /// </summary>
    public static VirtualCurrencyPack REVIVE_PACK_1 = new VirtualCurrencyPack(name: "Revives pack 1",
                                                                            description: "Revives pack description",
                                                                            itemId: REVIVE_PACK_1_PRODUCT_ID,
                                                                            numOfItems: 10,
                                                                            currencyItemId: REVIVE_CURRENCY_ITEM_ID,
                                                                            purchaseType: new PurchaseWithMarket(REVIVE_PACK_1_PRODUCT_ID, 1.50));

    public static VirtualCurrencyPack REVIVE_PACK_2 = new VirtualCurrencyPack(name: "Revives pack 2",
                                                                            description: "Revives pack description",
                                                                            itemId: REVIVE_PACK_2_PRODUCT_ID,
                                                                            numOfItems: 50,
                                                                            currencyItemId: REVIVE_CURRENCY_ITEM_ID,
                                                                            purchaseType: new PurchaseWithMarket(REVIVE_PACK_2_PRODUCT_ID, 2.50));
    
    public static VirtualCurrencyPack REVIVE_PACK_3 = new VirtualCurrencyPack(name: "Revives pack 3",
                                                                            description: "Revives pack description",
                                                                            itemId: REVIVE_PACK_3_PRODUCT_ID,
                                                                            numOfItems: 300,
                                                                            currencyItemId: REVIVE_CURRENCY_ITEM_ID,
                                                                            purchaseType: new PurchaseWithMarket(REVIVE_PACK_3_PRODUCT_ID, 3.50));
    #endregion

    #region Goods
    /// <summary>
    /// LifetimeVG is the library's type for a good that is bought once and then kept, which matches
    /// GoodsShopItem disabling its buy button after a purchase.
    /// </summary>
    public static VirtualGood COIN_DOUBLER = new LifetimeVG(name: "Coin doubler", 
                                                         description: "Coin doubler description", 
                                                         itemId: COIN_DOUBLER_PRODUCT_ID, 
                                                         purchaseType: new PurchaseWithMarket(COIN_DOUBLER_PRODUCT_ID, 5.0));
    #endregion

    #region IStore Implemetation
    /// <summary>
    /// Strips the dots from the application version and right-pads with zeros to at least three
    /// digits: 1.2.3 becomes 123, 1.2 becomes 120, 1.10.2 becomes 1102. int.Parse throws if the
    /// version holds any non-digit, such as a suffix. The store library reads this number as the
    /// assets version.
    /// </summary>
    public int GetVersion() {
        return int.Parse(Application.version.Replace(".", string.Empty).PadRight(3, '0'));
    }

    /// <summary>
    /// Each call returns a new array holding the same static instances.
    /// </summary>
    public VirtualCurrency[] GetCurrencies() {
        return new VirtualCurrency[] { 
            COMBINATION_PACK_CURRENCY, 
            COIN_CURRENCY, 
            REVIVE_CURRENCY 
        };
    }

    /// <summary>
    /// Only the coin doubler is a good; coin and revive purchases go through the currency packs.
    /// </summary>
    public VirtualGood[] GetGoods() {
        return new VirtualGood[] { 
            COIN_DOUBLER 
        };
    }

    public VirtualCurrencyPack[] GetCurrencyPacks() {
        // Every pack listed here refers to one of the three currencies returned by GetCurrencies.
        return new VirtualCurrencyPack[] { 
            COMBINATION_PACK_STARTER, 
            COIN_PACK_1,
            COIN_PACK_2,
            COIN_PACK_3,
            COIN_PACK_4,
            COIN_PACK_5,
            REVIVE_PACK_1,
            REVIVE_PACK_2,
            REVIVE_PACK_3
        };
    }

    public VirtualCategory[] GetCategories() {
        return new VirtualCategory[] { 
            // no categories defined
        };
    }
    #endregion
}

/// <summary>
/// Immutable bundle: the setters are private and only the constructor assigns them, with each
/// amount defaulting to 0.
/// </summary>
public class CombinationPackValues {
    public CombinationPackValues(int coins = 0, int revives = 0, int shields = 0) {
        this.coins = coins;
        this.revives = revives;
        this.shields = shields;
    }

    public int coins { get; private set; }
    public int revives { get; private set; }
    public int shields { get; private set; }

    /// <summary>
    /// Pays out the bundle: coins go to AdjustTotalCoins with true, revives go to AdjustTotalCoins
    /// with false, and shields are added to the Shield consumable's amount. Each call adds the full
    /// amounts again.
    /// </summary>
    public void RewardPack() {
        InfiniteRunner.Game.DataManager.instance.AdjustTotalCoins(coins, true);
        InfiniteRunner.Game.DataManager.instance.AdjustTotalCoins(revives, false);
        InfiniteRunner.Game.DataManager.instance.AddToConsumableAmount(shields, "Shield", false);
    }
}
