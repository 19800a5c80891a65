/*
 * Builds the Japanese text table for the game's interface. FillDictionary swaps the inherited
 * _languageDictionary for a new Dictionary and adds one entry per English lookup key, each mapped
 * to the Japanese text shown to the player. The keys run in blocks: common buttons and screens,
 * login and contest messages, popups, mission targets, shop items and outfits, language names,
 * tips, and finally tutorial and boss dialogue. Some values hold {0}, {1} or {2} markers in .NET
 * composite-format syntax, which are filled in when the text is shown. The class keeps no other
 * state, and the entries exist only after FillDictionary has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Subclass of Language that overrides only FillDictionary. It defines no lookup or language
/// switching of its own, so reading the table goes through members it inherits.
/// </summary>
public class LanguageJapanese : Language
{
	/// <summary>
	/// Does nothing itself. Creating an instance therefore does not fill the table; the entries
	/// appear only when FillDictionary runs.
	/// </summary>
	public LanguageJapanese ()
	{
	}

	
	/// <summary>
	/// Fills the table in a single pass of Dictionary.Add calls. Add throws ArgumentException when
	/// a key is already present, so each key may appear only once in this method. Adding a line
	/// with a key that is already used makes the whole fill fail at that point, and the entries
	/// after it are never added.
	/// </summary>
	public override void FillDictionary()
	{
		// A new instance is assigned on every call rather than clearing the old one. Calling
		// FillDictionary a second time therefore starts from empty and does not hit duplicate keys
		// from the first pass. The default comparer is ordinal and case-sensitive, so "Login" and
		// "Log in", or "Skip mission" and "Skip missions", are separate keys.
		_languageDictionary = new Dictionary<string, string>();
		
		
		// common
		
		_languageDictionary.Add("Yes", "はい");
		// Keys are English phrases and values are Japanese. Many values are short, and several
		// keys share the same value, which Dictionary allows; only keys must be unique.
		_languageDictionary.Add("No", "いいえ");
		// The value can equal the key. The entry must still be present, because a key that is
		// missing from a Dictionary indexer raises KeyNotFoundException instead of falling back to
		// the key text.
		_languageDictionary.Add("OK", "OK");
		_languageDictionary.Add("Cancel", "キャンセル");
		_languageDictionary.Add("Submit", "送信");
		_languageDictionary.Add("Start", "開始");
		_languageDictionary.Add("Restart", "リスタート");
		_languageDictionary.Add("Resume", "再開");
		_languageDictionary.Add("Play", "プレイ");
		_languageDictionary.Add("Main menu", "ホーム");
		_languageDictionary.Add("Next", "次");
		_languageDictionary.Add("Buy", "購入");
		_languageDictionary.Add("Select", "選択");
		_languageDictionary.Add("Selected", "選択済み");
		_languageDictionary.Add("Challenges", "チャレンジ");
		_languageDictionary.Add("Missions", "ミッション");
		_languageDictionary.Add("Weekly challenge", "ウィークリーチャレンジ");
		_languageDictionary.Add("Player", "プレイヤー");
		_languageDictionary.Add("Characters", "キャラクター");
		_languageDictionary.Add("Space Scooters", "スペーススクーター");
		_languageDictionary.Add("Shop", "ショップ");
		_languageDictionary.Add("IAP shop", "ストア");
		_languageDictionary.Add("Restore purchases", "購入の復元");
		_languageDictionary.Add("Leaderboard", "リーダーボード");
		_languageDictionary.Add("Friends", "友達");
		_languageDictionary.Add("Settings", "設定");
		_languageDictionary.Add("Free", "無料！");
		_languageDictionary.Add("Completed", "クリア済み");
		_languageDictionary.Add("Gives you", "報酬");
		_languageDictionary.Add("And", "＆");
		_languageDictionary.Add("Score", "スコア");
		_languageDictionary.Add("Base score", "ベーススコア");
		_languageDictionary.Add("Coins bonus", "コインボーナス");
		_languageDictionary.Add("Highscore", "ハイスコア");
		// "Highscore" and "Highscores" map to the same text. Japanese does not mark the plural
		// here, but both keys stay so that callers asking for either form get a value.
		_languageDictionary.Add("Highscores", "ハイスコア");
		_languageDictionary.Add("New highscore", "ハイスコアの新記録！");
		_languageDictionary.Add("Results", "結果");
		_languageDictionary.Add("Tap to play", "タップしてプレイ！");
		_languageDictionary.Add("Tap", "タップしよう！");
		_languageDictionary.Add("Weekly challenge reward", "クリア報酬");
		// Both the singular and plural keys give the same text with one {0} for the number of
		// days. For example, formatting with 3 puts "3" in place of {0}. A composite-format call
		// given no argument for {0} throws FormatException.
		_languageDictionary.Add("Remaining day", "{0}日");
		_languageDictionary.Add("Remaining days", "{0}日");
		_languageDictionary.Add("Challenge ends in", "チャレンジ終了まであと");
		_languageDictionary.Add("New challenge in", "次のチャレンジまであと");
		_languageDictionary.Add("Facebook login", "Facebookにログイン");
		_languageDictionary.Add("Facebook permissions", "Facebookのアクセス許可");
		_languageDictionary.Add("Facebook explanation", "このゲームがあなたのFacebookページ上で投稿することは決してありませんが、ハイスコアをアップロードするために公開のアクセス許可が必要です。");
		_languageDictionary.Add("Invite friends", "友達を招待");
		_languageDictionary.Add("Single use", "一度だけ");
		_languageDictionary.Add("Upgrades", "アップグレード");
		// The {0} here is the count the player owns; the full-width colon before it is part of the
		// stored text.
		_languageDictionary.Add("Available amount", "所有：{0}");
		_languageDictionary.Add("Random reward", "ランダム報酬");
		_languageDictionary.Add("Skip mission", "ミッションをスキップ");
		_languageDictionary.Add("Skip missions", "ミッションをスキップ");
		_languageDictionary.Add("Skip mission subtitle", "ミッション{0}");
		// The {0} sits inside quote marks that are part of the value, so the formatted name
		// appears quoted in the displayed sentence.
		_languageDictionary.Add("Skip mission description", "即時に '{0}' を完了");
		_languageDictionary.Add("Space Scooter", "スペーススクーター");
		_languageDictionary.Add("Get a real Space Scooter", "本物のSpace Scooterを手に入れよう");
		_languageDictionary.Add("Open webshop", "ウェブショップを開く");
		_languageDictionary.Add("Like us on facebook", "Facebookで「いいね！」を付けよう");
		_languageDictionary.Add("Get like us reward", "{0}をゲット");
		_languageDictionary.Add("Language select", "言語");
		_languageDictionary.Add("Sound effects", "音響効果");
		_languageDictionary.Add("Music", "音楽");
		_languageDictionary.Add("Achievements", "アチーブメント");
		_languageDictionary.Add("Information", "情報");
		_languageDictionary.Add("Logout", "ログアウト");
		_languageDictionary.Add("Reset tutorial", "チュートリアルのリセット");
		_languageDictionary.Add("Notifications", "通知");
		_languageDictionary.Add("Privacy policy", "プライバシーポリシー");
		_languageDictionary.Add("Privacy policy message", "このゲームのプライバシーポリシーは下のボタンをクリックすると表示されます。");
		_languageDictionary.Add("Support", "サポート");
		_languageDictionary.Add("Support message", "Support message");
		_languageDictionary.Add("Credits", "クレジット");
		_languageDictionary.Add("Credits message", "このゲームは、Space ScooterとMessiと共ににGARLATROによって開発されました。");
		_languageDictionary.Add("Play for prizes", "プレイして賞品をゲット");
		_languageDictionary.Add("Regular play", "プレイ");
		_languageDictionary.Add("Contests", "コンテスト");
		_languageDictionary.Add("Contest results", "コンテスト結果");
		_languageDictionary.Add("Contests message", "プレイで獲得したい賞品を選択しよう！");
		_languageDictionary.Add("No contests message", "現在新しいコンテストはありません");
		_languageDictionary.Add("No contest results message", "参加したコンテストの新しい結果はありません");
		_languageDictionary.Add("Contest target score", "{0}スコアポイント");
		_languageDictionary.Add("Contest time left", "終了まで：");
		// The {0} is followed by a percent sign, so the argument should be the bare number; for
		// example, 20 gives "20%". The value ends with two line breaks, so any text appended after
		// it starts two lines further down.
		_languageDictionary.Add("Contest voucher message", "Space Scooter\n{0}%割引コード：\n\n");
		_languageDictionary.Add("Contest rules", "ルール");
		_languageDictionary.Add("Contest information", "コンテスト情報");
		_languageDictionary.Add("Contest information message", "スペシャルコンテストに参加して本物の賞品を獲得しよう。プレイで獲得したい賞品を選択し、必要なスコアを獲得すればその賞品が手に入るチャンスがあります。");
		_languageDictionary.Add("Contest rules and conditions", "ルール＆条件");
		// A multi-paragraph message with \n\n between paragraphs and at the end. The iOS-specific
		// notice on the next key also ends in \n\n, so if the two are joined, the paragraph
		// spacing stays even.
		_languageDictionary.Add("Contest rules and conditions message", "インターネットに接続されており、ログインしてから参加する必要があります。\n\n受賞者は、必要なスコアに到達しているすべてのプレイヤーからランダムに選択されます。\n\n受賞者にはEメールでお知らせが届きます。1週間以内に返信がない場合、新たな受賞者が選出されます。\n\n受賞者はコンテスト終了直後に決まるのではなく、数日後に決定されます。\n\n賞品とコンテストの頻度はSpace Scooterによって決定されます。\n\nSpace Scooterは、任意の時点ですべてのコンテストを変更または終了する権利を保有しています。\n\n");
		_languageDictionary.Add("Contest rules and conditions message IOS", "Apple社は、このコンテストのスポンサーあるいは他の立場においても関与していません。Apple社製品が賞品として贈られることはありません。\n\n");
		_languageDictionary.Add("Contest won title", "コンテスト結果");
		_languageDictionary.Add("Contest won message", "おめでとうございます、この賞品を受賞しました！すべての受賞者にはこのコンテストの後にEメールにてお知らせが届きます。");
		_languageDictionary.Add("Contest won close", "やった！");
		_languageDictionary.Add("Contest lost title", "コンテスト結果");
		_languageDictionary.Add("Contest lost message", "残念ながらこの賞品は受け取れませんでしたが、他の賞品が贈られました！");
		_languageDictionary.Add("Contest success title", "成功！");
		_languageDictionary.Add("Contest success message", "このコンテストの目標を完了したため、この賞品の獲得チャンスを手に入れました！");
		_languageDictionary.Add("Contest success close", "やった！");
		_languageDictionary.Add("Contest failure title", "残念！");
		_languageDictionary.Add("Contest failure message", "このコンテストの目標を完了できませんでした。もう一度トライしよう！");
		_languageDictionary.Add("Contest failure close", "OK");
		_languageDictionary.Add("Contest completion submit failure title", "完了が送信されていません");
		// The submit-failure popup uses four keys: title, message, and the labels for its cancel
		// and confirm buttons. The confirm label is the retry action, matching the question the
		// message asks.
		_languageDictionary.Add("Contest completion submit failure message", "申し訳ありません。このコンテストの目標の完了がサーバーに送信できませんでした。再試行しますか？");
		_languageDictionary.Add("Contest completion submit failure cancel", "キャンセル");
		_languageDictionary.Add("Contest completion submit failure confirm", "再試行");
		_languageDictionary.Add("Contest login required message", "プレイして賞品を獲得するにはログインする必要があります");
		_languageDictionary.Add("Email required", "メールアドレス");
		_languageDictionary.Add("Contest email required message", "プレイして賞品を獲得するにはメールアドレスを入力する必要があります");
		_languageDictionary.Add("Contest login success title", "ログイン成功");
		_languageDictionary.Add("Contest login success starting message", "選択した賞品の獲得を目指してプレイしよう！");
		_languageDictionary.Add("Contest login success already completed message", "すでにこのコンテストに参加しています。");
		_languageDictionary.Add("Login", "ログイン");
		_languageDictionary.Add("Log in", "ログイン");
		_languageDictionary.Add("Log in with Facebook", "Facebookにログイン");
		_languageDictionary.Add("Email", "Eメール");
		_languageDictionary.Add("Password", "パスワード");
		_languageDictionary.Add("Repeat password", "パスワードの再入力");
		_languageDictionary.Add("Register", "登録");
		_languageDictionary.Add("Username", "ユーザー名");
		_languageDictionary.Add("Reset password", "パスワードのリセット");
		_languageDictionary.Add("Sex", "性別");
		_languageDictionary.Add("Age", "年齢");
		_languageDictionary.Add("I agree text", "はい、Messi Space Scooterゲームの開発およびコンテストの優勝者に関する通知を受信することを希望します");
		_languageDictionary.Add("Reset password popup message", "パスワードをリセットするには下にメールアドレスを入力してください。");
		_languageDictionary.Add("Reset password success message", "パスワードのリセット手順がEメールにて送られました。");
		_languageDictionary.Add("Unknown email title", "不明なメールアドレス");
		_languageDictionary.Add("Unknown email message", "入力したメールアドレスは不明です。");
		_languageDictionary.Add("Invalid input", "無効な入力");
		_languageDictionary.Add("Invalid input message", "入力した内容が無効です。");
		_languageDictionary.Add("Invalid login title", "無効なログイン");
		_languageDictionary.Add("Invalid login message", "指定されたユーザ名/メールアドレスおよびパスワードを使ってログインできませんでした。");
		_languageDictionary.Add("Invalid username title", "無効なユーザー名");
		// The 3 to 20 character limit and the ban on '@' are only words in this text. Nothing in
		// this class checks them, so a change to the real rule must be copied into this sentence
		// by hand. The same holds for the 6 to 30 limit for passwords below.
		_languageDictionary.Add("Invalid username message", "入力したユーザー名は無効です。3～20文字である必要があり、'@' を含めることはできません。");
		_languageDictionary.Add("Invalid email title", "無効なメールアドレス");
		_languageDictionary.Add("Invalid email message", "入力したメールアドレスは無効です。");
		_languageDictionary.Add("Invalid password title", "無効なパスワード");
		_languageDictionary.Add("Invalid password message", "入力したパスワードは無効です。6～30文字である必要があります。");
		_languageDictionary.Add("Passwords do not match message", "入力したパスワードが一致しません。");
		_languageDictionary.Add("Username not available title", "このユーザー名は利用できません。");
		_languageDictionary.Add("Username not available message", "入力したユーザー名はすでに利用できません。");
		_languageDictionary.Add("Email not available title", "このメールアドレスは利用できません。");
		_languageDictionary.Add("Email not available message", "入力したメールアドレスはすでに利用できません。");
		_languageDictionary.Add("No sex title", "無効な性別");
		_languageDictionary.Add("No sex message", "性別が入力されていません");
		_languageDictionary.Add("Invalid age title", "無効な年齢");
		_languageDictionary.Add("Invalid age message", "入力した年齢は無効です。");
		_languageDictionary.Add("Revive popup title", "ワオ！");
		// Uses three markers, {0}, {1} and {2}, so a composite-format call needs at least three
		// arguments. With only two, String.Format throws FormatException because index 2 is out of
		// range.
		_languageDictionary.Add("Revive popup message", "{0}{1}で復活させますか？現在の所有数は{2}です。");
		_languageDictionary.Add("Surprise reveal popup title", "サプライズクレート");
		_languageDictionary.Add("Surprise reveal open", "開けよう！");
		_languageDictionary.Add("Surprise reveal close", "やった！");
		_languageDictionary.Add("Weekly challenge reward popup title", "チャレンジ完了！");
		_languageDictionary.Add("You collected", "収集済み：");
		_languageDictionary.Add("You earned", "獲得済み：");
		_languageDictionary.Add("Weekly challenge reward close", "やった！");
		_languageDictionary.Add("Quit game popup title", "ゲームを終了しますか？");
		_languageDictionary.Add("Quit game popup message", "このゲームを終了してもよろしいですか？");
		_languageDictionary.Add("End run popup title", "プレイを終了しますか？");
		_languageDictionary.Add("End run popup message", "このプレイを終了してもよろしいですか？すべての進捗状況が失われます。");
		// Title and message both take one {0}. This lets the same pair of texts name whichever
		// currency is short, instead of having one key per currency.
		_languageDictionary.Add("Insufficient coins popup title", "{0}の不足");
		_languageDictionary.Add("Insufficient coins popup message", "{0}の数が足りません。もっと購入しますか？");
		_languageDictionary.Add("Retry Facebook popup title", "申し訳ありません。");
		_languageDictionary.Add("Retry Facebook popup message", "ハイスコアが復旧できませんでした。再試行しますか？");
		_languageDictionary.Add("Facebook login error popup title", "申し訳ありません。");
		_languageDictionary.Add("Facebook login error message", "Facebookのログイン中に何らかのエラーが発生しました。もう一度お試しください。");
		_languageDictionary.Add("Facebook no friends permission popup title", "アクセス許可が必要です");
		_languageDictionary.Add("Facebook no friends permission popup message", "ハイスコアを使用して友達があなたのスコアと比較できるよう、友達にアクセス許可を付与する必要があります。もう一度お試しください。");
		_languageDictionary.Add("Facebook no publish permission popup title", "アクセス許可が必要です");
		_languageDictionary.Add("Facebook no publish permission popup message", "ハイスコアを使用してあなたのスコアを送信できるよう、公開のアクセス許可を付与する必要があります。あなたのFacebookページに投稿されることは決してありません。もう一度お試しください。");
		_languageDictionary.Add("Facebook invite friends success popup title", "招待済みの友達");
		_languageDictionary.Add("Facebook invite friends success popup message", "選択した友達に招待状が正常に送信されました。");
		_languageDictionary.Add("Facebook invite friends error popup title", "申し訳ありません。");
		_languageDictionary.Add("Facebook invite friends error popup message", "要求にエラーが発生しました。後で再試行してください。");
		_languageDictionary.Add("Facebook invite friends native title", "友達を招待");
		// The {0} comes before the game title in the sentence; Japanese word order puts the
		// inviter's name first.
		_languageDictionary.Add("Facebook invite friends native message", "{0}からMessi Space Scooter Gameに招待されました。");
		_languageDictionary.Add("Game Center log in popup title", "未ログイン");
		_languageDictionary.Add("Game Center log in popup message", "Game Centerにログインされていません。システム設定 > Game Centerよりログインしてください。");
		_languageDictionary.Add("Purchases restored popup title", "購入の復旧");
		_languageDictionary.Add("Purchases restored popup message", "適応できるすべての購入を復旧しました。");
		_languageDictionary.Add("IAP succes popup title", "購入成功");
		_languageDictionary.Add("IAP succes popup message", "正常に購入できました。ありがとうございます！");
		_languageDictionary.Add("IAP failure popup title", "アクションの失敗");
		_languageDictionary.Add("IAP failure popup message", "ストアで予期しないエラーが発生しました。");
		_languageDictionary.Add("Rate us popup title", "このアプリを評価しますか？");
		_languageDictionary.Add("Rate us popup message", "このゲームをプレイして頂きありがとうございます。このアプリに評価を付けますか？");
		_languageDictionary.Add("Not now", "後で");
		_languageDictionary.Add("Never", "評価しない");
		_languageDictionary.Add("No video available popup title", "申し訳ありません。");
		_languageDictionary.Add("No video available popup message", "ビデオの表示中にエラーが発生しました。後で再試行してください。");
		_languageDictionary.Add("Update available popup title", "新しいアップデートの登場");
		_languageDictionary.Add("Update available Android popup message", "新しいアップデートが利用できます。今すぐGoogle Play Storeからダウンロードしよう！");
		_languageDictionary.Add("Update available iOS popup message", "新しいアップデートが利用できます。今すぐApple App Storeからダウンロードしよう！");
		_languageDictionary.Add("Update available popup close", "今すぐダウンロード！");
		_languageDictionary.Add("Facebook login reward popup title", "ログイン報酬");
		// The {0} is the number of coins awarded, placed before the counter word 枚.
		_languageDictionary.Add("Facebook login reward popup message", "Facebookへのログインありがとうございます。コイン{0}枚を獲得しました。");
		_languageDictionary.Add("Connection error popup title", "接続失敗");
		_languageDictionary.Add("Connection error popup message", "申し訳ありません。サーバー接続に問題があるようです。後でもう一度お試しください。");
		_languageDictionary.Add("Rewards", "報酬");
		_languageDictionary.Add("Multiplier increase", "倍増");
		_languageDictionary.Add("Progress", "進捗状況");
		_languageDictionary.Add("Complete other missions", "他のミッションを完了");
		// The leading space and trailing full-width colon are stored in the value. Any text joined
		// to either side of it relies on that spacing, so trimming the value would run words
		// together.
		_languageDictionary.Add("Single run suffix", " 1回のプレイ：");
		// The trailing space is also part of the value, for the same reason as the suffix above.
		_languageDictionary.Add("Progress suffix", "残り{0} ");
		// Mission target texts. Each {0} is the goal amount, and the Japanese word order places it
		// mid-sentence. For example, 5 in "Target jump" gives a count of five jumps followed by
		// the verb.
		_languageDictionary.Add("Target complete runs", "{0}プレイを完了する");
		_languageDictionary.Add("Target coins", "コイン{0}枚を収集する");
		_languageDictionary.Add("Target score", "{0}スコアポイント");
		_languageDictionary.Add("Target jump", "{0}回ジャンプ ");
		_languageDictionary.Add("Target duck", "{0}回かわす");
		// Takes two arguments, {0} then {1}, written with nothing between them. The first is
		// followed straight by the second, which is why the same pattern repeats for shields,
		// revives and consumables.
		_languageDictionary.Add("Target powerup", "{0}{1}を集める");
		_languageDictionary.Add("Target shield", "{0}{1}を使う");
		_languageDictionary.Add("Target revives", "{0}{1}を集める");
		_languageDictionary.Add("Target use revive", "{0}回復活する");
		_languageDictionary.Add("Target use headstarts", "ヘッドスタートを{0}回使う");
		_languageDictionary.Add("Target use score triplers", "ボーナス倍増を{0}回使う");
		_languageDictionary.Add("Target buy consumables", "{0}{1}を購入する");
		_languageDictionary.Add("Target coins in space", "宇宙でコイン{0}枚を集める");
		_languageDictionary.Add("Target coins with magnet", "コイン{0}枚をコインマグネットで集める");
		_languageDictionary.Add("Target visit planets", "{0}個すべての惑星を訪れる");
		_languageDictionary.Add("Target space", "宇宙を{0}回の旅する");
		// {0} is placed before the object particle and {1} before the counter 回, so the first
		// argument names who is beaten and the second how many times. The value ends with a space.
		_languageDictionary.Add("Target defeat boss", "{0}を{1}回倒す ");
		_languageDictionary.Add("Target spend coins", "コイン{0}枚を使う");
		// Restriction texts are wrapped in full-width parentheses within the value itself, so they
		// can follow a target text without extra punctuation.
		_languageDictionary.Add("Restriction coins", "（コインを集めずに）");
		_languageDictionary.Add("Restriction coins in space", "（宇宙でコインを集めずに）");
		_languageDictionary.Add("Weekly notification title", "Messi Space Scooter Game");
		_languageDictionary.Add("Weekly notification body", "新しいウィークリーチャレンジが始まりました");
		_languageDictionary.Add("Coin", "コイン");
		_languageDictionary.Add("Coins", "コイン");
		// Pack descriptions take the amount as {0}. The starter pack description further down
		// takes three amounts, {0} for coins, {1} for shields and {2} for revives, in that order.
		_languageDictionary.Add("Coins pack description", "コイン{0}枚が手に入ります");
		_languageDictionary.Add("Shield", "シールド");
		_languageDictionary.Add("Shields", "シールド");
		_languageDictionary.Add("Shield description", "クラッシュすることなく障害物をヒットすることができます");
		_languageDictionary.Add("Shield upgradable description", "シールドの継続期間が増加します");
		_languageDictionary.Add("Headstart", "ヘッドスタート");
		_languageDictionary.Add("Headstarts", "ヘッドスタート");
		_languageDictionary.Add("Headstart description", "最初の数メートルをロケットスピードで走行できます");
		_languageDictionary.Add("Score tripler", "ボーナス倍増");
		_languageDictionary.Add("Score triplers", "ボーナス倍増");
		_languageDictionary.Add("Score tripler description", "プレイ中最後までスコアが3倍に増加します");
		_languageDictionary.Add("Coin magnet", "コインマグネット");
		_languageDictionary.Add("Coin magnets", "コインマグネット");
		_languageDictionary.Add("Coin magnet description", "コインマグネットの継続期間が増加します");
		_languageDictionary.Add("Score doubler", "スコアダブラー");
		_languageDictionary.Add("Score doublers", "スコアダブラー");
		_languageDictionary.Add("Score doubler description", "スコアダブラーの継続期間が増加します");
		_languageDictionary.Add("Boost", "ロケットブースター");
		_languageDictionary.Add("Boosts", "ロケットブースター");
		_languageDictionary.Add("Boost description", "ロケットブースターの継続期間が増加します");
		_languageDictionary.Add("High jump", "パワージャンプ");
		_languageDictionary.Add("High jumps", "パワージャンプ");
		// Singular and plural keys again share one value; each consumable has both forms so either
		// lookup succeeds.
		_languageDictionary.Add("Revive", "体力ドリンク");
		_languageDictionary.Add("Revives", "体力ドリンク");
		_languageDictionary.Add("Revives pack description", "体力ドリンクが{0}個が手に入ります");
		_languageDictionary.Add("Goods", "スペシャル");
		_languageDictionary.Add("Coin doubler", "コインダブラー");
		_languageDictionary.Add("Coin doubler short description", "コインダブラー");
		_languageDictionary.Add("Coin doubler description", "集めたコインの数が2倍になります");
		_languageDictionary.Add("Surprise crate", "サプライズクレート");
		_languageDictionary.Add("Surprise crates", "サプライズクレート");
		_languageDictionary.Add("Surprise crate description", "コイン、シールド、体力ドリンク、ヘッドスタート、またはボーナス倍増が手に入ります");
		// Numbered pack keys are distinct literal strings. Adding a sixth coin pack needs its own
		// line here, because nothing generates these keys.
		_languageDictionary.Add("Coins pack 1", "コインパック1");
		_languageDictionary.Add("Coins pack 2", "コインパック2");
		_languageDictionary.Add("Coins pack 3", "コインパック3");
		_languageDictionary.Add("Coins pack 4", "コインパック4");
		_languageDictionary.Add("Coins pack 5", "コインパック5");
		_languageDictionary.Add("Revives pack 1", "体力ドリンクパック1");
		_languageDictionary.Add("Revives pack 2", "体力ドリンクパック2");
		_languageDictionary.Add("Revives pack 3", "体力ドリンクパック3");
		_languageDictionary.Add("Combination pack starter", "スターターパック");
		_languageDictionary.Add("Combination pack starter short description", "なんでもいろいろ");
		_languageDictionary.Add("Combination pack starter description", "コイン{0}枚、シールド{1}個、体力ドリンク{2}個入り");
		_languageDictionary.Add("Outfits", "ウェア");
		// The {0} is the item that must be unlocked first; the rest of the sentence wraps around
		// it.
		_languageDictionary.Add("Unlock first", "最初に{0}をロック解除しよう");
		_languageDictionary.Add("Messi", "Messi");
		// The numbered boss keys map to display names. The outfit keys below reuse the same "Boss
		// N" prefix followed by an outfit number.
		_languageDictionary.Add("Boss 1", "Qorg");
		_languageDictionary.Add("Boss 2", "Officer Dash");
		_languageDictionary.Add("Boss 3", "Nova");
		_languageDictionary.Add("Messi Outfit Scooter", "Space Scooterシャツ");
		_languageDictionary.Add("Messi Outfit Messi", "Messiシャツ");
		_languageDictionary.Add("Messi Outfit 3", "プロスポーツウェア");
		_languageDictionary.Add("Messi Outfit 4", "宇宙服");
		_languageDictionary.Add("Messi Outfit 5", "ストライプシャツ");
		_languageDictionary.Add("Boss 1 Outfit 1", "宇宙服");
		_languageDictionary.Add("Boss 1 Outfit 2", "ダークロードコスチューム");
		_languageDictionary.Add("Boss 1 Outfit 3", "クマのパジャマ");
		_languageDictionary.Add("Boss 2 Outfit 1", "宇宙服");
		_languageDictionary.Add("Boss 2 Outfit 2", "爽快ウェア");
		_languageDictionary.Add("Boss 2 Outfit 3", "ダークダッシュウェア");
		_languageDictionary.Add("Boss 3 Outfit 1", "ウィングコスチューム");
		_languageDictionary.Add("Boss 3 Outfit 2", "ダークエンジェルコスチューム");
		_languageDictionary.Add("Boss 3 Outfit 3", "エンジェルコスチューム");
		_languageDictionary.Add("Scooter hero A", "クラシックスペーススクーター");
		_languageDictionary.Add("Scooter hero B", "Messi Space Scooter");
		_languageDictionary.Add("Scooter hero C", "ブルーSpace Scooter");
		_languageDictionary.Add("Scooter hero D", "ピンクSpace Scooter");
		// The {0} receives the name of the power-up whose active time earns the bonus.
		_languageDictionary.Add("Powerup duration bonus", "{0}を使用中のボーナス");
		_languageDictionary.Add("No bonus", "ボーナスなし");
		_languageDictionary.Add("Me", "本人");
		// These keys come from SystemLanguage enum names through ToString, which returns the
		// member name; for example, English gives "English". Renaming or removing an enum member
		// would change or break the key, and each value is that language's name written in
		// Japanese.
		_languageDictionary.Add(SystemLanguage.English.ToString(), "英語");
		_languageDictionary.Add(SystemLanguage.French.ToString(), "フランス語");
		_languageDictionary.Add(SystemLanguage.German.ToString(), "ドイツ語");
		_languageDictionary.Add(SystemLanguage.Spanish.ToString(), "スペイン語");
		_languageDictionary.Add(SystemLanguage.Dutch.ToString(), "オランダ語");
		_languageDictionary.Add(SystemLanguage.Turkish.ToString(), "トルコ語");
		_languageDictionary.Add(SystemLanguage.Russian.ToString(), "ロシア");
		_languageDictionary.Add(SystemLanguage.ChineseSimplified.ToString(), "中国語（簡体字）");
		_languageDictionary.Add(SystemLanguage.ChineseTraditional.ToString(), "中国語（繁体字）");
		// The entry for Japanese itself is included, so a language list built from these keys can
		// show the current language as well.
		_languageDictionary.Add(SystemLanguage.Japanese.ToString(), "日本語");
		_languageDictionary.Add(SystemLanguage.Indonesian.ToString(), "インドネシアの");
		_languageDictionary.Add("Tutorial Double Tap", "画面をダブルタップしてシールドを有効化します");
		_languageDictionary.Add("Tutorial Completed", "お見事！やったね！");
		_languageDictionary.Add("Tutorial Swipe", "スワイプ");
		// The prefix ends with a space, so a tip text joined after it is separated from the label.
		_languageDictionary.Add("Tip prefix", "ヒント： ");
		_languageDictionary.Add("Tip hurry down", "空中で下にスワイプすると急降下します");
		_languageDictionary.Add("Tip cancel boost", "下にスワイプするとロケットブースターの飛行が終わります");
		_languageDictionary.Add("Tip shield", "ダブルタップしてシールドを有効化します");
		_languageDictionary.Add("Tip upgrades", "より高いスコアを獲得するためにアップグレードを購入します");
		_languageDictionary.Add("Tip score doubler", "スコアダブラーは、一時的に現在のスコアを倍増させます");
		// The number 10 is literal text in this sentence; it is not taken from any value in code,
		// so a change to the scoring rule has to be edited here as well.
		_languageDictionary.Add("Tip coins bonus", "収集した各コインに対して10ポイントのスコアボーナスが貰えます");
		_languageDictionary.Add("Tip finish missions", "ミッションを完了してスコアの倍増をアップさせます");
		_languageDictionary.Add("Tip finish missions 2", "ミッションを完了してサプライズクレートを獲得します");
		
		// A single prompt placed between the tip block and the dialogue block, used to advance
		// text.
		_languageDictionary.Add("Tap to continue", "タップして続行");
		
		// Tutorial dialogue, numbered from 1 with no gaps in each group. Inserting a line in the
		// middle means renumbering every later key of that group. Some values contain \n so that a
		// line breaks at a fixed place.
		_languageDictionary.Add("Dialog tutorial start 1", "Qorg星にようこそ。君の前にも多くの地球人がここにやって来た。");
		_languageDictionary.Add("Dialog tutorial start 2", "どうしてなんだい？");
		_languageDictionary.Add("Dialog tutorial start 3", "我々は...我々のトーナメントに真のヒーローを招待したのさ。君は真のヒーローだろ？");
		_languageDictionary.Add("Dialog tutorial start 4", "僕はMessi。有名なサッカー選手なんだ。");
		_languageDictionary.Add("Dialog tutorial start 5", "誰でも大差はないものさ。\nSpace Scooter\nの乗り方は知っているかな？");
		_languageDictionary.Add("Dialog tutorial start 6", "もちろんさ！");
		_languageDictionary.Add("Dialog tutorial start 7", "それなら、君の実力をみせてもらおう。");
		_languageDictionary.Add("Dialog tutorial start 8", "銀河系SPACE SCOOTER\nチャレンジで君を必要としているんだ！");
		_languageDictionary.Add("Dialog tutorial end 1", "お見事！これでチュートリアルは終わりだ。本当のレースに参戦する準備ができたぞ。");
		_languageDictionary.Add("Dialog tutorial end 2", "準備は最初からできてるさ。");
		
		// Dialogue for the first boss: five battle lines and one defeat line. Each group is keyed
		// by boss number, then phase, then position.
		_languageDictionary.Add("Dialog boss 1 battle 1", "スゴイ！Messiさん、君は期待を裏切らなかったよ。だが、まだ始まったばかりさ。");
		_languageDictionary.Add("Dialog boss 1 battle 2", "ありがとう！こんな凄いチャレンジを見逃すわけにはいかない。");
		_languageDictionary.Add("Dialog boss 1 battle 3", "なるほど。けど、私のミサイルをよけることはできるかな？できないなら、画面をダブルタップしてシールドを使うといい。");
		_languageDictionary.Add("Dialog boss 1 battle 4", "急いだ方がよさそうだぞ。さもなければ次の惑星への入り口が閉じられてしまう。");
		_languageDictionary.Add("Dialog boss 1 battle 5", "レッツゴー！");
		_languageDictionary.Add("Dialog boss 1 defeat 1", "このラウンドは君の勝ちだが、また後で会うことになるだろう！");
		
		// The second boss has an encounter group of five lines and a battle group of four, but no
		// defeat group.
		_languageDictionary.Add("Dialog boss 2 encounter 1", "つまり、Qorg は別の奇妙な地球人と共にやってきたということだ。");
		_languageDictionary.Add("Dialog boss 2 encounter 2", "君は、以前ここに来た奴よりマシかどうか見せてもらおう。簡単にはいかないぜ！");
		_languageDictionary.Add("Dialog boss 2 encounter 3", "一番強いやつが勝者となるのさ。");
		_languageDictionary.Add("Dialog boss 2 encounter 4", "まあなんとでも言うがいいさ...おしゃべりはここまでだ。レースを始めさせてもらおう！");
		_languageDictionary.Add("Dialog boss 2 encounter 5", "そうしよう！");
		
		_languageDictionary.Add("Dialog boss 2 battle 1", "なるほど。君はSpace Scooterでクールなトリックができるらしいが、それは本当のようだな！");
		_languageDictionary.Add("Dialog boss 2 battle 2", "自分のSpace Scooter\nが大好きなんだ。だから、どう使いこなすかも良く分かっている！");
		_languageDictionary.Add("Dialog boss 2 battle 3", "では、私のミサイルにどう対処できるか見せてもらおう。");
		_languageDictionary.Add("Dialog boss 2 battle 4", "まて、もう一度なんてゴメンだ！");
		
		// The third boss has the longest set: five encounter lines, ten battle lines and two
		// defeat lines. Once a key reaches two digits, as in "battle 10", it stays a plain
		// distinct string under the ordinal comparer.
		_languageDictionary.Add("Dialog boss 3 encounter 1", "私が女だからって、簡単に倒せると思ってるのね？");
		_languageDictionary.Add("Dialog boss 3 encounter 2", "それは違う。僕は女性のアスリートを最大限尊重している。");
		_languageDictionary.Add("Dialog boss 3 encounter 3", "つまり、フェアプレーもリスペクトするってことだね？ああ、もういい！");
		_languageDictionary.Add("Dialog boss 3 encounter 4", "レースを始めよう。レディーファーストでいこう！");
		_languageDictionary.Add("Dialog boss 3 encounter 5", "おっと...なんてカワイイだろう...");
		
		_languageDictionary.Add("Dialog boss 3 battle 1", "一度目標を定めたら、もう何も君の行く道を妨げるものはないだろ？だが、それもここで終わりだ。私を倒すことはできない！");
		_languageDictionary.Add("Dialog boss 3 battle 2", "さあ、やってみなきゃ分からないよ。望むところだよ。まだ終わってないサッカーゲームがあるんだ！");
		_languageDictionary.Add("Dialog boss 3 battle 3", "おや...誰も君に言ってなかったかい？君はレースを止めることはできない。このレースはエンドレスなのさ！");
		_languageDictionary.Add("Dialog boss 3 battle 4", "い、いや、誰からも聞いていない。じゃあ、どうしたら家に戻れるんだ？");
		_languageDictionary.Add("Dialog boss 3 battle 5", "君のクローンを作れる場所を知っている。これを使えば、君はここに残ることができ、クローンを地球に戻すことができる。");
		_languageDictionary.Add("Dialog boss 3 battle 6", "我々はいつもここで自身のクローンを作っているのさ！");
		_languageDictionary.Add("Dialog boss 3 battle 7", "なんてことだ！この宇宙にMessiは一人で十分だ！");
		_languageDictionary.Add("Dialog boss 3 battle 8", "そうか、わかった、落ち着くんだ。君はいつでも好きなときに家に帰ることができる。");
		_languageDictionary.Add("Dialog boss 3 battle 9", "ただ、君ともっとレースがしていたいと思っただけさ...");
		_languageDictionary.Add("Dialog boss 3 battle 10", "この辺りにまだ少し残ることにするよ。よし、ではこのレースを終わらせよう！");
		_languageDictionary.Add("Dialog boss 3 defeat 1", "お見事だ、君は正真正銘のヒーローだ！");
		_languageDictionary.Add("Dialog boss 3 defeat 2", "だが、まだ他にも挑戦できるチャレンジや更新できるハイスコアがあるぞ...");
		
		// The last entry; after this line the table is complete and FillDictionary returns with
		// every key added.
		_languageDictionary.Add("Contest waiting for result", "結果を待っています");
	}
}
