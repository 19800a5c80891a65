/*
 * Builds the table of interface and dialog text for one display language, mapping fixed English
 * keys to the strings shown to the player. The class derives from Language and supplies its
 * entries by overriding FillDictionary, which creates a fresh dictionary in the inherited
 * _languageDictionary field and adds every pair in one pass. Many values are composite format
 * strings with numbered placeholders such as {0}, {1} and {2}, so whatever formats them must pass
 * enough arguments. UnityEngine is imported for its SystemLanguage enum, whose member names become
 * the keys for the language-name entries near the end.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Adds no fields of its own; all of its state is the inherited dictionary that FillDictionary
/// assigns.
/// </summary>
public class LanguageChineseTrad : Language
{
	/// <summary>
	/// The constructor adds no entries, so this class puts text into the table only when
	/// FillDictionary is called on the instance.
	/// </summary>
	public LanguageChineseTrad()
	{

	}

	/// <summary>
	/// Calling this method again replaces the whole table rather than adding to it, because the
	/// field gets a new dictionary before any Add runs. Within a single call, Dictionary.Add throws
	/// ArgumentException on a repeated key. Every key below must therefore be distinct, and a
	/// duplicated line stops the fill at that point. The field then keeps only the entries added
	/// before the failure.
	/// </summary>
	public override void FillDictionary()
	{
		// The previous dictionary is dropped from this field here, so nothing from an earlier fill
		// survives into the new table.
		_languageDictionary = new Dictionary<string, string>();
		// Keys are exact English phrases compared by the default string comparer, which is ordinal
		// and case-sensitive. A lookup with different spelling, spacing or letter case finds
		// nothing, and "Log in" and "Login" further down are two separate entries.
		_languageDictionary.Add("Yes", "是");
		_languageDictionary.Add("No", "否");
		_languageDictionary.Add("OK", "確定");
		_languageDictionary.Add("Cancel", "取消");
		_languageDictionary.Add("Submit", "送出");
		_languageDictionary.Add("Start", "開始");
		_languageDictionary.Add("Restart", "重新開始");
		_languageDictionary.Add("Resume", "繼續");
		_languageDictionary.Add("Play", "開始遊戲");
		_languageDictionary.Add("Main menu", "主頁");
		_languageDictionary.Add("Next", "下一步");
		_languageDictionary.Add("Buy", "購買");
		_languageDictionary.Add("Select", "選擇");
		_languageDictionary.Add("Selected", "已選擇");
		_languageDictionary.Add("Challenges", "挑戰");
		_languageDictionary.Add("Missions", "任務");
		_languageDictionary.Add("Weekly challenge", "每週挑戰");
		_languageDictionary.Add("Player", "玩家");
		_languageDictionary.Add("Characters", "人物");
		// A value may equal its key text. The entry still has to be present so that a lookup for
		// this key succeeds.
		_languageDictionary.Add("Space Scooters", "Space Scooters");
		_languageDictionary.Add("Shop", "商店");
		_languageDictionary.Add("IAP shop", "Store");
		_languageDictionary.Add("Restore purchases", "恢復購買");
		_languageDictionary.Add("Leaderboard", "排行榜");
		_languageDictionary.Add("Friends", "好友");
		_languageDictionary.Add("Settings", "設定");
		_languageDictionary.Add("Free", "免費！");
		_languageDictionary.Add("Completed", "已完成");
		_languageDictionary.Add("Gives you", "送上");
		_languageDictionary.Add("And", "和");
		_languageDictionary.Add("Score", "分數");
		_languageDictionary.Add("Base score", "基本分數");
		_languageDictionary.Add("Coins bonus", "金幣獎勵");
		_languageDictionary.Add("Highscore", "高分");
		// Singular and plural keys are separate entries even when they hold the same text. Code
		// that picks the key by count therefore finds a value for either form.
		_languageDictionary.Add("Highscores", "高分");
		_languageDictionary.Add("New highscore", "新高分！");
		_languageDictionary.Add("Results", "結果");
		_languageDictionary.Add("Tap to play", "按此開始遊戲！");
		_languageDictionary.Add("Tap", "請按！");
		_languageDictionary.Add("Weekly challenge reward", "挑戰完成獎勵");
		// Both the singular and plural keys hold the same one-placeholder pattern. Formatting
		// either with 3 through string.Format yields "3天", so the choice of key changes nothing in
		// this language.
		_languageDictionary.Add("Remaining day", "{0}天");
		_languageDictionary.Add("Remaining days", "{0}天");
		_languageDictionary.Add("Challenge ends in", "距挑戰結束還有");
		_languageDictionary.Add("New challenge in", "距新挑戰還有");
		_languageDictionary.Add("Facebook login", "登入Facebook");
		_languageDictionary.Add("Facebook permissions", "Facebook權限");
		_languageDictionary.Add("Facebook explanation", "本遊戲不會在你的Facebook頁面張貼訊息，但需張貼權限以上傳你的高分。");
		_languageDictionary.Add("Invite friends", "邀請朋友");
		_languageDictionary.Add("Single use", "單次使用");
		_languageDictionary.Add("Upgrades", "升級");
		// One placeholder; formatting with 5 gives "你有：5". With no argument at all, string.Format
		// throws FormatException because {0} has nothing to match.
		_languageDictionary.Add("Available amount", "你有：{0}");
		_languageDictionary.Add("Random reward", "隨機獎勵");
		_languageDictionary.Add("Skip mission", "略過任務");
		_languageDictionary.Add("Skip missions", "略過任務");
		_languageDictionary.Add("Skip mission subtitle", "任務{0}");
		// The single quotes around {0} are literal characters that string.Format copies unchanged.
		// Formatting with a mission name wraps that name in quotes.
		_languageDictionary.Add("Skip mission description", "立刻完成'{0}'");
		_languageDictionary.Add("Space Scooter", "Space Scooter");
		_languageDictionary.Add("Get a real Space Scooter", "取得真正的Space Scooter");
		_languageDictionary.Add("Open webshop", "開啟網路商店");
		_languageDictionary.Add("Like us on facebook", "到Facebook為我們按讚");
		_languageDictionary.Add("Get like us reward", "取得{0}");
		_languageDictionary.Add("Language select", "語言");
		_languageDictionary.Add("Sound effects", "音效");
		_languageDictionary.Add("Music", "音樂");
		_languageDictionary.Add("Achievements", "成就");
		_languageDictionary.Add("Information", "資訊");
		_languageDictionary.Add("Logout", "登出");
		_languageDictionary.Add("Reset tutorial", "重置教學");
		_languageDictionary.Add("Notifications", "通知");
		_languageDictionary.Add("Privacy policy", "隱私政策");
		_languageDictionary.Add("Privacy policy message", "按下下方按鈕即可了解本遊戲的隱私政策。");
		_languageDictionary.Add("Support", "協助");
		_languageDictionary.Add("Support message", "Support message");
		_languageDictionary.Add("Credits", "製作群");
		_languageDictionary.Add("Credits message", "本遊戲由GARLATRO、Space Scooter及Messi共同開發。");
		_languageDictionary.Add("Play for prizes", "有獎遊戲");
		_languageDictionary.Add("Regular play", "一般遊戲");
		_languageDictionary.Add("Contests", "競賽");
		_languageDictionary.Add("Contest results", "競賽結果");
		_languageDictionary.Add("Contests message", "選擇你想爭取的獎品！");
		_languageDictionary.Add("No contests message", "目前沒有新的競賽");
		_languageDictionary.Add("No contest results message", "你參與的競賽目前沒有新的結果");
		_languageDictionary.Add("Contest target score", "取得{0}分");
		_languageDictionary.Add("Contest time left", "剩下：");
		_languageDictionary.Add("Contest waiting for result", "等待結果中");
		// The '%' right after {0} is literal text. Formatting with 20 therefore puts "20%" ahead
		// of the following phrase. The value ends in two newlines, so anything appended to it
		// starts after a blank line.
		_languageDictionary.Add("Contest voucher message", "Space Scooter\n{0}% 折扣碼：\n\n");

		_languageDictionary.Add("Contest rules", "規則");
		_languageDictionary.Add("Contest information", "競賽訊息");
		_languageDictionary.Add("Contest information message", "參與特殊競賽，就可贏得真正的大獎。選擇你想爭取的獎品，達到要求的分數，你就有機會抱獎回家。");
		
		_languageDictionary.Add("Contest rules and conditions",  "規則與條件");
		// Paragraphs inside this value are separated by "\n\n", which text rendering shows as
		// blank lines. The value also ends with two newlines, as does the next entry, so placing
		// one after the other keeps a blank line between them.
		_languageDictionary.Add("Contest rules and conditions message",  "你必須登入且擁有正常網路連線以參賽。\n\n贏家會從所有達到要求分數者當中隨機選出。\n\n我們將以電子郵件聯絡贏家，若在一週內未獲回應，將選出新贏家遞補。\n\n贏家不會在競賽結束後直接選定，這可能需要數日時間。\n\n獎品和競賽頻率將由Space Scooter決定。\n\nSpace Scooter保留隨時更改或結束所有競賽的權利。\n\n");
		// The platform-specific rules text is its own key. Nothing in this method chooses between
		// it and the general rules entry above.
		_languageDictionary.Add("Contest rules and conditions message IOS",  "Apple未以贊助商身份或以其他方式參與本競賽。Apple產品亦不會作為獎品。\n\n");

		_languageDictionary.Add("Contest won title", "競賽結果");
		_languageDictionary.Add("Contest won message", "恭喜你贏得這個獎品！競賽結束後，我們將立刻以電子郵件聯繫所有贏家。");
		// Several popups use separate close-button keys that hold the same text. Each must still
		// be added under its own key, because lookups match on the whole key.
		_languageDictionary.Add("Contest won close",  "讚！");
		
		_languageDictionary.Add("Contest lost title",  "競賽結果");
		_languageDictionary.Add("Contest lost message",  "抱歉，你沒有贏得這個獎品，但你沒有空手而歸！");
		
		_languageDictionary.Add("Contest success title", "成功了！");
		_languageDictionary.Add("Contest success message", "你達成了這場競賽的目標，因此有機會贏得這個獎品！");
		_languageDictionary.Add("Contest success close",  "讚！");
		
		_languageDictionary.Add("Contest failure title", "真可惜！");
		_languageDictionary.Add("Contest failure message", "你沒有達成這場競賽的目標，歡迎你再試一次！");
		_languageDictionary.Add("Contest failure close", "確定");
		
		_languageDictionary.Add("Contest completion submit failure title", "完賽結果未送出");
		_languageDictionary.Add("Contest completion submit failure message", "抱歉，你達成的競賽目標無法傳送至伺服器。你想再試一次嗎？");
		_languageDictionary.Add("Contest completion submit failure cancel", "取消");
		// Cancel and confirm labels for this popup are separate keys from the general "Cancel"
		// entry at the top. Changing one does not change the other.
		_languageDictionary.Add("Contest completion submit failure confirm", "重試");
		
		_languageDictionary.Add("Contest login required message", "若要爭取獎品，你必須登入");
		_languageDictionary.Add("Email required", "電子郵件地址");
		_languageDictionary.Add("Contest email required message", "若要爭取獎品，你必須輸入你的電子郵件地址");
		_languageDictionary.Add("Contest login success title", "登入成功");
		_languageDictionary.Add("Contest login success starting message", "你將為你所選的獎品出賽！");
		_languageDictionary.Add("Contest login success already completed message", "你已經參與了這場競賽。");
		
		_languageDictionary.Add("Login", "登入");
		// "Login" and "Log in" differ only by a space and map to the same text. Both are needed
		// because the comparer treats them as different keys.
		_languageDictionary.Add("Log in", "登入");
		_languageDictionary.Add("Log in with Facebook", "登入Facebook");
		_languageDictionary.Add("Email", "電子郵件");
		_languageDictionary.Add("Password", "密碼");
		_languageDictionary.Add("Repeat password", "確認密碼");
		_languageDictionary.Add("Register", "註冊");
		_languageDictionary.Add("Username", "帳號");
		_languageDictionary.Add("Reset password", "重設密碼");
		_languageDictionary.Add("Sex", "性別");
		_languageDictionary.Add("Age", "年齡");
		_languageDictionary.Add("I agree text", "是，我想收到關於Messi Space Scooter Game的進展與競賽贏家的通知");
		
		_languageDictionary.Add("Reset password popup message", "在下方輸入你的電子郵件地址以重設密碼");
		_languageDictionary.Add("Reset password success message", "重設密碼的說明已透過電子郵件寄送給你。");
		
		_languageDictionary.Add("Unknown email title", "未知的電子郵件地址");
		_languageDictionary.Add("Unknown email message", "你輸入的是未知的電子郵件地址。");
		
		_languageDictionary.Add("Invalid input", "無效的輸入");
		_languageDictionary.Add("Invalid input message", "你輸入的部分文字無效。");
		_languageDictionary.Add("Invalid login title", "無效的登入");
		_languageDictionary.Add("Invalid login message", "無法用指定的帳號／電子郵件地址及密碼登入。");
		_languageDictionary.Add("Invalid username title", "無效的帳號");
		// The length limits and the excluded character quoted in these messages are only text.
		// Nothing in this file checks them.
		_languageDictionary.Add("Invalid username message", "你輸入的帳號無效。它應該含有3至20個字符，且不包含「@」。");
		_languageDictionary.Add("Invalid email title", "無效的電子郵件地址");
		_languageDictionary.Add("Invalid email message", "你輸入的是未知的電子郵件地址。");
		_languageDictionary.Add("Invalid password title", "無效的密碼");
		_languageDictionary.Add("Invalid password message", "你輸入的是無效的密碼。它應該含有6至30個字符。");
		_languageDictionary.Add("Passwords do not match message", "你輸入的密碼不符。");
		_languageDictionary.Add("Username not available title", "帳號無法使用");
		_languageDictionary.Add("Username not available message", "你輸入的帳號已無法使用。");
		_languageDictionary.Add("Email not available title", "電子郵件無法使用");
		_languageDictionary.Add("Email not available message", "你輸入的電子郵件已無法使用。");
		_languageDictionary.Add("No sex title", "未提供性別");
		_languageDictionary.Add("No sex message", "你忘了輸入性別");
		_languageDictionary.Add("Invalid age title", "無效的年齡");
		_languageDictionary.Add("Invalid age message", "你輸入的年齡不正確");
		
		_languageDictionary.Add("Revive popup title", "好痛！");
		// Three placeholders: string.Format needs at least three arguments here. Supplying only
		// two throws FormatException because {2} has no matching argument.
		_languageDictionary.Add("Revive popup message", "想用{0}個{1}復活嗎？你有{2}個。");
		
		_languageDictionary.Add("Surprise reveal popup title", "驚喜箱");
		_languageDictionary.Add("Surprise reveal open", "開啟！");
		_languageDictionary.Add("Surprise reveal close", "讚！");
		
		_languageDictionary.Add("Weekly challenge reward popup title", "挑戰完成！");
		_languageDictionary.Add("You collected", "你收集了");
		_languageDictionary.Add("You earned", "你贏得了");
		_languageDictionary.Add("Weekly challenge reward close", "讚！");
		
		_languageDictionary.Add("Quit game popup title", "退出遊戲？");
		_languageDictionary.Add("Quit game popup message", "你確定要退出本遊戲？");
		_languageDictionary.Add("End run popup title", "結束回合？");
		_languageDictionary.Add("End run popup message", "你確定要結束本回合？所有進度將會消失。");
		
		// The item name in the title and message is a placeholder rather than fixed text. The same
		// pair of entries therefore serves whatever name is passed as argument 0.
		_languageDictionary.Add("Insufficient coins popup title", "{0}不足");
		_languageDictionary.Add("Insufficient coins popup message", "你的{0}不足，要購買一些嗎？");
		
		_languageDictionary.Add("Retry Facebook popup title", "糟糕！");
		_languageDictionary.Add("Retry Facebook popup message", "無法查看排行榜。再試一次？");
		
		_languageDictionary.Add("Facebook login error popup title", "糟糕！");
		_languageDictionary.Add("Facebook login error message", "登入Facebook時發生錯誤。請再試一次。");
		_languageDictionary.Add("Facebook no friends permission popup title", "需要權限");
		_languageDictionary.Add("Facebook no friends permission popup message", "若要使用排行榜，你必須容許朋友權限，以比較你和朋友的分數。請再試一次。");
		_languageDictionary.Add("Facebook no publish permission popup title", "需要權限");
		_languageDictionary.Add("Facebook no publish permission popup message", "若要使用排行榜，你必須容許張貼權限以送出你的分數。我們不會在你的Facebook頁面上張貼訊息。請再試一次。");
		
		_languageDictionary.Add("Facebook invite friends success popup title", "已邀請的朋友");
		_languageDictionary.Add("Facebook invite friends success popup message", "邀請已發送給你選取的朋友。");
		_languageDictionary.Add("Facebook invite friends error popup title", "糟糕！");
		_languageDictionary.Add("Facebook invite friends error popup message", "你的請求發生問題。請稍後再試。");
		_languageDictionary.Add("Facebook invite friends native title", "邀請朋友");
		// The placeholder sits at the very start of the sentence, so the formatted argument comes
		// first in the output.
		_languageDictionary.Add("Facebook invite friends native message", "{0}邀請你玩Messi Space Scooter Game。");
		
		_languageDictionary.Add("Game Center log in popup title", "尚未登入");
		_languageDictionary.Add("Game Center log in popup message", "你尚未登入遊戲中心。若要登入，請至系統設定->遊戲中心。");
		
		_languageDictionary.Add("Purchases restored popup title", "購買物品已回復");
		_languageDictionary.Add("Purchases restored popup message", "所有適用的購買物品已回復。");
		
		_languageDictionary.Add("IAP succes popup title", "購買成功");
		_languageDictionary.Add("IAP succes popup message", "購買成功，謝謝你！");
		_languageDictionary.Add("IAP failure popup title", "操作失敗");
		_languageDictionary.Add("IAP failure popup message", "抱歉，商店突然發生問題。");
		
		
		_languageDictionary.Add("Rate us popup title", "為我們評分？");
		_languageDictionary.Add("Rate us popup message", "感謝你玩本遊戲。想為我們評分嗎？");
		_languageDictionary.Add("Not now", "現在不要");
		_languageDictionary.Add("Never", "永遠不要");
		
		_languageDictionary.Add("No video available popup title", "糟糕！");
		_languageDictionary.Add("No video available popup message", "播放本影片時發生問題。請稍後再試。");
		
		_languageDictionary.Add("Update available popup title", "有更新可用");
		_languageDictionary.Add("Update available Android popup message", "有新的更新可用。立刻到Google Play Store下載！");
		_languageDictionary.Add("Update available iOS popup message", "有新的更新可用。立刻到Apple App Store下載！");
		_languageDictionary.Add("Update available popup close", "立刻下載！");
		
		_languageDictionary.Add("Facebook login reward popup title", "登入獎勵");
		// One placeholder for the amount; formatting with 50 puts "50" between the fixed phrases.
		_languageDictionary.Add("Facebook login reward popup message", "感謝你登入Facebook。你已經獲得{0}個金幣。");
		
		_languageDictionary.Add("Connection error popup title", "連線失敗");
		_languageDictionary.Add("Connection error popup message", "抱歉，與伺服器的連線似乎有問題。請稍後再試。");
		
		_languageDictionary.Add("Rewards", "獎勵");
		_languageDictionary.Add("Multiplier increase", "加倍器增加");
		_languageDictionary.Add("Progress", "進度");
		_languageDictionary.Add("Complete other missions", "完成其他任務");
		_languageDictionary.Add("Single run suffix", "在一回合中");
		// "Progress suffix" and the two "Restriction" values begin with a full-width comma. They
		// are written to follow another phrase rather than to stand alone.
		_languageDictionary.Add("Progress suffix", "，還剩{0}個");
		// Most mission target strings take a single {0}. The ones that also contain {1} need a
		// second argument, namely "Target powerup", "Target shield", "Target revives", "Target buy
		// consumables" and "Target defeat boss". Formatting those with one argument throws
		// FormatException.
		_languageDictionary.Add("Target complete runs", "完成{0}回合");
		_languageDictionary.Add("Target coins", "收集{0}個金幣");
		_languageDictionary.Add("Target score", "得到{0}分");
		_languageDictionary.Add("Target jump", "跳躍{0}次");
		_languageDictionary.Add("Target duck", "下閃{0}次");
		_languageDictionary.Add("Target powerup", "撿起{0}個{1}");
		_languageDictionary.Add("Target shield", "使用{0}個{1}");
		_languageDictionary.Add("Target revives", "撿起{0}個{1}");
		_languageDictionary.Add("Target use revive", "復活{0}次");
		_languageDictionary.Add("Target use headstarts", "使用搶先起步{0}次");
		_languageDictionary.Add("Target use score triplers", "使用獎勵加倍器{0}次");
		_languageDictionary.Add("Target buy consumables", "購買{0}個{1}");
		_languageDictionary.Add("Target coins in space", "在太空中撿起{0}個金幣");
		_languageDictionary.Add("Target coins with magnet", "用金幣磁鐵撿起{0}個金幣");
		_languageDictionary.Add("Target visit planets", "造訪所有的{0}星球");
		_languageDictionary.Add("Target space", "穿越太空{0}趟");
		// Here {0} and {1} sit side by side with no separator. The two formatted arguments run
		// together in the output, so any spacing must come from the arguments themselves.
		_languageDictionary.Add("Target defeat boss", "打敗{0}{1}次");
		_languageDictionary.Add("Target spend coins", "花費{0}個金幣");
		_languageDictionary.Add("Restriction coins", "，而不收集金幣");
		_languageDictionary.Add("Restriction coins in space", "，而不在太空中收集金幣");
		
		_languageDictionary.Add("Weekly notification title", "Messi Space Scooter Game");
		_languageDictionary.Add("Weekly notification body", "新的每週挑戰已經開始");
		
		_languageDictionary.Add("Coin", "金幣");
		_languageDictionary.Add("Coins", "金幣");
		// Pack descriptions take one placeholder for the quantity. Formatting with 1000 yields
		// "提供你1000個金幣".
		_languageDictionary.Add("Coins pack description", "提供你{0}個金幣");
		_languageDictionary.Add("Shield", "防護罩");
		_languageDictionary.Add("Shields", "防護罩");
		_languageDictionary.Add("Shield description", "讓你碰到障礙物也不會撞毀");
		_languageDictionary.Add("Shield upgradable description", "延長防護罩時間");
		_languageDictionary.Add("Headstart", "搶先起步");
		_languageDictionary.Add("Headstarts", "搶先起步");
		_languageDictionary.Add("Headstart description", "讓你以火箭速度通過前幾公尺");
		_languageDictionary.Add("Score tripler", "獎勵加倍器");
		_languageDictionary.Add("Score triplers", "獎勵加倍器");
		// Item entries come in name, plural name and description groups. Not every item has all
		// three, so a lookup built from an item key plus " description" can miss: "High jump" has
		// no description entry.
		_languageDictionary.Add("Score tripler description", "在整回合中將分數加倍器增加3");
		_languageDictionary.Add("Coin magnet", "金幣磁鐵");
		_languageDictionary.Add("Coin magnets", "金幣磁鐵");
		_languageDictionary.Add("Coin magnet description", "延長金幣磁鐵時間");
		_languageDictionary.Add("Score doubler", "分數雙倍");
		_languageDictionary.Add("Score doublers", "分數雙倍");
		_languageDictionary.Add("Score doubler description", "延長分數雙倍時間");
		_languageDictionary.Add("Boost", "火箭推進器");
		_languageDictionary.Add("Boosts", "火箭推進器");
		_languageDictionary.Add("Boost description", "延長火箭推進器時間");
		_languageDictionary.Add("High jump", "強力跳躍");
		_languageDictionary.Add("High jumps", "強力跳躍");
		_languageDictionary.Add("Revive", "保健飲料");
		_languageDictionary.Add("Revives", "保健飲料");
		_languageDictionary.Add("Revives pack description", "提供你{0}罐保健飲料");
		_languageDictionary.Add("Goods", "特殊道具");
		_languageDictionary.Add("Coin doubler", "金幣雙倍");
		_languageDictionary.Add("Coin doubler short description", "將金幣加倍");
		_languageDictionary.Add("Coin doubler description", "你收集的每個金幣都會加一倍");
		_languageDictionary.Add("Surprise crate", "驚喜箱");
		_languageDictionary.Add("Surprise crates", "驚喜箱");
		_languageDictionary.Add("Surprise crate description", "提供金幣、防護罩、保健飲料、搶先起步或獎勵加倍器");
		// Numbered pack keys are independent strings. The digit is part of the key and is not
		// parsed, so adding a sixth pack means adding a new key.
		_languageDictionary.Add("Coins pack 1", "金幣包1");
		_languageDictionary.Add("Coins pack 2", "金幣包2");
		_languageDictionary.Add("Coins pack 3", "金幣包3");
		_languageDictionary.Add("Coins pack 4", "金幣包4");
		_languageDictionary.Add("Coins pack 5", "金幣包5");
		_languageDictionary.Add("Revives pack 1", "保健飲料包1");
		_languageDictionary.Add("Revives pack 2", "保健飲料包2");
		_languageDictionary.Add("Revives pack 3", "保健飲料包3");
		_languageDictionary.Add("Combination pack starter", "新手包");
		_languageDictionary.Add("Combination pack starter short description", "什麼都來一點");
		// Three placeholders in a fixed order. Passing 100, 2 and 3 yields
		// "提供你100個金幣、2個防護罩和3罐保健飲料", and swapping arguments swaps the numbers in the text.
		_languageDictionary.Add("Combination pack starter description", "提供你{0}個金幣、{1}個防護罩和{2}罐保健飲料");
		
		_languageDictionary.Add("Outfits", "服裝");
		// One placeholder for the item that has to be unlocked before this one.
		_languageDictionary.Add("Unlock first", "先解鎖{0}");
		_languageDictionary.Add("Messi", "Messi");
		// Outfit keys below repeat the "Boss N" prefix as plain text. Each is an independent key,
		// so renaming a prefix here leaves the outfit keys unchanged unless they are renamed too.
		_languageDictionary.Add("Boss 1", "Qorg");
		_languageDictionary.Add("Boss 2", "Officer Dash");
		_languageDictionary.Add("Boss 3", "Nova");
		_languageDictionary.Add("Messi Outfit Scooter", "Space Scooter上衣");
		_languageDictionary.Add("Messi Outfit Messi", "Messi上衣");
		_languageDictionary.Add("Messi Outfit 3", "專業運動裝");
		_languageDictionary.Add("Messi Outfit 4", "太空裝");
		_languageDictionary.Add("Messi Outfit 5", "條紋衫");
		_languageDictionary.Add("Boss 1 Outfit 1", "太空裝");
		_languageDictionary.Add("Boss 1 Outfit 2", "黑暗霸主裝");
		_languageDictionary.Add("Boss 1 Outfit 3", "熊熊睡衣");
		_languageDictionary.Add("Boss 2 Outfit 1", "太空裝");
		_languageDictionary.Add("Boss 2 Outfit 2", "「帥勁」裝");
		_languageDictionary.Add("Boss 2 Outfit 3", "黑暗極速裝");
		_languageDictionary.Add("Boss 3 Outfit 1", "飛翼裝");
		_languageDictionary.Add("Boss 3 Outfit 2", "黑天使裝");
		_languageDictionary.Add("Boss 3 Outfit 3", "天使裝");
		_languageDictionary.Add("Scooter hero A", "經典Space Scooter");
		_languageDictionary.Add("Scooter hero B", "Messi Space Scooter");
		_languageDictionary.Add("Scooter hero C", "湛藍Space Scooter");
		_languageDictionary.Add("Scooter hero D", "粉色Space Scooter");
		
		// The placeholder takes a name, so one entry covers the duration bonus of any power-up
		// passed in.
		_languageDictionary.Add("Powerup duration bonus", "{0}延時獎勵");
		_languageDictionary.Add("No bonus", "沒有獎勵");
		_languageDictionary.Add("Me", "我");
		
		// These keys are SystemLanguage enum member names produced by ToString; for example,
		// SystemLanguage.ChineseSimplified gives the key "ChineseSimplified". Lookups must use
		// that same enum-name form. None of these names equals an earlier string key, so these
		// Adds cannot collide with the entries above.
		_languageDictionary.Add(SystemLanguage.English.ToString(), "英文");
		_languageDictionary.Add(SystemLanguage.French.ToString(), "法文");
		_languageDictionary.Add(SystemLanguage.German.ToString(), "德文");
		_languageDictionary.Add(SystemLanguage.Spanish.ToString(), "西班牙文");
		_languageDictionary.Add(SystemLanguage.Dutch.ToString(), "荷蘭文");
		_languageDictionary.Add(SystemLanguage.Turkish.ToString(), "Turkish");
		_languageDictionary.Add(SystemLanguage.Russian.ToString(), "Russian");
		_languageDictionary.Add(SystemLanguage.ChineseSimplified.ToString(), "中文（簡體）");
		// This is the name the table gives to its own language, as shown in the language selector.
		_languageDictionary.Add(SystemLanguage.ChineseTraditional.ToString(), "中文（繁體）");
		_languageDictionary.Add(SystemLanguage.Japanese.ToString(), "日文");
		_languageDictionary.Add(SystemLanguage.Indonesian.ToString(), "Indonesian");
		
		// The trailing English glosses on these tutorial and tip lines are source comments only.
		// They are not stored in the table.
		_languageDictionary.Add("Tutorial Double Tap", "雙擊螢幕以啟動防護罩"); // Double tap to activate shield
		_languageDictionary.Add("Tutorial Completed", "很好，你完成了！"); // Great, you completed it!
		_languageDictionary.Add("Tutorial Swipe", "滑動"); // Swipe

		_languageDictionary.Add("Tip prefix", "提示："); // Tip:
		_languageDictionary.Add("Tip hurry down", "在半空中向下滑以加速下移"); // Swipe down in mid-air to hurry down
		_languageDictionary.Add("Tip cancel boost", "向下滑動可中止火箭推進器"); // Swipe down to cancel boost
		_languageDictionary.Add("Tip shield", "雙擊以啟動防護罩"); // Double tap to shield
		_languageDictionary.Add("Tip upgrades", "購買升級有助你達到更高分"); // Buy in-game upgrades to get higher
		_languageDictionary.Add("Tip score doubler", "雙倍分數會暫時讓你目前的分數加倍器增加一倍"); // Score double temporarily doubles your multiplier
		_languageDictionary.Add("Tip coins bonus", "你收集的每個金幣會帶來10分的分數獎勵"); // Each coin you collect grants you 10 points
		_languageDictionary.Add("Tip finish missions", "完成任務以增加你的分數加倍器"); // Finish missions to increase your multiplier
		_languageDictionary.Add("Tip finish missions 2", "完成任務以獲得驚喜箱"); // Finish missions to earn surprise crates
		
		// A general prompt key, separate from the "Tap to play" and "Tap" entries near the top.
		_languageDictionary.Add("Tap to continue", "按此繼續");
		
		// Dialog text is stored one line per numbered key. The number is part of the key string,
		// so inserting a line in the middle means adding a key, and renumbering existing keys
		// changes which text each number returns.
		_languageDictionary.Add("Dialog tutorial start 1", "歡迎來到我們的Qorg星球。在你之前已有很多地球人來訪。");
		_languageDictionary.Add("Dialog tutorial start 2", "為什麼？");
		_languageDictionary.Add("Dialog tutorial start 3", "我們…「邀請」…真正的英雄加入我們的競賽。你是真正的英雄吧？");
		_languageDictionary.Add("Dialog tutorial start 4", "我是Messi，知名的足球員。");
		_languageDictionary.Add("Dialog tutorial start 5", "這樣應該也算。你知道怎麼騎乘Space Scooter嗎？");
		_languageDictionary.Add("Dialog tutorial start 6", "當然了！");
		_languageDictionary.Add("Dialog tutorial start 7", "那就讓我看看你的本事。");
		_languageDictionary.Add("Dialog tutorial start 8", "我們需要你參加「星際SPACE SCOOTER挑戰賽」！");
		
		// The end-of-tutorial group has two lines. A caller that reads these keys in order gets
		// nothing for a third number.
		_languageDictionary.Add("Dialog tutorial end 1", "很好！你完成教學了，準備參加真正的競賽吧。");
		_languageDictionary.Add("Dialog tutorial end 2", "我生來就有十足準備。");
		
		// Not every boss has every dialog group here. Boss 1 has battle and defeat lines, boss 2
		// has encounter and battle lines, and boss 3 has encounter, battle and defeat lines.
		_languageDictionary.Add("Dialog boss 1 battle 1", "很好！你沒有讓我失望，Messi先生。但我們才剛開始呢。");
		_languageDictionary.Add("Dialog boss 1 battle 2", "謝了！我從不閃躲艱巨的挑戰。");
		_languageDictionary.Add("Dialog boss 1 battle 3", "但你能躲過我的飛彈嗎？要是躲不過，雙擊螢幕可以使用防護罩。");
		_languageDictionary.Add("Dialog boss 1 battle 4", "你最好快一點，否則通往下一個星球的傳送門可能會關閉。");
		_languageDictionary.Add("Dialog boss 1 battle 5", "出發吧！");
		_languageDictionary.Add("Dialog boss 1 defeat 1", "你贏了這回合，但我們會再見的！");
		
		// Encounter lines for this boss run from 1 to 5 with no gaps.
		_languageDictionary.Add("Dialog boss 2 encounter 1", "看來Qorg找了另一個長相怪異的地球人。");
		_languageDictionary.Add("Dialog boss 2 encounter 2", "我們就來看看你的表現能否超越前人。我不會放水的！");
		_languageDictionary.Add("Dialog boss 2 encounter 3", "強者自會勝出。");
		_languageDictionary.Add("Dialog boss 2 encounter 4", "隨便你…別耍嘴皮，來比賽吧！");
		_languageDictionary.Add("Dialog boss 2 encounter 5", "是，長官！");
		
		_languageDictionary.Add("Dialog boss 2 battle 1", "真沒想到。我聽說你在Space Scooter上能使出酷炫特技，但這真是太棒了！");
		_languageDictionary.Add("Dialog boss 2 battle 2", "我愛我的Space Scooter，也知道怎麼駕馭它！");
		_languageDictionary.Add("Dialog boss 2 battle 3", "現在就來看看你怎麼應付我的飛彈。");
		_languageDictionary.Add("Dialog boss 2 battle 4", "糟糕，又來了！");
		
		_languageDictionary.Add("Dialog boss 3 encounter 1", "你大概以為你能打敗我，因為我是女生，對不對？");
		_languageDictionary.Add("Dialog boss 3 encounter 2", "不，我對女性運動員有最高的敬意。");
		_languageDictionary.Add("Dialog boss 3 encounter 3", "我猜你也尊重公平比賽？無聊！");
		_languageDictionary.Add("Dialog boss 3 encounter 4", "來比賽吧。女士優先！");
		_languageDictionary.Add("Dialog boss 3 encounter 5", "喔…真有風度…");
		
		// Battle lines for this boss run from 1 to 10. "Dialog boss 3 battle 10" is a distinct key
		// from "Dialog boss 3 battle 1" because matching is on the whole string, not a prefix.
		_languageDictionary.Add("Dialog boss 3 battle 1", "你一旦訂定目標，就不會停下來吧？但到此為止了。我不會被打敗的！");
		_languageDictionary.Add("Dialog boss 3 battle 2", "我們走著瞧。來吧，我還有一場足球賽要踢呢！");
		_languageDictionary.Add("Dialog boss 3 battle 3", "哎呀…沒人告訴你嗎？我們從不停止比賽，我們的比賽是無止盡的！");  
		_languageDictionary.Add("Dialog boss 3 battle 4", "呃…沒有人跟我說過。那我要怎麼回家？");  
		_languageDictionary.Add("Dialog boss 3 battle 5", "我知道一個可以複製你的地方。這樣你就能留在這裡，我們會將你的複製人送回地球。");
		_languageDictionary.Add("Dialog boss 3 battle 6", "這裡的人時時都在複製自己！");
		_languageDictionary.Add("Dialog boss 3 battle 7", "不行！這個宇宙只能有一個Messi！");
		_languageDictionary.Add("Dialog boss 3 battle 8", "好啦好啦，放心。你隨時都可以回家。");
		_languageDictionary.Add("Dialog boss 3 battle 9", "我只是覺得再多賽幾場也不錯，你知道的…");
		_languageDictionary.Add("Dialog boss 3 battle 10", "我想我還能再待一會兒。那我們就完成這場比賽吧！");
		// The defeat lines for this boss are numbered 1 and 2.
		_languageDictionary.Add("Dialog boss 3 defeat 1", "很好，你確實是真正的英雄！");
		// This is the last Add of the fill. The method returns nothing, and the finished table is
		// reached only through the inherited field.
		_languageDictionary.Add("Dialog boss 3 defeat 2", "不過這裡還有更多挑戰要探索，還有高分要超越…");
	}
}
