/*
 * Fills the inherited lookup table with Simplified Chinese display text, each entry keyed by a
 * fixed English identifier. FillDictionary builds a fresh Dictionary<string, string> and then adds
 * every pair in sequence, so this class supplies no entries until that method has run. The default
 * comparer matches keys exactly and case-sensitively. Values carry any punctuation, escaped line
 * breaks and numbered placeholders such as {0} that the text needs. A few keys are built at run
 * time from Unity's SystemLanguage enum names rather than written as literals.
 */
using UnityEngine;

/// <summary>
/// Supplies one language's entries by overriding FillDictionary from Language. It declares no state
/// of its own and writes only to the inherited _languageDictionary.
/// </summary>
public class LanguageChinese : Language {

	/// <summary>
	/// Dictionary.Add throws ArgumentException when its key is already present. A new entry that
	/// repeats any key in this method would therefore stop the fill partway, and every key after it
	/// would be missing. Keys that differ only in spacing, case or a trailing s, such as "Login"
	/// and "Log in" or "Coin" and "Coins", are separate entries and do not collide.
	/// </summary>
	public override void FillDictionary () {

		// Assigning a new dictionary first drops whatever the field held. Calling FillDictionary a
		// second time therefore rebuilds the same table instead of throwing on the first repeated
		// Add.
		_languageDictionary = new System.Collections.Generic.Dictionary<string, string>();

		// Short labels for common buttons and menu items. For each of these keys the value is the
		// complete text, with no placeholders to fill.
		_languageDictionary.Add("Yes" , "是");
		_languageDictionary.Add("No" , "否");
		_languageDictionary.Add("OK" , "确定");
		_languageDictionary.Add("Cancel" , "取消");
		_languageDictionary.Add("Submit" , "提交");
		_languageDictionary.Add("Start" , "开始");
		_languageDictionary.Add("Restart" , "重新开始");
		_languageDictionary.Add("Resume" , "继续");
		_languageDictionary.Add("Play" , "开始游戏");
		_languageDictionary.Add("Main menu" , "主页");
		_languageDictionary.Add("Next" , "下一步");
		_languageDictionary.Add("Buy" , "购买");
		_languageDictionary.Add("Select" , "选择");
		_languageDictionary.Add("Selected" , "已选择");
		_languageDictionary.Add("Challenges" , "挑战");
		_languageDictionary.Add("Missions" , "任务");
		_languageDictionary.Add("Weekly challenge" , "每周挑战");
		_languageDictionary.Add("Player" , "玩家");
		_languageDictionary.Add("Characters" , "人物");
		// This key and the singular "Space Scooter" further down map to the same Latin-script
		// name, so either key yields identical text.
		_languageDictionary.Add("Space Scooters" , "Star Glider");
		_languageDictionary.Add("Shop" , "店铺");
		_languageDictionary.Add("IAP shop" , "商店");
		_languageDictionary.Add("Restore purchases" , "恢复购买");
		_languageDictionary.Add("Leaderboard" , "排行榜");
		_languageDictionary.Add("Friends" , "朋友");
		_languageDictionary.Add("Settings" , "设置");
		
		// Values keep their own full-width punctuation, such as the exclamation mark here. Text
		// taken from an entry already has it, and nothing needs to be added.
		_languageDictionary.Add("Free" , "免费！");
		_languageDictionary.Add("Completed" , "已完成");
		_languageDictionary.Add("Gives you" , "为你提供");
		_languageDictionary.Add("And" , "和");

		_languageDictionary.Add("Score" , "分数");
		_languageDictionary.Add("Base score" , "基本分数");
		_languageDictionary.Add("Coins bonus" , "金币奖金");
		// "Highscore" and "Highscores" return the same value, as do the two remaining-day keys
		// below. A caller that picks the singular or plural key by count gets the same words
		// either way.
		_languageDictionary.Add("Highscore" , "高分");
		_languageDictionary.Add("Highscores" , "高分");
		_languageDictionary.Add("New highscore" , "新高分！");
		_languageDictionary.Add("Results" , "结果");
		_languageDictionary.Add("Tap to play" , "点击开始游戏！");
		_languageDictionary.Add("Tap" , "点击！");
		_languageDictionary.Add("Weekly challenge reward" , "完成奖励");
		// {0} is a numbered placeholder kept literally in the value, and it stays as written
		// unless the entry is formatted with at least one argument. Under string.Format, an
		// argument of 3 turns "{0} 天" into "3 天".
		_languageDictionary.Add("Remaining day" , "{0} 天");
		_languageDictionary.Add("Remaining days" , "{0} 天");
		_languageDictionary.Add("Challenge ends in" , "离挑战结束还有");
		_languageDictionary.Add("New challenge in" , "离新挑战开始还有");

		// Facebook-related labels. The explanation entry is one sentence kept whole, with its
		// full-width comma and full stop inside the value.
		_languageDictionary.Add("Facebook login" , "登录到 Facebook");
		_languageDictionary.Add("Facebook permissions" , "Facebook 权限");
		_languageDictionary.Add("Facebook explanation" , "这款游戏不会在你的 Facebook 页面上发布任何信息，但需要发布权限才能上传高分。");
		_languageDictionary.Add("Invite friends" , "邀请朋友");

		_languageDictionary.Add("Single use" , "一次性");
		_languageDictionary.Add("Upgrades" , "升级");
		// {0} takes the number the player holds, placed after the full-width colon and a space.
		_languageDictionary.Add("Available amount" , "你有： {0}");
		_languageDictionary.Add("Random reward" , "随机奖励");
		_languageDictionary.Add("Skip mission", "跳过任务");
		_languageDictionary.Add("Skip missions" , "跳过任务");
		// The subtitle takes a mission number in {0}. The description wraps {0} in single quotes,
		// so mission text inserted there appears quoted.
		_languageDictionary.Add("Skip mission subtitle" , "任务 {0}");
		_languageDictionary.Add("Skip mission description" , "立即完成 '{0}'");

		_languageDictionary.Add("Space Scooter" , "Star Glider");
		_languageDictionary.Add("Get a real Space Scooter" , "获得真正的太空滑板车");
		_languageDictionary.Add("Open webshop" , "打开网店");
		_languageDictionary.Add("Like us on facebook" , "在 Facebook 上为我们点赞");
		_languageDictionary.Add("Get like us reward" , "获得 {0}");

		_languageDictionary.Add("Language select" , "语言");
		_languageDictionary.Add("Sound effects" , "音效");
		_languageDictionary.Add("Music" , "音乐");
		_languageDictionary.Add("Achievements" , "成就");
		_languageDictionary.Add("Information" , "信息");
		_languageDictionary.Add("Logout" , "注销");
		_languageDictionary.Add("Reset tutorial" , "重置教程");
		_languageDictionary.Add("Notifications" , "通知");
		_languageDictionary.Add("Privacy policy" , "隐私策略");
		_languageDictionary.Add("Privacy policy message" , "单击下面的按钮可找到这款游戏的隐私策略。");
		_languageDictionary.Add("Support" , "支持");
		_languageDictionary.Add("Support message" , "Support message");
		_languageDictionary.Add("Credits" , "开发人员名单");
		_languageDictionary.Add("Credits message" , "这款游戏由 GARLATRO 与 Star Glider 和 Messi 联合开发。");

		_languageDictionary.Add("Play for prizes" , "为赢得奖品而参赛");
		_languageDictionary.Add("Regular play" , "开始游戏");
		_languageDictionary.Add("Contests" , "比赛");
		_languageDictionary.Add("Contest results" , "比赛结果");
		_languageDictionary.Add("Contests message" , "选择你想在比赛中赢得的奖品！");
		_languageDictionary.Add("No contests message" , "目前没有新比赛");
		_languageDictionary.Add("No contest results message" , "你参与的比赛没有新结果");
		// This entry has the same text as "Target score" further down. They are separate keys, so
		// editing one leaves the other unchanged.
		_languageDictionary.Add("Contest target score" , "获得 {0} 分");
		_languageDictionary.Add("Contest time left" , "离结束还有：");
		// Each escaped \n becomes a real line break in the string, and the % after {0} is plain
		// text. An argument of 20 therefore reads "20% 折扣代码：". The value ends with two line
		// breaks.
		_languageDictionary.Add("Contest voucher message" , "Star Glider\n{0}% 折扣代码：\n\n");
		_languageDictionary.Add("Contest rules" , "规则");
		_languageDictionary.Add("Contest information" , "比赛信息");
		_languageDictionary.Add("Contest information message" , "参与特殊比赛可赢得真正的奖品。 选择你想在比赛中赢得的奖品，达到要求的分数，就能赢得获奖机会。");
		_languageDictionary.Add("Contest rules and conditions" , "规则和条件");
		// The sentences in this message are split by pairs of \n. Both this entry and the iOS
		// entry after it end in two line breaks, so if one is appended to the other, a blank line
		// still separates their paragraphs.
		_languageDictionary.Add("Contest rules and conditions message" , "你需要登录并有可用 Internet 连接才能参加比赛。\n\n将从达到所需分数的所有人员中随机选择获奖者。\n\n我们将通过电子邮件与获奖者联系。 如果一周内未收到答复，将选择新的获奖者。\n\n比赛结束后不会立即确定获奖者，可能需要花费几天的时间。\n\n奖品和比赛的频率由 Star Glider 确定。\n\nStar Glider 保留随时更改或结束所有比赛的权利。\n\n");
		_languageDictionary.Add("Contest rules and conditions message IOS" , "Apple 未以赞助商身份或以其他任何方式参与这次比赛。 我们不会以 Apple 产品为奖品。\n\n");
		// The won, lost, success and failure groups each use their own title, message and close
		// keys, even where two keys hold the same text, such as both "比赛结果" titles.
		_languageDictionary.Add("Contest won title" , "比赛结果");
		_languageDictionary.Add("Contest won message" , "恭喜，你赢得了此奖品！ 这次比赛结束后，我们将立刻通过电子邮件联系所有获奖者。");
		_languageDictionary.Add("Contest won close" , "干得好！");
		_languageDictionary.Add("Contest lost title" , "比赛结果");
		_languageDictionary.Add("Contest lost message" , "很遗憾，你未赢得此奖品，但还是赢得了某件东西！");
		_languageDictionary.Add("Contest success title" , "成功！");
		_languageDictionary.Add("Contest success message" , "你已完成这次比赛的目标，现在有机会赢得此奖品了！");
		_languageDictionary.Add("Contest success close" , "干得好！");
		_languageDictionary.Add("Contest failure title" , "真遗憾！");
		_languageDictionary.Add("Contest failure message" , "你未完成这次比赛的目标，请再试一次！");
		_languageDictionary.Add("Contest failure close" , "确定");
		// These four keys share one prefix and hold the title, message, cancel label and confirm
		// label of the same prompt.
		_languageDictionary.Add("Contest completion submit failure title" , "完成未提交");
		_languageDictionary.Add("Contest completion submit failure message" , "抱歉，你完成了这次比赛的目标，但无法提交到服务器。 你想再试一次吗？");
		_languageDictionary.Add("Contest completion submit failure cancel" , "取消");
		_languageDictionary.Add("Contest completion submit failure confirm" , "重试");
		_languageDictionary.Add("Contest login required message" , "为了参赛赢得奖品，你需要登录");

		_languageDictionary.Add("Email required" , "电子邮件地址");
		_languageDictionary.Add("Contest email required message" , "为了参赛赢得奖品，你需要输入电子邮件地址");
		_languageDictionary.Add("Contest login success title" , "登录成功");
		_languageDictionary.Add("Contest login success starting message" , "你将立即参赛来赢得选择的奖品！");
		_languageDictionary.Add("Contest login success already completed message" , "你已参加这次比赛。");

		_languageDictionary.Add("Login" , "登录");
		_languageDictionary.Add("Log in" , "登录");
		_languageDictionary.Add("Log in with Facebook" , "用 Facebook 登录");
		_languageDictionary.Add("Email" , "电子邮件");
		_languageDictionary.Add("Password" , "密码");
		_languageDictionary.Add("Repeat password" , "确认密码");
		_languageDictionary.Add("Register" , "注册");
		_languageDictionary.Add("Username" , "用户名");
		_languageDictionary.Add("Reset password" , "重置密码");
		_languageDictionary.Add("Sex" , "性别");
		_languageDictionary.Add("Age" , "年龄");
		_languageDictionary.Add("I agree text" , "是的，我想收到通知，了解 Messi Star Glider 游戏和比赛赢家的最新动态");
		_languageDictionary.Add("Reset password popup message" , "在下面输入电子邮件地址可重置密码");
		_languageDictionary.Add("Reset password success message" , "重置密码的说明已通过电子邮件发送给你。");
		_languageDictionary.Add("Unknown email title" , "电子邮件地址未知");
		_languageDictionary.Add("Unknown email message" , "你输入的电子邮件地址未知。");
		_languageDictionary.Add("Invalid input" , "输入无效");
		_languageDictionary.Add("Invalid input message" , "你输入的一些信息无效。");

		_languageDictionary.Add("Invalid login title" , "登录无效");
		_languageDictionary.Add("Invalid login message" , "无法使用指定的用户名/电子邮件地址和密码登录。");
		_languageDictionary.Add("Invalid username title" , "用户名无效");
		// The 3-20 and 6-30 character limits quoted in these two messages are only text. Nothing
		// in this method checks them, so the wording has to be edited by hand if the limits
		// change.
		_languageDictionary.Add("Invalid username message" , "你输入的用户名无效。 它应包含 3-20 个字符，不得包括“@”。");
		_languageDictionary.Add("Invalid email title" , "电子邮件地址无效");
		_languageDictionary.Add("Invalid email message" , "你输入的电子邮件地址无效。");
		_languageDictionary.Add("Invalid password title" , "密码无效");
		_languageDictionary.Add("Invalid password message" , "你输入的密码无效。 它应包含 6-30 个字符。");
		_languageDictionary.Add("Passwords do not match message" , "你输入的密码不符。");
		_languageDictionary.Add("Username not available title" , "用户名不可用");
		_languageDictionary.Add("Username not available message" , "你输入的用户名不再可用。");
		_languageDictionary.Add("Email not available title" , "电子邮件不可用");
		_languageDictionary.Add("Email not available message" , "你输入的电子邮件地址不再可用。");
		_languageDictionary.Add("No sex title" , "未指定性别");
		_languageDictionary.Add("No sex message" , "您忘了输入性别");
		_languageDictionary.Add("Invalid age title" , "年龄无效");
		_languageDictionary.Add("Invalid age message" , "您输入的年龄有误");
		_languageDictionary.Add("Revive popup title" , "哎唷！");
		// This value takes three arguments: {0} a count, {1} an item name and {2} the amount the
		// player holds. Under string.Format, supplying fewer than three arguments throws
		// FormatException.
		_languageDictionary.Add("Revive popup message" , "想为 {0} 个 {1} 复活吗？ 你有 {2} 个。");
		_languageDictionary.Add("Surprise reveal popup title" , "惊喜宝箱");
		_languageDictionary.Add("Surprise reveal open" , "打开！");
		_languageDictionary.Add("Surprise reveal close" , "干得好！");
		
		_languageDictionary.Add("Weekly challenge reward popup title" , "挑战完成！");
		_languageDictionary.Add("You collected" , "你收集了");
		_languageDictionary.Add("You earned" , "你赢得了");
		_languageDictionary.Add("Weekly challenge reward close" , "干得好！");

		_languageDictionary.Add("Quit game popup title" , "退出游戏？");
		_languageDictionary.Add("Quit game popup message" , "你确定要退出这个游戏吗？");
		_languageDictionary.Add("End run popup title" , "结束运行？");
		_languageDictionary.Add("End run popup message" , "你确定要结束这个运行吗？ 所有进度都将丢失。");

		// {0} takes a currency or item name in both the title and the message, in the spot where
		// the English key says coins.
		_languageDictionary.Add("Insufficient coins popup title" , "{0} 不足");
		_languageDictionary.Add("Insufficient coins popup message" , "你的 {0} 不足。 想再买一些吗？");
		_languageDictionary.Add("Retry Facebook popup title" , "哎呀！");
		_languageDictionary.Add("Retry Facebook popup message" , "无法检索高分。 重试？");
		_languageDictionary.Add("Facebook login error popup title" , "哎呀！");
		_languageDictionary.Add("Facebook login error message" , "登录 Facebook 出现问题。 请重试。");
		_languageDictionary.Add("Facebook no friends permission popup title" , "需要权限");
		_languageDictionary.Add("Facebook no friends permission popup message" , "为了使用高分，你必须允许朋友权限以便与朋友比较分数。 请重试。");
		_languageDictionary.Add("Facebook no publish permission popup title" , "需要权限");
		_languageDictionary.Add("Facebook no publish permission popup message" , "为了使用高分，你必须允许发布权限才能提交分数。 我们永不会在你的 Facebook 页面上发布信息。 请重试。");
		_languageDictionary.Add("Facebook invite friends success popup title" , "已邀请的朋友");
		_languageDictionary.Add("Facebook invite friends success popup message" , "已成功将邀请发送给选择的朋友。");
		_languageDictionary.Add("Facebook invite friends error popup title" , "哎呀！");
		_languageDictionary.Add("Facebook invite friends error popup message" , "请求出现问题。 请稍后重试。");
		_languageDictionary.Add("Facebook invite friends native title" , "邀请朋友");
		_languageDictionary.Add("Facebook invite friends native message" , "{0} 邀请你玩 Messi Star Glider 游戏。");
		_languageDictionary.Add("Game Center log in popup title" , "未登录");
		_languageDictionary.Add("Game Center log in popup message" , "你未登录到游戏中心。 要登录，请转到“系统设置”>“游戏中心”。");
		
		_languageDictionary.Add("Purchases restored popup title" , "采购已恢复");
		_languageDictionary.Add("Purchases restored popup message" , "所有适用的采购均已恢复。");
		// Keys are matched exactly, so these two must be requested with the spelling "IAP succes"
		// exactly as written here.
		_languageDictionary.Add("IAP succes popup title" , "采购成功");
		_languageDictionary.Add("IAP succes popup message" , "采购成功。 谢谢！");
		_languageDictionary.Add("IAP failure popup title" , "操作不成功");
		_languageDictionary.Add("IAP failure popup message" , "抱歉，商店发生意外问题。");
		
		_languageDictionary.Add("Rate us popup title" , "为此应用评分？");
		_languageDictionary.Add("Rate us popup message" , "感谢你玩这个游戏。 你想为此应用评分吗？");
		_languageDictionary.Add("Not now" , "现在不想");
		_languageDictionary.Add("Never" , "永不");
		
		_languageDictionary.Add("No video available popup title" , "哎呀！");
		_languageDictionary.Add("No video available popup message" , "视频显示出现问题。 请稍后重试。");

		_languageDictionary.Add("Update available popup title" , "新的更新可用");
		// There is one message per store platform under separate keys. Nothing here chooses
		// between them, and both share the same title and close entries.
		_languageDictionary.Add("Update available Android popup message" , "新的更新可用。 立即从 Google Play Store 下载！");
		_languageDictionary.Add("Update available iOS popup message" , "新的更新可用。 立即从 Apple App Store 下载！");
		_languageDictionary.Add("Update available popup close" , "立即下载！");

		_languageDictionary.Add("Facebook login reward popup title" , "登录奖励");
		// {0} takes the number of coins awarded, followed by the measure word 个 and the word for
		// coins.
		_languageDictionary.Add("Facebook login reward popup message" , "感谢你登录 Facebook。 奖励你 {0} 个金币。");
		
		_languageDictionary.Add("Connection error popup title" , "连接失败");
		_languageDictionary.Add("Connection error popup message" , "抱歉，连接服务器似乎发生问题。 请稍后重试。");

		_languageDictionary.Add("Rewards" , "奖励");
		_languageDictionary.Add("Multiplier increase" , "乘数增加");
		_languageDictionary.Add("Progress" , "进度");
		_languageDictionary.Add("Complete other missions" , "完成其他任务");
		// The suffix and restriction entries are fragments. This one starts with a space, and the
		// next one and the two Restriction entries start with a full-width comma, so each reads as
		// a continuation when appended after a Target sentence.
		_languageDictionary.Add("Single run suffix" , " 一次运行中");
		_languageDictionary.Add("Progress suffix" , "，还剩 {0} 个");
		// Every Target entry takes a count in {0}. Those that also hold {1}, such as "Target
		// powerup", expect a second argument naming the item, which sits directly after 个 with no
		// space.
		_languageDictionary.Add("Target complete runs" , "完成 {0} 次运行");
		_languageDictionary.Add("Target coins" , "收集 {0} 个金币");
		_languageDictionary.Add("Target score" , "获得 {0} 分");
		_languageDictionary.Add("Target jump" , "跳跃 {0} 次");
		_languageDictionary.Add("Target duck" , "俯身 {0} 次");
		_languageDictionary.Add("Target powerup" , "拾取 {0} 个{1}");
		_languageDictionary.Add("Target shield" , "使用 {0} 个{1}");
		_languageDictionary.Add("Target revives" , "拾取 {0} 个{1}");
		_languageDictionary.Add("Target use revive" , "复活 {0} 次");
		_languageDictionary.Add("Target use headstarts" , "使用抢先起步 {0} 次");
		_languageDictionary.Add("Target use score triplers" , "使用奖金乘数 {0} 次");
		_languageDictionary.Add("Target buy consumables" , "购买 {0} 个{1}");
		_languageDictionary.Add("Target coins in space" , "在太空中拾取 {0} 个金币");
		_languageDictionary.Add("Target coins with magnet" , "使用金币磁铁拾取 {0} 个金币");
		_languageDictionary.Add("Target visit planets" , "访问所有 {0} 星球");
		_languageDictionary.Add("Target space" , "在太空中旅行 {0} 次");
		// Takes two arguments: {0} the opponent's name and {1} the number of wins, so formatting
		// with "Qorg" and 2 reads "战胜 Qorg 2 次".
		_languageDictionary.Add("Target defeat boss" , "战胜 {0} {1} 次");
		_languageDictionary.Add("Target spend coins" , "花掉 {0} 个金币");
		_languageDictionary.Add("Restriction coins" , "，而未收集金币");
		_languageDictionary.Add("Restriction coins in space" , "，而未在太空中收集金币");
		
		_languageDictionary.Add("Weekly notification title" , "Messi Star Glider 游戏");
		_languageDictionary.Add("Weekly notification body" , "全新的每周挑战赛已经开始");

		// Singular and plural item keys map to identical text. The "description" keys that follow
		// are separate entries and are not derived from the item names.
		_languageDictionary.Add("Coin" , "金币");
		_languageDictionary.Add("Coins" , "金币");
		_languageDictionary.Add("Coins pack description" , "为你提供 {0} 个金币");
		_languageDictionary.Add("Shield" , "防护盾");
		_languageDictionary.Add("Shields" , "防护盾");
		_languageDictionary.Add("Shield description" , "让你碰到障碍物而不会撞坏");
		_languageDictionary.Add("Shield upgradable description" , "增加防护盾持续时间");
		_languageDictionary.Add("Headstart" , "抢先起步");
		_languageDictionary.Add("Headstarts" , "抢先起步");
		_languageDictionary.Add("Headstart description" , "让你以火箭的速度跑完前几米");
		_languageDictionary.Add("Score tripler" , "奖金乘数");
		_languageDictionary.Add("Score triplers" , "奖金乘数");
		// The tripling amount of 3 and the 10 points in the coin-bonus tip below are fixed
		// wording. Nothing here computes them from game values.
		_languageDictionary.Add("Score tripler description" , "在整个运行期间将分数乘数增加 3");
		_languageDictionary.Add("Coin magnet" , "金币磁铁");
		_languageDictionary.Add("Coin magnets" , "金币磁铁");
		_languageDictionary.Add("Coin magnet description" , "增加金币磁铁持续时间");
		_languageDictionary.Add("Score doubler" , "分数倍增器");
		_languageDictionary.Add("Score doublers" , "分数倍增器");
		_languageDictionary.Add("Score doubler description" , "增加分数倍增器持续时间");
		_languageDictionary.Add("Boost" , "火箭助推器");
		_languageDictionary.Add("Boosts" , "火箭助推器");
		_languageDictionary.Add("Boost description" , "增加火箭助推器持续时间");
		_languageDictionary.Add("High jump" , "跳跃助力装置");
		_languageDictionary.Add("High jumps" , "跳跃助力装置");
		_languageDictionary.Add("Revive" , "保健饮料");
		_languageDictionary.Add("Revives" , "保健饮料");
		_languageDictionary.Add("Revives pack description" , "为你提供 {0} 个保健饮料");

		_languageDictionary.Add("Goods" , "专用物品");
		_languageDictionary.Add("Coin doubler" , "金币倍增器");
		_languageDictionary.Add("Coin doubler short description" , "使金币增加一倍");
		_languageDictionary.Add("Coin doubler description" , "你收集的每个金币均已倍增");
		_languageDictionary.Add("Surprise crate" , "惊喜宝箱");
		_languageDictionary.Add("Surprise crates" , "惊喜宝箱");
		_languageDictionary.Add("Surprise crate description" , "给予金币、防护盾、保健饮料、抢先起步或奖金乘数");
		_languageDictionary.Add("Coins pack 1" , "金币包 1");
		_languageDictionary.Add("Coins pack 2" , "金币包 2");
		_languageDictionary.Add("Coins pack 3" , "金币包 3");
		_languageDictionary.Add("Coins pack 4" , "金币包 4");
		_languageDictionary.Add("Coins pack 5" , "金币包 5");
		_languageDictionary.Add("Revives pack 1" , "保健饮料包 1");
		_languageDictionary.Add("Revives pack 2" , "保健饮料包 2");
		_languageDictionary.Add("Revives pack 3" , "保健饮料包 3");
		_languageDictionary.Add("Combination pack starter" , "新手包");
		_languageDictionary.Add("Combination pack starter short description" , "应有尽有");
		// Takes three counts in this order: coins in {0}, shields in {1} and revives in {2}.
		_languageDictionary.Add("Combination pack starter description" , "为你提供 {0} 个金币、{1} 个防护盾和 {2} 份保健饮料");
		_languageDictionary.Add("Outfits" , "装备");
		_languageDictionary.Add("Unlock first" , "先为 {0} 解锁");
		// Character name keys map to Latin-script names. The numbered boss keys resolve to the
		// names that the dialog and "Target defeat boss" text refer to.
		_languageDictionary.Add("Messi" , "Messi");
		_languageDictionary.Add("Boss 1" , "Qorg");
		_languageDictionary.Add("Boss 2" , "Officer Dash");
		_languageDictionary.Add("Boss 3" , "Nova");
		// Outfit keys combine a character key with an outfit label or index. Several outfits under
		// different characters share the same value, such as "太空服".
		_languageDictionary.Add("Messi Outfit Scooter" , "Star Glider 衬衫");
		_languageDictionary.Add("Messi Outfit Messi" , "Messi 衬衫");
		_languageDictionary.Add("Messi Outfit 3" , "体育比赛专用装备");
		_languageDictionary.Add("Messi Outfit 4" , "太空服");
		_languageDictionary.Add("Messi Outfit 5" , "条纹衫");
		_languageDictionary.Add("Boss 1 Outfit 1" , "太空服");
		_languageDictionary.Add("Boss 1 Outfit 2" , "黑暗领主服装");
		_languageDictionary.Add("Boss 1 Outfit 3" , "熊棕色睡衣裤");
		_languageDictionary.Add("Boss 2 Outfit 1" , "太空服");
		_languageDictionary.Add("Boss 2 Outfit 2" , "“华丽”的装备");
		_languageDictionary.Add("Boss 2 Outfit 3" , "黑暗突袭装备");
		_languageDictionary.Add("Boss 3 Outfit 1" , "带翅膀的服装");
		_languageDictionary.Add("Boss 3 Outfit 2" , "黑暗天使服装");
		_languageDictionary.Add("Boss 3 Outfit 3" , "天使服装");
		_languageDictionary.Add("Scooter hero A" , "经典的 Star Glider");
		_languageDictionary.Add("Scooter hero B" , "Messi Star Glider");
		_languageDictionary.Add("Scooter hero C" , "蓝色 Star Glider");
		_languageDictionary.Add("Scooter hero D" , "粉红色 Star Glider");
		_languageDictionary.Add("Powerup duration bonus" , "{0} 持续时间奖金");
		_languageDictionary.Add("No bonus" , "无奖金");
		_languageDictionary.Add("Me" , "我");

		// These keys are taken from SystemLanguage enum names when the method runs, so
		// SystemLanguage.English gives the key "English". A language label must be looked up by
		// the enum's ToString form, such as "ChineseSimplified", not by a free-text name.
		_languageDictionary.Add(SystemLanguage.English.ToString() , "英语");
		_languageDictionary.Add(SystemLanguage.French.ToString() , "法语");
		_languageDictionary.Add(SystemLanguage.German.ToString() , "德语");
		_languageDictionary.Add(SystemLanguage.Spanish.ToString() , "西班牙语");
		_languageDictionary.Add(SystemLanguage.Dutch.ToString() , "荷兰语");
		_languageDictionary.Add(SystemLanguage.Turkish.ToString() , "土耳其");
		_languageDictionary.Add(SystemLanguage.Russian.ToString() , "俄语");
		_languageDictionary.Add(SystemLanguage.ChineseSimplified.ToString() , "中文（简体）");
		_languageDictionary.Add(SystemLanguage.ChineseTraditional.ToString() , "中文（繁体）");
		_languageDictionary.Add(SystemLanguage.Japanese.ToString() , "日文");
		_languageDictionary.Add(SystemLanguage.Indonesian.ToString() , "印度尼西亚");

		_languageDictionary.Add("Tutorial Double Tap" , "双击屏幕可激活防护盾");
		_languageDictionary.Add("Tutorial Completed" , "干得好，你成功了！");
		_languageDictionary.Add("Tutorial Swipe" , "滑动");

		// The prefix ends with a full-width colon and a space, so a tip value placed after it is
		// already separated.
		_languageDictionary.Add("Tip prefix" , "提示： ");
		_languageDictionary.Add("Tip hurry down" , "在半空中向下滑动可疾速下来");
		_languageDictionary.Add("Tip cancel boost" , "通过向下滑动中断火箭加速器飞行");
		_languageDictionary.Add("Tip shield" , "双击可激活防护盾");
		_languageDictionary.Add("Tip upgrades" , "购买升级可帮助你达到更高的分数");
		_languageDictionary.Add("Tip score doubler" , "分数倍增器可临时将你目前的分数乘数增加一倍");
		_languageDictionary.Add("Tip coins bonus" , "你收集的每个金币都将为你增加 10 分的奖励");
		_languageDictionary.Add("Tip finish missions" , "完成任务可增加分数乘数");
		_languageDictionary.Add("Tip finish missions 2" , "完成任务可赢得惊喜宝箱");
		_languageDictionary.Add("Tap to continue" , "点击可继续");

		// Dialog keys share a scene prefix and end in a sequence number. Because each key must be
		// unique, a new line in a scene needs a number not already used under that prefix, or Add
		// throws.
		_languageDictionary.Add("Dialog tutorial start 1" , "欢迎光临我们的星球，Qorg。 在你之前，很多地球人到过这里。");
		_languageDictionary.Add("Dialog tutorial start 2" , "那是为什么？");
		_languageDictionary.Add("Dialog tutorial start 3" , "我们... “邀请”... 真正的英雄来参加竞赛。 你是真英雄，对吧？");
		_languageDictionary.Add("Dialog tutorial start 4" , "我叫 Messi。 我是著名的足球运动员。");
		_languageDictionary.Add("Dialog tutorial start 5" , "我想，这够近了。 你知道怎样乘坐 Star Glider 吗？");
		_languageDictionary.Add("Dialog tutorial start 6" , "当然！");
		_languageDictionary.Add("Dialog tutorial start 7" , "那么，让我看看你有多棒。");
		_languageDictionary.Add("Dialog tutorial start 8" , "星际 STAR GLIDER 挑战赛需要你的加入！");

		_languageDictionary.Add("Dialog tutorial end 1" , "不错！ 你已学完了教程，现在请准备参加真正的比赛。");
		_languageDictionary.Add("Dialog tutorial end 2" , "我一出生就准备好了。");

		_languageDictionary.Add("Dialog boss 1 battle 1" , "不错！ 你没有让我失望，Messi 先生。但我们才刚刚开始。");
		_languageDictionary.Add("Dialog boss 1 battle 2" , "谢谢！ 我从不躲避艰巨的挑战。");
		_languageDictionary.Add("Dialog boss 1 battle 3" , "是的，但你能躲避我的导弹吗？ 如果不能，请双击屏幕使用防护盾。");
		_languageDictionary.Add("Dialog boss 1 battle 4" , "你最好快一点，否则可能会发现下一个星球的大门已关闭。");
		_languageDictionary.Add("Dialog boss 1 battle 5" , "我们走吧！");
		_languageDictionary.Add("Dialog boss 1 defeat 1" , "这一轮你赢了，后会有期！");

		_languageDictionary.Add("Dialog boss 2 encounter 1" , "这么说，Qorg 追上了另一个长相奇怪的地球人。");
		_languageDictionary.Add("Dialog boss 2 encounter 2" , "我们来看看你能否比之前那些人做得更好。 我不会让你好过！");
		_languageDictionary.Add("Dialog boss 2 encounter 3" , "愿最佳者胜出。");
		_languageDictionary.Add("Dialog boss 2 encounter 4" , "是，不管怎样... 废话少说，开始比赛！");
		_languageDictionary.Add("Dialog boss 2 encounter 5" , "是，先生！");
		
		// The boss 2 battle lines use the same numbering scheme as the encounter lines but under
		// their own prefix, so the numbers restart at 1 without colliding.
		_languageDictionary.Add("Dialog boss 2 battle 1" , "好了好了。我听说你可以用 Star Glider 表演一些很酷的特技，这简直太棒了！");
		_languageDictionary.Add("Dialog boss 2 battle 2" , "我喜欢 Star Glider，我也知道如何操纵！");
		_languageDictionary.Add("Dialog boss 2 battle 3" , "现在，我们来看看你如何操纵我的导弹。");
		_languageDictionary.Add("Dialog boss 2 battle 4" , "哦不，又来了！");
		
		_languageDictionary.Add("Dialog boss 3 encounter 1" , "你可能认为自己可以击败我，就因为我是女孩，对吧？");
		_languageDictionary.Add("Dialog boss 3 encounter 2" , "不，我对女运动员怀有最深的敬意。");
		_languageDictionary.Add("Dialog boss 3 encounter 3" , "我想你也尊重公平竞争？ 无聊！");
		_languageDictionary.Add("Dialog boss 3 encounter 4" , "我们来比赛吧。 女士优先！");
		_languageDictionary.Add("Dialog boss 3 encounter 5" , "哦... 太可爱了...");
		
		// Boss 3 battle keys run from 1 to 10. Because ordinal matching makes "Dialog boss 3
		// battle 1" and "Dialog boss 3 battle 10" distinct keys, both are stored.
		_languageDictionary.Add("Dialog boss 3 battle 1" , "目标一旦确立，就没有什么能够让你停不，是吗？ 但到此为止。 我不会被打败！");
		_languageDictionary.Add("Dialog boss 3 battle 2" , "我们会留意的。 来吧；我还有一个足球比赛要踢！");
		_languageDictionary.Add("Dialog boss 3 battle 3" , "哎呀... 没有人告诉你吗？ 我们从不停止比赛，我们的比赛永无止境！");
		_languageDictionary.Add("Dialog boss 3 battle 4" , "呃... 不。没有人告诉我。那么，我怎样才能回家？");
		_languageDictionary.Add("Dialog boss 3 battle 5" , "我知道一个可以将你克隆的地方。 那样，你可以待在这里，我们将克隆人送回地球。");
		_languageDictionary.Add("Dialog boss 3 battle 6" , "我们一直在这里克隆自己！");
		_languageDictionary.Add("Dialog boss 3 battle 7" , "坚决不行！ 这个宇宙只能有一个 Messi 存在！");
		_languageDictionary.Add("Dialog boss 3 battle 8" , "是，好吧，放松。 你随时都可以回家。");
		_languageDictionary.Add("Dialog boss 3 battle 9" , "只是认为再多参加一些比赛会更好，你知道...");
		_languageDictionary.Add("Dialog boss 3 battle 10" , "我认为，眼下我可以逗留。 因此，让我们完成这场比赛吧，然后再说！");
		_languageDictionary.Add("Dialog boss 3 defeat 1" , "做得不错，你确实是一个真正的英雄！");
		_languageDictionary.Add("Dialog boss 3 defeat 2" , "但还有更多的挑战去探索，更多的高分去战胜...");
		
		// This is the final entry. Once it is added, the method returns with every pair above in
		// the table.
		_languageDictionary.Add("Contest waiting for result" , "等待结果");
		
	}
	
}
