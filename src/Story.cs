/*
 * Plays one scripted story sequence as a typewriter-style visual novel. Start picks a page list
 * (prologue, epilogue or manual) from the chapter and flags set by Init or InitSettingManual, and
 * Update then walks that list one character or one brace tag per frame. Brace tags drive fades,
 * pauses, speaker plates, chapter titles, illustrations, sound, tutorial overlays and the closing
 * share screen, while the Mode field switches Update between drawing text, running fades and
 * waiting at a page end. Outside calls to NextPage, PlayAll, EpiLastNext or ProStoryTutorialSkip
 * move the story on, and NextPage reports the end of the list to MainManager according to
 * MainManager's current mode.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Story : MonoBehaviour {

	/// <summary>
	/// Update acts on play, wait and the four fade values. A finished fade always returns to play,
	/// and wait lasts until an outside call such as NextPage or PlayScenario.
	/// </summary>
	public enum Mode
	{
		play,
		pause,
		wait,
		fadein,
		fadeout,
		whiteFadein,
		whiteFadeout,
		charaFadein,
		charaFadeout,
		effect
	}

	/// <summary>
	/// Progress of the closing screen: NONE until a {s} tag shows the share panel, LAST while it is
	/// showing, and NEXT once EpiLastNext lets the player move on. NextPage ends an episode story
	/// only in the NEXT state.
	/// </summary>
	private const int EPI_MOVE_NONE = 0;
	private const int EPI_MOVE_LAST = 1;
	private const int EPI_MOVE_NEXT = 2;

	/// <summary>
	/// These are the values carried by {o} tags, and SetTutorial compares against them. Pages with
	/// no matching branch keep the overlay left by the previous page.
	/// </summary>
	private const int TUTORIAL_PAGE_0 = 0;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_1 = 1;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_2 = 2;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_3 = 3;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_4 = 4;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_5 = 5;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_6 = 6;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_7 = 7;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_8 = 8;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_9 = 9;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_10 = 10;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_11 = 11;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_12 = 12;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_13 = 13;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_14 = 14;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_15 = 15;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_16 = 16;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_17 = 17;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_18 = 18;	// チュートリアルページ用定数
	private const int TUTORIAL_PAGE_19 = 19;	// チュートリアルページ用定数

	/// <summary>
	/// Current Update phase; change it through SetMode so that count restarts.
	/// </summary>
	private Story.Mode mode;
	/// <summary>
	/// Frames since the last SetMode. The fade branches set their start colour when it is 0, and
	/// the wait cursor blinks on multiples of 20.
	/// </summary>
	private int count;

	private MainManager mm;
	private ResourceSprite rs;

	/// <summary>
	/// One page list per chapter, indexed by the chapter passed to Init, where each string is one
	/// page mixing text and brace tags. Start edits the chosen list in place: chapter 0 either
	/// gains the manual pages or loses its four tutorial entries. These lists are therefore
	/// per-instance state rather than a fixed table.
	/// </summary>
	private List<string>[] scenarioPrologueList = new List<string>[]
	{
		new List<string>()
		{
			"{t05}{q0}{u2}{f4}",
			"{t05}{f6}{q}{%01}{n}{f4}{u}{r4}{v}",
			"{n}「ごめん、タナカくん、\n明日から来なくていいから」",
			"{n}どうやら\nオレはクビになったらしい。",
			"{n}バイト先はネットショッピングで\n「地球上でそこそこ豊富な品揃え」を\nうたっている世界的な巨大企業\n『Amasan』（あまさん）だ。",
			"{n}ベルトコンベアで段ボールを\n仕分ける作業がメインで、\nセール中は特に注文が多くて、\n仕分け作業が死ぬほど忙しい。",
			"{n}クビになった原因は出荷前の\n商品(破損品)が盗まれて、\nその犯人がオレってことになったから。",
			"{n}すぐに犯人探しが始まって、\nその商品の棚を整理していた\n先輩の横田さんが疑われた。",
			"{n}横田さんはオレが新人の時に\n仕事を教えてくれたり、\n缶コーヒーをおごってくれたり、\nお世話になったおっさんだった。",
			"{n}横田さんは前の会社をリストラされて\nもう後がないと聞かされてた。",
			"{n}青ざめた横田さんの顔を見て、\n居ても立っても居られなくなったオレは\n「オレがやりました。」と言っていた。",
			"{n}横田さんは別れ際に\nもう二度としないと泣いていた。",
			"{n}配送センターをクビになったオレは\n登録している派遣会社に\nイベントスタッフのバイトを紹介された。",
			"{n}今までのマジメな働きぶりが\n評価されたからなのか、\n派遣会社はクビにならずに済んだようだ。",
			"{n}イベントのバイトは会場の設営や人の整理などをやっていたが、バイトを初めて半年くらいたったころ派遣会社から、FSJ48の握手会の手伝いを命じられた。",
			"{n}ＦＳＪ４８は人気アイドルグループだ。\n人気上位メンバー１０人くらいは知ってたけど、そこまでアイドルに興味はなく\n他は顔と名前が一致しなかった。",
			"{n}集合場所に行くと、かなりの人数の\nアルバイトスタッフがいた。",
			"{n}仕事内容は当日発表らしく、マナーを守らないファンをメンバーから引き離す“ハガシ”や“ナガシ”、撮影係など日ごとに担当が割り振られるという。",
			"{n}オレの担当は「ハガシ」だった。",
			"{n}ストップウォッチを持って時間を図り、\nオーバーした人には出るように促す仕事だ。",
			"{n}そういえば、さっきイベントスタッフの\n仕事説明の冊子をもらったから\n今のうちに確認しておくか。",
			"{n}{c}\n[チュートリアル]",
			"{nはじめに}シナリオは章ごとに「プロローグ」「メイン」「エピローグ」に分かれています。\n流星のベルトコンベアを動かしていくと\nシナリオを読むことができます。",
			"{nはじめに}{o" + TUTORIAL_PAGE_1 + "}設定の「マニュアル」から、いつでも\n読み返せるので、長い文章を読むのが\n苦手なら読み飛ばしてもＯＫです。\n[1/19]",
			"{n}ゲームの説明は以上なので\nエンディングまでがんばってください！",
			"{n}{f5}"
		},
		new List<string>()
		{
			"{t05}{q1}{u2}{f4}",
			"{t05}{f6}{q}{%02}{n}{f4}{u}{r4}{v}",
			"{n}握手会がはじまった。",
			"{nファンＡ}「初めまして～、いつもみてるよ～。\n頑張ってください。また来るね～」",
			"{n舞美}「ありがとうございます～」",
			"{nオレ}「お時間ですー」",
			"{nファンＢ}「久しぶり～、また来たよ。」",
			"{n舞美}「また来てくれたんですね。」",
			"{nファンＢ}「お～あと２０回は行っちゃうよ。」",
			"{nオレ}「お時間ですー」",
			"{nファンＣ}「舞美ちゃん、俺、何歳に見える？」",
			"{n舞美}「えーわかんないです～」",
			"{nファンＣ}「何の動物すき？」",
			"{n舞美}「うさぎ。」",
			"{nオレ}「お時間ですー」",
			"{nファンＤ}「この間のライブ、\n目があって緊張したね。 」",
			"{n舞美}「そうですね～」",
			"{nファンＤ}「この右手は一生洗わないよ！」",
			"{n舞美}「わーいありがとうございます。」",
			"{nオレ}「お時間ですー」",
			"{nファンＤ}「またくるよ～」",
			"{nオレ}「お時間ですー」",
			"{n}このファンなかなか離れてくれないな、\nハガシって力仕事だな。",
			"{n}本城舞美はニコニコしながらどんなファンに\n対してもしっかりと握手していた。\nさすが神対応で有名なだけあるなと\n感心していた。",
			"{n}{f5}"
		},
		new List<string>()
		{
			"{t05}{q2}{u2}{f4}",
			"{t05}{f6}{q}{%02}{n}{f4}{u}{r4}{v}",
			"{n}次の日、握手会２日目が始まった。",
			"{n}今日もオレの担当はハガシだった。",
			"{n}オレは昨日の成瀬すずとのやりとりを\n思い出して上の空だった。",
			"{n}アイドルが話しかけてきて、その上お礼をしてくれるなんて、まずありえない。\n何かのドッキリとかかな？\nとか思い始めていた。",
			"{n}あれこれ考えていたら\nハヤシさんに話しかけられた。",
			"{n}「どうした、タナカちゃん。\n上の空じゃないか」",
			"{n}「いやいや、ちょっといろいろありまして…」",
			"{n}「なにー？すずちゃんに誘われたから？」",
			"{n}「はっ！？なんでそれを？」",
			"{n}「見てたから。あんな所で話してたらバレバレ。」",
			"{n}「ほかにも誰かいた！？」",
			"{n}「心配ないよ。オレしか見てなかったから。」",
			"{n}「そっか。ならよかったけど。」",
			"{n}「今日行くの？」",
			"{n}「はい、待ちぼうけになったらかわいそうだし。」",
			"{n}「いいな～！俺も行きたい～！」",
			"{n}「来ないでくださいよ！」",
			"{n}「わかってるってー。頑張れよ！」",
			"{n}何を頑張るのかよくわからないが、\nハヤシさんはオレのことを応援してくれてる。\nいい人だな。と思った。",
			"{n}{f5}"
		},
		new List<string>()
		{
			"{t05}{q3}{u2}{f4}",
			"{t05}{f6}{q}{%04}{n}{f4}{u}{r4}{v}",
			"{n}緊張と興奮から一睡もできず、しかも\n待ち合わせの時間より２時間も早く\n着いてしまった。",
			"{n}成瀬すずは１５分遅刻してきた。",
			"{n}「ごめんなさーい。\nレッスンが長引いちゃって！」",
			"{n}「全然いいよ！」",
			"{n}今日はこの間会った時よりも\n女の子らしい服装でかわいかった。",
			"{n}色々話をしていくうちに\n成瀬すずはオレに心を許して、\nアイドルになったきっかけを話しだした。",
			"{n}「子供の頃からアイドルが大好きで憧れて\nオーディション受けまくって\nほとんど落とされてきて、」",
			"{n}「やっとのことでＦＳＪに合格して、\nあきらめずに続けてきて\n本当によかったって思う。」",
			"{n}「今の私があるのも、支えてくれたファンや\nメンバーのおかげだし、感謝してる。」",
			"{n}「…だけど、わたしの人気はまだまだだし、\nこのままだといつになっても\n上位メンバーになれない。」",
			"{n}「事務所も小さいから私を売り出そうと\n必死になっていて、\nでも、やりたくない。あれだけは…」",
			"{n}成瀬すずは泣き出してしまった。",
			"{n}{f5}"
		},
		new List<string>()
		{
			"{t05}{q4}{u2}{f4}",
			"{t05}{f6}{q}{%05}{n}{f4}{u}{r4}{v}",
			"{ntoタナカさん}すずです。",
			"{ntoタナカさん}何も言わずに突然消えてごめんなさい。\nこのまま秘密にしておこうかとも思ったんだけど、タナカさんに気持ち伝えないと気がすまなくなってしまったので、白状します。",
			"{ntoタナカさん}わたし、タナカさんをだましていました。",
			"{n}{f5}"
		}
	};
	/// <summary>
	/// Epilogue pages per chapter. Each ends with a page whose {s} tag opens the share screen, and
	/// the digit after s equals the chapter, so only chapter 4 gets the finished label.
	/// </summary>
	private List<string>[] scenarioEpilogueList = new List<string>[]
	{
		new List<string>()
		{
			"{t05}{f6}{q}{%01}{n}{f4}{r4}{v}",
			"{n}オレは興味なさそうに返事したが\n実際はやっぱかわいいし、\nオーラとかすげーってちょっと感動した。",
			"{n}でも、まあ自分とは遠う世界を生きている\n手の届かない人達で、直接かかわることはないだろうと思い自分のちっぽけさに少し凹んだ。",
			"{n}オレの担当のレーンは\nＦＳＪの中で結構人気のある本城舞美と\nかわいいけどまだそこまで売れていない\n成瀬すずという子だった。",
			"{n}初めて芸能人を目の当たりにしたオレは\n話しかけてーって思ったけど\nさっきの説明会で、メンバーに話しかけたら\n即クビって言われたのを思い出した。",
			"{n}そりゃそうだよな。\nここは、派遣バイトとはいえ、\nプロ意識を持って臨むことにしよう。\nとオレは身を引き締めた。",
			"{n}剥がしはスーツとマスク着用が\n義務付けられていた。",
			"{n}スーツを着ているせいかいつもより\nビシッと決まってる気がして気分が上がった。",
			"{n}{r}{c}\n第２章へ続く",
			"{n}{r}{f5}{q0}{f4}{t05}{s0}{u3}"
		},
		new List<string>()
		{
			"{t05}{f6}{q}{%02}{n}{f4}{r4}{v}",
			"{n}オレは警察沙汰にしてニュースにしたくなかったので警察に届けを出さなかった。\nそれにしてもFSJの二人にケガがなくて\n本当によかった。",
			"{n}仕事が終わり、スタッフ用の出口から\n外に出ると、誰かに引っ張られて\n隅のほうに連れていかれた。",
			"{n}「わっえっ！？何！？」",
			"{n}「しーっ」",
			"{n}振り返るとＦＳＪの成瀬すずがいた。",
			"{n}「あのっさっきはありがとうございました！」",
			"{n}「わたしのせいでケガさせちゃってほんとにごめんなさい。」",
			"{n}「いや、お怪我がなかったようでよかったです。\nでもなんでここに。こんなところ誰かに見られたら大変ですよ！」",
			"{n}「どうしてもお礼が言いたくて。\n警察沙汰になったら明日の握手会中止になってたから…。\nあの、明日の握手会もきます？」",
			"{n}「あっはい、明日も行く予定です。」",
			"{n}「よかったぁ。あの、明日、握手会のあと\n21時に、ここの近くのSHINOBIってカフェ来てもらえますか？\nお礼もしたいので。」",
			"{n}「でも…」",
			"{n}「あっ、もう行かないとっ\u3000絶対来てくださいね！」",
			"{n}成瀬すずは止めてあった黒い車に乗り込んで行ってしまった。",
			"{n}{r}{c}\n第３章へ続く",
			"{n}{r}{f5}{q1}{f4}{t05}{s1}{u3}"
		},
		new List<string>()
		{
			"{t05}{f6}{q}{%03}{n}{f4}{r4}{v}",
			"{n}結局、成瀬すずにメールを送れず\n数日がたった。",
			"{n}オレは意を決してメールを送ることにした。",
			"{ntoすず}タナカです。\nあの、この前は楽しかったです。\nれんらくおそくなってしまい、申し訳ない。\nタナカ",
			"{n}あー、タナカって２回も使ってしまった。\n恥ずかしい。",
			"{n}５分も立たないうちに\n成瀬すずから返事が返ってきた。",
			"{ntoタナカさん}すずです。連絡ありがとうございます。\nわたしもとっても楽しかったです。\nまた、会ってもらえますか？＞＜\nすず",
			"{n}同じ文体にしてきたー！！\nかわいー！！\nしかもまた会ってほしいとかマジかよ。",
			"{n}オレは２回目のデートに繰り出した。",
			"{n}{r}{c}\n第４章へ続く",
			"{n}{r}{f5}{q2}{f4}{t05}{s2}{u3}"
		},
		new List<string>()
		{
			"{t05}{f6}{q}{%04}{n}{f4}{r4}{v}",
			"{n}翌日のスポーツ新聞に\n“ＦＳＪ48成瀬すず！深夜のカフェで握手会のアルバイトスタッフと密会！！ＦＳＪメンバーまたしても不祥事か”",
			"{n}オレは目を隠された状態で載っていた。\nあの日、あの瞬間、別のパパラッチに写真を撮られていたのだ。",
			"{n}ハヤシさんはただのカメラ小僧で今回の記事とは無関係だった。\nハヤシさんに気を取られて全然気が付かなかった。オレとしたことがー！！",
			"{n}成瀬すずは卒業というクビで事務所をやめたらしい。オレも派遣のバイトもクビになり、\n実家に帰ってダラダラしていていると\n１通のメールが届いた。",
			"{n}{r}{c}\n第５章へ続く",
			"{n}{r}{f5}{q3}{f4}{t05}{s3}{u3}"
		},
		new List<string>()
		{
			"{t05}{f6}{q}{%01}{n}{f4}{r5}{v}",
			"{n}すずは店の前で待っていた。",
			"{n}息を切らしながら\nオレは聞いた。",
			"{n}「こんな目立つところにいて大丈夫なの？」",
			"{n}「大丈夫！もう恋愛禁止じゃないから」",
			"{n}余談だが、",
			"{n}成瀬すずは\nＦＳＪ４８卒業後、女優になった。",
			"{n}若手演技派女優と呼ばれ\nドラマや映画に引っ張りだこである。",
			"{n}{c}握手会の剥がしバイトで殴られたら\nアイドルと付き合えた。\n\n[おわり]",
			"{n}{r}{f5}{q4}{f4}{t05}{s4}{u3}"
		}
	};
	/// <summary>
	/// Closing thank-you pages, spliced in before the final page of the chapter 4 epilogue on the
	/// first round only.
	/// </summary>
	private List<string> scenarioLastList = new List<string>()
	{
		"{nサンプル工房}ゲームを最後までプレイしていただき、\nありがとうございました！(=^・ω・^=)",
		"{nサンプル工房}ストーリーは完結しましたが、\n２周目以降もプレイできますので\n宝石箱のコンプリートを目指して\nがんばってください！"
	};
	/// <summary>
	/// Manual pages: entry 0 is a cover page and the last two are credits. In manual mode Start
	/// wraps the whole list with an opening and a closing tag page. For a new game the cover and
	/// credits are removed, and the remaining 18 pages are inserted into the chapter 0 prologue.
	/// </summary>
	private List<string> scenarioTutorialList = new List<string>()
	{
		"{n}{o" + TUTORIAL_PAGE_1 + "}{c}イベントスタッフ\nマニュアル\n\n[1/19]",
		"{n何をするゲーム？}{o" + TUTORIAL_PAGE_2 + "}流星のベルトコンベアから出現する\nハート、メール、電話を看板の指示通りに\n仕分ける放置系のフリックゲームです。\n[2/19]",
		"{nどんな操作？}{o" + TUTORIAL_PAGE_3 + "}ベルトコンベアは操作しなくても自動で\n動いているけど、速度がゆっくりなので\nなかなかハートは出現しません。\n[3/19]",
		"{nどんな操作？}{o" + TUTORIAL_PAGE_4 + "}ベルトコンベアを下方向に小きざみに\nフリック（画面をさっとはじく）すると\n加速させて早く動かすことができます。\n[4/19]",
		"{nどんな操作？}{o" + TUTORIAL_PAGE_5 + "}しばらくすると速度が落ちるので\n再びフリックすると速度を上げられます。\n次に・・・\n[5/19]",
		"{nどんな操作？}{o" + TUTORIAL_PAGE_6 + "}ハートが出現したら、看板の仕分け\nルールに合わせて左右方向のどちらかに\nフリックすると仕分けすることができます。\n[6/19]",
		"{n仕分けルール}{o" + TUTORIAL_PAGE_7 + "}仕分ける対象は「赤と青：２種類」「メール、ハート、電話：３種類」の違いがあり、看板の絵によって指定されています。\n[7/19]",
		"{n仕分けルール}{o" + TUTORIAL_PAGE_8 + "}仕分けのルールは、普段は「赤と青」だけど、フィーバーになるとランダムで変わるので\n注意してください。\n[8/19]",
		"{n日記帳}{o" + TUTORIAL_PAGE_9 + "}残り距離ゲージが「鍵マーク」に到達すると\n「日記帳」が出現して、メインのシナリオを\n読むことができます。\n[9/19]",
		"{nゼニ（お金）}{o" + TUTORIAL_PAGE_10 + "}正しく仕分けるとゼニが獲得できます。連続で仕分け成功すると「コンボ」になって、もらえるゼニがアップします。\n[10/19]",
		"{nカゴからの仕分け}{o" + TUTORIAL_PAGE_11 + "}仕分けなかったハートは下にある\n「くも」に入り、スワイプ（画面をなぞる）\nだけで自動で仕分けができます。\n[11/19]",
		"{nカゴからの仕分け}{o" + TUTORIAL_PAGE_12 + "}ただし、くもからの仕分けだとゼニは\nもらえるけどコンボ対象外で、くもが満杯に\nなるとベルトコンベアは非常停止します。\n[12/19]",
		"{nクリアするには？}{o" + TUTORIAL_PAGE_13 + "}章ごとに、ベルトコンベアを動かす距離が\n決まっていて、「残り０km」になると\n章クリアになります。\n[13/19]",
		"{n改造}{o" + TUTORIAL_PAGE_14 + "}ベルトコンベアを改造すると\n基本性能がアップするよ。\nゼニは消費するけど効率がアップします。\n[14/19]",
		"{nフィーバーセール}{o" + TUTORIAL_PAGE_15 + "}シェアや動画閲覧するとフィーバーになり\n一定時間、ハートたちがたくさん出現。仕分けに集中してコンボを狙うのがオススメ。\n[15/19]",
		"{n宝物}{o" + TUTORIAL_PAGE_16 + "}たまに出現する「宝石箱」の中には\nＦＳＪ４８のグッズが入っています。\n全て集めてコンプリートを目指しましょう！\n[16/19]",
		"{n最後に}{o" + TUTORIAL_PAGE_17 + "}放置系なのに忙しいと感じているかも\nしれないけど、遊び方は「アクション重視」\nと「放置重視」の好きな方を選べます。\n[17/19]",
		"{nアクション重視}{o" + TUTORIAL_PAGE_18 + "}腕が疲れても、黙々とストイックに\nベルトコンベアをひたすらフリック！\n改造は「エナジー」「スター」優先に\n[18/19]",
		"{n放置重視}{o" + TUTORIAL_PAGE_19 + "}仕分けたらアプリ終了して一定時間放置し、\n溜まった頃に仕分けしてまた放置。\nステータスは「くも」「エナジー」を優先に\n[19/19]",
		"{nサウンド協力}{c}(C)DOVA-SYNDROME\n(C)効果音ラボ\n(C)ポケットサウンド\n(C)SKIPMORE",
		"{n企画・制作}{c}\n株式会社サンプル工房"
	};
	/// <summary>
	/// The list being played, chosen in Start; it is a reference to one of the lists above, not a
	/// copy.
	/// </summary>
	private List<string> scenarioList;
	/// <summary>
	/// Set by Init and InitSettingManual. Start reads them, so those calls must come before the
	/// first frame; manual takes precedence over epilogue.
	/// </summary>
	private int chapter;
	private bool epilogue;
	private bool manual;
	/// <summary>
	/// Index of the page being shown in scenarioList; stepping to Count or beyond makes NextPage
	/// run the end-of-story branch.
	/// </summary>
	private int scenarioPage;
	/// <summary>
	/// Character offset inside the current page. Every tag handler leaves it on the closing brace,
	/// which the shared increment after the tag chain steps over.
	/// </summary>
	private int scenarioIndex;
	/// <summary>
	/// Seconds left before parsing resumes, set by {t} tags. It is clamped to exactly 0 so that the
	/// equality test in Update works.
	/// </summary>
	private float stopTime;
	private GameObject frame;
	private GameObject plate;
	private GameObject pic;
	private GameObject fade;
	private GameObject frameBack;
	private GameObject plateBack;
	private GameObject title;
	private GameObject share;
	private GameObject shareBack;
	private GameObject requestReview;
	private GameObject background;
	private GameObject skip;
	private GameObject tutorial;
	private GameObject cursor;
	/// <summary>
	/// Set after the first review prompt in EpiLastNext, so the next call proceeds instead of
	/// prompting again.
	/// </summary>
	private bool reviewFlag;
	/// <summary>
	/// Set by PlayAll; it makes Update keep looping within one frame until the page is complete,
	/// and it is cleared when the page enters wait.
	/// </summary>
	private bool allFlag;
	/// <summary>
	/// Set by a {v} tag. The page end then moves straight to the next page instead of waiting, and
	/// the flag is cleared there.
	/// </summary>
	private bool nonStopFlag;
	/// <summary>
	/// Base name of the current illustration; the sprite shown is this name plus _a or _b.
	/// </summary>
	private string pictureName;
	/// <summary>
	/// Seconds until the illustration alternates. It starts at 0, so the very first frame triggers
	/// a swap.
	/// </summary>
	private float pictureTime;
	/// <summary>
	/// 0 selects _a and 1 selects _b. Starting at 1 makes the first swap land on 0, so the opening
	/// picture is 01_a.
	/// </summary>
	private int pictureType;
	private int epiMove;

	/// <summary>
	/// Caches the singletons and the UI children by path, resets the display and then builds
	/// scenarioList. The paths must match the hierarchy, because FindChild returns null for a
	/// missing child and .gameObject would then throw.
	/// </summary>
	private void Start () {
		mm = MainManager.Instance;
		rs = ResourceSprite.Instance;

		transform.FindChild("UI").GetComponent<Canvas>().worldCamera = mm.mainCamera;
		frame = transform.FindChild("UI/Scenario(Text)").gameObject;
		plate = transform.FindChild("UI/Plate(Text)").gameObject;
		pic = transform.FindChild("UI/Picture(Image)").gameObject;
		fade = transform.FindChild("UI/Fade(Image)").gameObject;
		frameBack = transform.FindChild("UI/ScenarioBack(Image)").gameObject;
		plateBack = transform.FindChild("UI/PlateBack(Image)").gameObject;
		title = transform.FindChild("UI/Title").gameObject;
		share = transform.FindChild("UI/Share").gameObject;
		shareBack = transform.FindChild("UI/ShareBack").gameObject;
		requestReview = transform.FindChild("UI/RequestReview").gameObject;
		background = transform.FindChild("UI/Background").gameObject;
		skip = transform.FindChild("UI/Skip").gameObject;
		tutorial = transform.FindChild("UI/Tutorial").gameObject;
		cursor = transform.FindChild("UI/Cursor(Image)").gameObject;

		epiMove = EPI_MOVE_NONE;
		scenarioIndex = 0;
		pictureName = "01";
		pictureType = 1;
		frame.GetComponent<Text>().text = string.Empty;
		fade.SetActive(true);
		cursor.SetActive(false);
		title.SetActive(false);
		share.SetActive(false);
		shareBack.SetActive(false);
		requestReview.SetActive(false);
		tutorial.SetActive(false);
		// The skip control starts visible only when replaying from the collection or reading the
		// manual from settings. In story modes it appears later, through the share screen or
		// tutorial page 1.
		skip.SetActive(mm.GetMode() == MainManager.Mode.collection || mm.GetMode() == MainManager.Mode.setting);

		if (manual)
		{
			// メインストーリーから「マニュアル」を見る場合
			scenarioList = scenarioTutorialList;
			// The prepended page waits 0.5 s, clears the plate, starts a white fade-in and chains
			// on without waiting for input. The appended page white-fades out at the end.
			scenarioList.Insert(0, "{t05}{n}{f4}{v}");
			scenarioList.Add("{f5}");
			pic.SetActive(false);
		} else if (epilogue)
		{
			// エピローグを見る場合
			scenarioList = scenarioEpilogueList[chapter];
			// 1周目の最終章では最後にメッセージを追加する
			if (mm.round == 0 && chapter == 4)
			{
				// Inserting at Count - 1 keeps the closing {s4} share page last, so the thank-you
				// pages play before it.
				scenarioList.InsertRange(scenarioList.Count - 1, scenarioLastList);
			}
		}
		else
		{
			// プロローグを見る場合
			scenarioList = scenarioPrologueList[chapter];
			// Only chapter 0 carries tutorial entries. Its prologue ends with a centred tutorial
			// heading, two intro pages, a closing-remark page and the final fade page.
			if (chapter == 0)
			{
				if (mm.GetMode() == MainManager.Mode.proStory && mm.round == 0)
				{
					// 新規スタートの場合、新規ストーリー用のチュートリアルストーリーを追加する
					scenarioTutorialList.RemoveAt(0);
					scenarioTutorialList.RemoveAt(scenarioTutorialList.Count-1);
					scenarioTutorialList.RemoveAt(scenarioTutorialList.Count-1);
					// Inserting at Count - 2 places the 18 manual pages after the two intro pages
					// and before the closing-remark and fade pages. Their {o2} to {o19} tags
					// therefore continue on from the {o1} page.
					scenarioList.InsertRange(scenarioList.Count - 2, scenarioTutorialList);
				} else {
					// 新規スタートでない場合、チュートリアル用のストーリーを削除する
					scenarioList.RemoveAt(scenarioList.Count - 2);
					scenarioList.RemoveAt(scenarioList.Count - 2);
					scenarioList.RemoveAt(scenarioList.Count - 2);
					scenarioList.RemoveAt(scenarioList.Count - 2);
				}
			}
		}

		// The fade image starts opaque white, matching the white screen that the opening tags set
		// before their white fade-in.
		fade.GetComponent<Image>().color = Color.white;
		SoundManager.Instance.StopBGM();
		SoundManager.Instance.StopSE();
	}

	/// <summary>
	/// Runs the state machine once per frame, but repeats the loop within the same frame whenever
	/// waitFlag is set. That happens after a fade tag, so the fade starts this frame, and for every
	/// character while PlayAll is active. Afterwards it swaps the illustration and advances count
	/// once per frame, however many loop passes ran.
	/// </summary>
	private void Update () {
		bool waitFlag;

		do
		{
			waitFlag = false;
			if (mode == Mode.fadein)
			{
				Image image = fade.GetComponent<Image>();
				if (count == 0)
				{
					// On a fade's first frame the overlay is forced to its start colour, so a
					// fade-in begins fully opaque even if an earlier tag hid the overlay.
					fade.SetActive(true);
					cursor.SetActive(false);
					image.color = new Color(0f, 0f, 0f, 1f);
				}

				// 0.015625 alpha per 1/60 s is 0.9375 per second, so a full fade takes about 1.07
				// s at any frame rate.
				image.color-=new Color(0f, 0f, 0f, 0.015625f)*Time.deltaTime*60f;
				if (image.color.a <= 0f)
				{
					SetMode(Mode.play);
					fade.SetActive(false);
				}
			}
			if (mode == Mode.fadeout)
			{
				Image image = fade.GetComponent<Image>();
				if (count == 0)
				{
					fade.SetActive(true);
					cursor.SetActive(false);
					image.color = new Color(0f, 0f, 0f, 0f);
				}
				image.color+=new Color(0f, 0f, 0f, 0.015625f)*Time.deltaTime*60f;
				// A finished fade-out leaves the overlay active and opaque. Text resumes behind it
				// until a later tag such as {f4} or {f0} removes it.
				if (image.color.a >= 1f)
				{
					SetMode(Mode.play);
				}
			}
			if (mode == Mode.whiteFadein)
			{
				Image image = fade.GetComponent<Image>();
				if (count == 0)
				{
					fade.SetActive(true);
					cursor.SetActive(false);
					image.color = new Color(1f, 1f, 1f, 1f);
				}
				image.color-=new Color(0f, 0f, 0f, 0.015625f)*Time.deltaTime*60f;
				if (image.color.a <= 0f)
				{
					SetMode(Mode.play);
					fade.SetActive(false);
				}
			}
			if (mode == Mode.whiteFadeout)
			{
				Image image = fade.GetComponent<Image>();
				if (count == 0)
				{
					fade.SetActive(true);
					cursor.SetActive(false);
					image.color = new Color(1f, 1f, 1f, 0f);
				}
				image.color+=new Color(0f, 0f, 0f, 0.015625f)*Time.deltaTime*60f;
				if (image.color.a >= 1f)
				{
					SetMode(Mode.play);
				}
			}

			if (mode == Mode.play)
			{
				// Counts down a {t} pause; no text or tag is processed until it reaches 0.
				if (stopTime > 0f)
				{
					stopTime -= Time.deltaTime;
					if (stopTime < 0f) stopTime = 0f;
				}

				if (stopTime == 0f)
				{
					// Past the last page nothing happens here; the ending is handled in NextPage.
					if (scenarioPage < scenarioList.Count)
					{
						// At the end of the page the story either chains straight on ({v}) or
						// enters wait, and entering wait also stops a PlayAll run.
						if (scenarioIndex >= scenarioList[scenarioPage].Length)
						{
							// 待機しない指定の時はそのまま次のページへ
							if (nonStopFlag)
							{
								nonStopFlag = false;
								NextPage();
							} else
							{
								SetMode(Mode.wait);
								allFlag = false;
							}
						} else
						{
							// 最後までスキップ
							if (allFlag)
							{
								// Keeps the do-while running so that PlayAll draws the rest of the
								// page within this frame.
								waitFlag = true;
							}

							// Each pass consumes one plain character or one whole tag. Without
							// PlayAll, a page of 30 characters and tags therefore takes 30 frames,
							// half a second at 60 fps.
							string str = scenarioList[scenarioPage].Substring(scenarioIndex, 1);
							scenarioIndex++;
							if (str == "{")
							{
								str = scenarioList[scenarioPage].Substring(scenarioIndex, 1);
								scenarioIndex++;
								if (str == "p")
								{
									// 画像表示
									int index = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
									str = scenarioList[scenarioPage].Substring(scenarioIndex, index - scenarioIndex);
									scenarioIndex = index;
									if (str == string.Empty)
									{
										pic.SetActive(false);
										pic.GetComponent<Image>().sprite = null;
									}
									else
									{
										pic.SetActive(true);
										pic.GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/" + str);
										pic.GetComponent<Image>().SetNativeSize();
									}
								} else if (str == "f")
								{
									// フェード
									str=scenarioList[scenarioPage].Substring(scenarioIndex, 1);
									scenarioIndex++;

									// フェード画像非表示
									if (str == "0")
									{
										fade.SetActive(false);
									}

									// 黒画面表示
									if (str == "1")
									{
										fade.SetActive(true);
										fade.GetComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
									}

									// フェードイン
									if (str == "2")
									{
										SetMode(Mode.fadein);
										waitFlag = true;	// 続行
									}

									// フェードアウト
									if (str == "3")
									{
										SetMode(Mode.fadeout);
										waitFlag = true;	// 続行
									}

									// ホワイトフェードイン
									if (str == "4")
									{
										SetMode(Mode.whiteFadein);
										waitFlag = true;	// 続行
									}

									// ホワイトフェードアウト
									if (str == "5")
									{
										SetMode(Mode.whiteFadeout);
										waitFlag = true;	// 続行
									}

									// 白画面表示
									if (str == "6")
									{
										fade.SetActive(true);
										fade.GetComponent<Image>().color = Color.white;
									}
								} else if (str == "t")
								{
									// stop
									str=scenarioList[scenarioPage].Substring(scenarioIndex, 2);
									scenarioIndex+=2;
									stopTime = float.Parse(str) / 10.0f;
								} else if (str == "n")
								{
									// 発言者
									int index = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
									str = scenarioList[scenarioPage].Substring(scenarioIndex, index - scenarioIndex);
									scenarioIndex = index;
									if (str == string.Empty)
									{
										plateBack.SetActive(false);
										plate.GetComponent<Text>().text = string.Empty;
									} else
									{
										plateBack.SetActive(true);
										plate.GetComponent<Text>().text = str;
									}
								} else if (str == "q")
								{
									// タイトル
									int index = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
									str = scenarioList[scenarioPage].Substring(scenarioIndex, index - scenarioIndex);
									scenarioIndex = index;
									if (str == string.Empty)
									{
										title.SetActive(false);
									} else
									{
										title.SetActive(true);
										// This local chapter hides the field of the same name,
										// which stays unchanged; the parsed value also indexes
										// SettingData.storyTitle and is published to
										// UIDetail.chapter.
										int chapter = int.Parse(str);
										if (chapter == 4)
										{
											title.transform.FindChild("Chapter(Text)").GetComponent<Text>().text = "最終章";
										} else
										{
											title.transform.FindChild("Chapter(Text)").GetComponent<Text>().text = "第 " + (chapter + 1).ToString() + " 章";
										}
										title.transform.FindChild("Title(Text)").GetComponent<Text>().text = SettingData.storyTitle[chapter];
										UIDetail.chapter = chapter;
									}
								} else if (str == "s")
								{
									// シェアモード（4...完、それ以外...つづく）
									int index = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
									str = scenarioList[scenarioPage].Substring(scenarioIndex, index - scenarioIndex);
									scenarioIndex = index;

									// シェアが出てきたら最後
									share.SetActive(true);
									shareBack.SetActive(true);
									skip.SetActive(true);
									epiMove = EPI_MOVE_LAST;

									// コレクション閲覧時はシェアボタンを表示しない
									if (mm.GetMode() == MainManager.Mode.collection)
									{
										shareBack.transform.FindChild("Share(Text)").gameObject.SetActive(false);
										shareBack.transform.FindChild("Black(Image)").gameObject.SetActive(false);
										shareBack.transform.FindChild("White(Image)").gameObject.SetActive(false);
									} else
									{
										shareBack.transform.FindChild("Share(Text)").gameObject.SetActive(true);
										shareBack.transform.FindChild("Black(Image)").gameObject.SetActive(true);
										shareBack.transform.FindChild("White(Image)").gameObject.SetActive(true);
									}

									// シェアモードに合わしてTextの表示を切り替える
									if (str == "4")
									{
										// 完
										shareBack.transform.FindChild("Continue(Text)").GetComponent<Text>().text = "完";
									} else
									{
										// つづく
										shareBack.transform.FindChild("Continue(Text)").GetComponent<Text>().text = "つづく";
									}
								} else if (str == "c")
								{
									// 文字中央寄せ
									scenarioIndex++;
									frame.GetComponent<Text>().alignment = TextAnchor.UpperCenter;
									frame.GetComponent<Text>().text = scenarioList[scenarioPage].Substring(scenarioIndex);
									scenarioIndex = scenarioList[scenarioPage].Length - 1;	// ページ切替はされない
								} else if (str == "r")
								{
									// BGM(n...演奏、n以外...停止)
									int index = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
									str = scenarioList[scenarioPage].Substring(scenarioIndex, index - scenarioIndex);
									scenarioIndex = index;
									if (str == string.Empty)
									{
										SoundManager.Instance.StopBGM();
									} else
									{
										SoundManager.Instance.PlayBGM(int.Parse(str));
									}
								} else if (str == "u")
								{
									// SE(n...演奏、n以外...停止)
									int index = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
									str = scenarioList[scenarioPage].Substring(scenarioIndex, index - scenarioIndex);
									scenarioIndex = index;
									if (str == string.Empty)
									{
										SoundManager.Instance.StopSE();
									} else
									{
										SoundManager.Instance.PlaySE(int.Parse(str));
									}
								} else if (str == "v")
								{
									// ページ末で待機しない
									nonStopFlag = true;
								} else if (str == "o")
								{
									// チュートリアル表示
									int index = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
									str = scenarioList[scenarioPage].Substring(scenarioIndex, index - scenarioIndex);
									scenarioIndex = index;

									SetTutorial(int.Parse(str));
								} else if (str == "%")
								{
									// イラスト切り替え
									int index = scenarioList[scenarioPage].IndexOf("}", scenarioIndex);
									str = scenarioList[scenarioPage].Substring(scenarioIndex, index - scenarioIndex);
									scenarioIndex = index;
									pictureName = str;

									SetPicture(pictureName + "_a");
								}

								// Steps past the closing brace left by every handler above.
								scenarioIndex++;
							} else
							{
								Text text = frame.GetComponent<Text>();
								// 一文字表示
								text.text += str;
							}
						}
					}
				}
			}

			// The cursor shows on entry and then toggles every 20 frames, a third of a second at
			// 60 fps. It stays hidden once the share screen has set epiMove.
			if (mode == Mode.wait)
			{
				if (count == 0)
				{
					cursor.SetActive(true);
				} else if (count % 20 == 0)
				{
					cursor.SetActive(!cursor.activeSelf);
				}
				if (epiMove != EPI_MOVE_NONE)
				{
					cursor.SetActive(false);
				}
			}

			if (mode == Mode.pause)
			{
			}
		} while (waitFlag);

		// イラスト切り替え
		pictureTime -= Time.deltaTime;
		if (pictureTime <= 0f)
		{
			pictureTime+=5f;
			pictureType=(pictureType+1)%2;
			string picName = pictureName + "_" + (pictureType == 0 ? "a" : "b");
			SetPicture(picName);
		}

		count++;
	}

	public Story.Mode GetMode()
	{
		return mode;
	}

	/// <summary>
	/// Every mode change restarts count, which the fade and wait branches rely on for their
	/// first-frame setup.
	/// </summary>
	public void SetMode(Story.Mode mode)
	{
		this.mode = mode;
		count = 0;
	}

	/// <summary>
	/// Must be called before Start runs, because Start reads both values to choose the page list.
	/// The chapter indexes the 5-entry arrays, so it ranges from 0 to 4.
	/// </summary>
	public void Init(int chapter, bool epilogue)
	{
		this.chapter = chapter;
		this.epilogue = epilogue;
	}

	/// <summary>
	/// Selects the manual page list; like Init, it must be called before Start.
	/// </summary>
	public void InitSettingManual()
	{
		this.manual = true;
	}

	/// <summary>
	/// Advances one page, and past the last page hands control back to MainManager according to its
	/// mode. In the episode mode the story ends only after EpiLastNext has set epiMove to NEXT, so
	/// a plain tap on the share screen does nothing further. In the collection mode, only the end
	/// of a prologue shows the interstitial and the banner.
	/// </summary>
	public void NextPage()
	{
		scenarioPage++;

		if (scenarioPage >= scenarioList.Count)
		{
			// プロストーリー終了
			if (mm.GetMode() == MainManager.Mode.proStory)
			{
				mm.EndProStory();
			}
			// エピソードストーリー終了
			else if (mm.GetMode() == MainManager.Mode.epiStory)
			{
				if (epiMove == EPI_MOVE_NEXT)
				{
					mm.EndEpiStory();
				}
			}
			// 作品紹介
			else if (mm.GetMode() == MainManager.Mode.collection)
			{
				if (!epilogue)
				{
					mm.ShowAdvertisingInterstitial(4);
					mm.SetVisibilityAdvertisingBanner(true);
				}
			}
			// 説明書終了
			else if (mm.GetMode() == MainManager.Mode.setting)
			{
				mm.EndSettingStory();
				mm.SetVisibilityAdvertisingBanner(true);
			}
		} else
		{
			PlayScenario();
		}
	}

	/// <summary>
	/// Restarts drawing on the current page: it clears the text, sets left alignment again after a
	/// {c} page, hides the share screen and cursor, and returns to play. GC.Collect and
	/// UnloadUnusedAssets let sprites from earlier pages that are no longer referenced be released.
	/// </summary>
	public void PlayScenario()
	{
		scenarioIndex = 0;
		frame.GetComponent<Text>().alignment = TextAnchor.UpperLeft;
		frame.GetComponent<Text>().text = string.Empty;
		share.SetActive(false);
		shareBack.SetActive(false);
		cursor.SetActive(false);
		SetMode(Mode.play);
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Jumps to the end: setting scenarioPage to Count makes NextPage step past it and run the
	/// end-of-story branch at once.
	/// </summary>
	public void ProStoryTutorialSkip()
	{
		scenarioPage = scenarioList.Count;
		NextPage();
	}

	/// <summary>
	/// Called from the closing screen. On the first round, when MainManager's chapter (not this
	/// component's) is 0 or 4, the first call only shows the review request image and the second
	/// call proceeds. In every other case it sets NEXT and finishes through NextPage.
	/// </summary>
	public void EpiLastNext()
	{
		if (mm.round == 0)
		{
			// まだレビューリクエストが出されていなかったら
			if (mm.chapter == 0)
			{
				// レビュー誘導
				if (reviewFlag)
				{
					epiMove = EPI_MOVE_NEXT;
					NextPage();
				} else
				{
					requestReview.SetActive(true);
					requestReview.transform.FindChild("Review(Image)").GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/review_text0");
					requestReview.transform.FindChild("Review(Image)").GetComponent<Image>().SetNativeSize();
					reviewFlag = true;
				}
			} else if (mm.chapter == 4)
			{
				// レビュー誘導
				if (reviewFlag)
				{
					epiMove = EPI_MOVE_NEXT;
					NextPage();
				} else
				{
					requestReview.SetActive(true);
					requestReview.transform.FindChild("Review(Image)").GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/review_text0");
					requestReview.transform.FindChild("Review(Image)").GetComponent<Image>().SetNativeSize();
					reviewFlag = true;
				}
			} else
			{
				epiMove = EPI_MOVE_NEXT;
				NextPage();
			}
		} else
		{
			epiMove = EPI_MOVE_NEXT;
			NextPage();
		}
	}

	/// <summary>
	/// Draws the rest of the current page within one frame; the flag is cleared when the page
	/// reaches wait.
	/// </summary>
	public void PlayAll()
	{
		allFlag = true;
	}

	/// <summary>
	/// Loads Texture/&lt;picName&gt; and resizes the image to the sprite; this happens even while
	/// the illustration object is hidden.
	/// </summary>
	public void SetPicture(string picName)
	{
		pic.GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/" + picName);
		pic.GetComponent<Image>().SetNativeSize();
	}

	/// <summary>
	/// Hides all three flick arrows so each tutorial page starts from an empty overlay.
	/// </summary>
	private void ResetTutorial()
	{
		tutorial.transform.FindChild("Flick(Image)").gameObject.SetActive(false);
		tutorial.transform.FindChild("FlickBaggageLeft(Image)").gameObject.SetActive(false);
		tutorial.transform.FindChild("FlickBaggageRight(Image)").gameObject.SetActive(false);
	}

	/// <summary>
	/// Applies the overlay for one tutorial page. Page 1 sets the background and bounces the skip
	/// label, page 2 opens the tutorial panel, and the other listed pages place one or two looping
	/// arrows. Pages 3, 5, 8, 12, 18 and 19 have no branch, so the previous page's arrows carry
	/// over.
	/// </summary>
	private void SetTutorial(int page)
	{
		// ページごとに画像とかテキストを切り替える
		if (page == TUTORIAL_PAGE_0)
		{
			ResetTutorial();
		}

		if (page == TUTORIAL_PAGE_1)
		{
			tutorial.transform.FindChild("Background(Image)").GetComponent<Image>().sprite = Resources.Load<Sprite>("Texture/tutorial");
			pic.SetActive(false);	// イラストを非表示にする
			skip.SetActive(true);
			skip.transform.FindChild("Skip(Text)").gameObject.SetActive(true);
			// The skip label swings between its current y and -120 every 0.5 s, and OnDestroy
			// stops this tween.
			iTween.MoveTo(skip.transform.FindChild("Skip(Text)").gameObject, iTween.Hash("y", -120, "time",0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		}

		if (page == TUTORIAL_PAGE_2)
		{
			tutorial.SetActive(true);
			ResetTutorial();
		}

		if (page == TUTORIAL_PAGE_4)
		{
			ResetTutorial();
			SetTutorialArrow(new Vector3(0, 280));
		}

		if (page == TUTORIAL_PAGE_6)
		{
			ResetTutorial();
			SetTutorialArrow2();
		}

		if (page == TUTORIAL_PAGE_7)
		{
			ResetTutorial();
			SetTutorialArrow3();
		}

		if (page == TUTORIAL_PAGE_9)
		{
			ResetTutorial();
			SetTutorialArrow(new Vector3(-215, 750));
		}

		if (page == TUTORIAL_PAGE_10)
		{
			ResetTutorial();
			SetTutorialArrow(new Vector3(230, 800));
		}

		if (page == TUTORIAL_PAGE_11)
		{
			ResetTutorial();
			SetTutorialArrow(new Vector3(0, -80));
		}

		if (page == TUTORIAL_PAGE_13)
		{
			ResetTutorial();
			SetTutorialArrow(new Vector3(-160, 800));
		}

		if (page == TUTORIAL_PAGE_14)
		{
			ResetTutorial();
			SetTutorialArrow(new Vector3(170, -40));
		}

		if (page == TUTORIAL_PAGE_15)
		{
			ResetTutorial();
			SetTutorialArrow(new Vector3(230, 650));
		}

		if (page == TUTORIAL_PAGE_16)
		{
			ResetTutorial();
			SetTutorialArrow(new Vector3(0, 600));
		}

		if (page == TUTORIAL_PAGE_17)
		{
			ResetTutorial();
		}
	}

	/// <summary>
	/// Places the vertical arrow at pos and loops it 70 units downward over 1 s; for example, (0,
	/// 280) sweeps from y 280 to 210. Stopping first keeps repeated calls from stacking tweens on
	/// the same object.
	/// </summary>
	private void SetTutorialArrow(Vector3 pos)
	{
		GameObject flick = tutorial.transform.FindChild("Flick(Image)").gameObject;
		flick.SetActive(true);
		flick.transform.localPosition = pos;
		iTween.Stop(flick);
		iTween.MoveTo(flick, iTween.Hash("y", pos.y-70, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Shows the pair of horizontal arrows used for left and right sorting. Each slides 50 units
	/// outward from x = ±50 at y 120 over 1 s, and the left arrow is rotated 180 degrees to point
	/// left.
	/// </summary>
	private void SetTutorialArrow2()
	{
		GameObject flickLeft = tutorial.transform.FindChild("FlickBaggageLeft(Image)").gameObject;
		flickLeft.SetActive(true);
		Vector3 pos = new Vector3(-50, 120);
		flickLeft.transform.localPosition = pos;
		flickLeft.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
		iTween.MoveTo(flickLeft, iTween.Hash("x", pos.x-50, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		
		GameObject flickRight = tutorial.transform.FindChild("FlickBaggageRight(Image)").gameObject;
		flickRight.SetActive(true);
		pos = new Vector3(50, 120);
		flickRight.transform.localPosition = pos;
		flickRight.transform.localRotation = Quaternion.Euler(Vector3.zero);
		iTween.MoveTo(flickRight, iTween.Hash("x", pos.x+50, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Reuses the same pair as vertical arrows at x = ±230, both rotated 270 degrees and sweeping
	/// 70 units down from y 330. Their earlier tweens are stopped first, because page 6 left
	/// horizontal tweens running on the same objects.
	/// </summary>
	private void SetTutorialArrow3()
	{
		GameObject flickLeft = tutorial.transform.FindChild("FlickBaggageLeft(Image)").gameObject;
		flickLeft.SetActive(true);
		Vector3 pos = new Vector3(-230, 330);
		flickLeft.transform.localPosition = pos;
		flickLeft.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
		iTween.Stop(flickLeft);
		iTween.MoveTo(flickLeft, iTween.Hash("y", pos.y-70, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		
		GameObject flickRight = tutorial.transform.FindChild("FlickBaggageRight(Image)").gameObject;
		flickRight.SetActive(true);
		pos = new Vector3(230, 330);
		flickRight.transform.localPosition = pos;
		flickRight.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
		iTween.Stop(flickRight);
		iTween.MoveTo(flickRight, iTween.Hash("y", pos.y-70, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Stops the looping tweens this component starts, on the skip label and on the three arrows.
	/// </summary>
	private void OnDestroy()
	{
		iTween.Stop(skip.transform.FindChild("Skip(Text)").gameObject);
		iTween.Stop(tutorial.transform.FindChild("Flick(Image)").gameObject);
		iTween.Stop(tutorial.transform.FindChild("FlickBaggageLeft(Image)").gameObject);
		iTween.Stop(tutorial.transform.FindChild("FlickBaggageRight(Image)").gameObject);
	}
}
