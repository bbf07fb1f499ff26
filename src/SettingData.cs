using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Every member is static or const, so a run-time write to any array or dictionary is visible to
/// all readers. FEVER_SPEED_MIDDLE and FEVER_SPEED_HIGH also fill speedMaxLevelList[1] and [2], and
/// FEVER_SPEED_HIGH fills speedMinLevelList[8], so retuning a constant shifts those levels too.
/// chapterFeverSpeedList uses the same constants as float keys, so a lookup only matches with the
/// identical float. In chapterBaggageIdList each chapter scales one base price: ids 1, 2, 30 and 31
/// pay 1.5, 2, 10 and 20 times id 0, e.g. 400, 600, 800, 4000 and 8000 in chapter 2.
/// </summary>
public class SettingData {
    /// Fever speed list（低速因数値　0.5）
    public const float FEVER_SPEED_LOW = 0.5F;
    /// Fever speed list（中速因数値　0.65）
    public const float FEVER_SPEED_MIDDLE = 0.65F;
    /// Fever speed list（高速因数値　0.8）
    public const float FEVER_SPEED_HIGH = 0.8F;
    /// <summary>
    /// Maximum count per level, starting at 5 for level 0 and rising by 5 to 50 at level 9.
    /// cageLevelDescriptionList quotes these numbers as literal text, so a change here needs
    /// matching text there.
    /// </summary>
    public static int[] dropCountMaxList = new int[10] {5, 10, 15, 20, 25, 30, 35, 40, 45, 50};
    /// コンベアスピード（速度基準値-最高速度）
    public static float[] speedMaxLevelList = new float[10] {0.5F, FEVER_SPEED_MIDDLE, FEVER_SPEED_HIGH, 0.95F, 1.1F, 1.25F, 1.5F, 2, 2.5F, 3};
    /// コンベアスピード（速度基準値-最低速度）
    public static float[] speedMinLevelList = new float[10] {0.05F, 0.1F, 0.15F, 0.2F, 0.25F, 0.3F, 0.4F, 0.6F, FEVER_SPEED_HIGH, 1};
    /// <summary>
    /// Ten negative steps whose size shrinks by 0.0005 per level, from -0.008 at level 0 to -0.0035
    /// at level 9. Unlike the speed, time and count tables, none of the description texts quote
    /// these values, so retuning them changes no displayed text.
    /// </summary>
    public static float[] accelBrakeLevelList = new float[10] {-0.008F, -0.0075F, -0.007F, -0.0065F, -0.006F, -0.0055F, -0.005F, -0.0045F, -0.004F, -0.0035F};
    /// 継続時間
    public static float[] continuationMaxTimeLevelList = new float[10] {0.5F, 1, 2, 4, 6, 8, 10, 15, 20, 30};
    /// <summary>
    /// Nine costs against ten levels, so the valid indexes are 0 to 8. Reading index 9, the top
    /// level, throws IndexOutOfRangeException. Costs climb from 5000 to 18800000, all well within
    /// int range.
    /// </summary>
    public static int[] motorLevelNeedMoneyList = new int[9] {5000, 50000, 100000, 250000, 600000, 1500000, 3500000, 8500000, 18800000};
    /// <summary>
    /// Holds the same values as the motor costs but is a separate array object, so writing to one
    /// at run time leaves the others unchanged.
    /// </summary>
    public static int[] oilLevelNeedMoneyList = new int[9] {5000, 50000, 100000, 250000, 600000, 1500000, 3500000, 8500000, 18800000};
    /// <summary>
    /// A third independent copy of the cost curve: retuning one upgrade's prices means editing only
    /// its own array. The nine-entry limit on indexes applies here as well.
    /// </summary>
    public static int[] cageLevelNeedMoneyList = new int[9] {5000, 50000, 100000, 250000, 600000, 1500000, 3500000, 8500000, 18800000};
    /// ベルトコンベアの速度レベルアップ毎に表示する説明テキスト。
    public static string[] motorLevelDescriptionList = new string[10] {"ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：50 → 65km/h\n　最低速度：5 → 10km/h", "ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：65 → 80km/h\n　最低速度：10 → 15km/h", "ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：80 → 95km/h\n　最低速度：15 → 20km/h", "ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：95 → 110km/h\n　最低速度：20 → 25km/h", "ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：110 → 125km/h\n　最低速度：25 → 30km/h", "ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：125 → 150km/h\n　最低速度：30 → 40km/h", "ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：150 → 200km/h\n　最低速度：40 → 60km/h", "ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：200 → 250km/h\n　最低速度：60 → 80km/h", "ベルトコンベアの\n最低速度と最高速度がアップ\n　最高速度：250 → 300km/h\n　最低速度：80 → 100km/h", "改造レベルは最大です。\n　最高速度：300km/h\n　最低速度：100km/h"};
    /// ベルトコンベアの最高速度継続時間のレベルアップ毎に表示する説明テキスト。
    public static string[] oilLevelDescriptionList = new string[10] {"ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+1秒", "ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+1 → +2秒", "ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+2 → +4秒", "ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+4 → +6秒", "ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+6 → +8秒", "ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+8 → +10秒", "ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+10 → +15秒", "ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+15 → +20秒", "ベルトコンベアの\n最高速度の継続時間がアップ\n\n　継続時間：+20 → +30秒", "改造レベルは最大です。\n\n　継続時間： +30秒"};
    /// <summary>
    /// As in the motor and oil lists above, entry i describes the step from level i to i+1 using
    /// the matching level table, and entry 9 states the maximum. Here entry 3 quotes
    /// dropCountMaxList as 20 → 25. The motor list shows speeds times 100 as km/h, so entry 6 turns
    /// 1.5 → 2 and 0.4 → 0.6 into 150 → 200 and 40 → 60. The oil list's entry 0 shows only +1
    /// second and skips level 0's 0.5. Edit text and tables together.
    /// </summary>
    public static string[] cageLevelDescriptionList = new string[10] {"くもの収容数がアップ\n\n　収容数：5 → 10個", "くもの収容数がアップ\n\n　収容数：10 → 15個", "くもの収容数がアップ\n\n　収容数：15 → 20個", "くもの収容数がアップ\n\n　収容数：20 → 25個", "くもの収容数がアップ\n\n　収容数：25 → 30個", "くもの収容数がアップ\n\n　収容数：30 → 35個", "くもの収容数がアップ\n\n　収容数：35 → 40個", "くもの収容数がアップ\n\n　収容数：40 → 45個", "くもの収容数がアップ\n\n　収容数：45 → 50個", "改造レベルは最大です。\n\n　収容数：50個"};
    /// 章別データ
    public static Dictionary<int, Hashtable> chapterDataList = new Dictionary<int, Hashtable>(5) {
        {0, new Hashtable() {
            {"goalMeter", 5},
            {"interval", 0.1F},
            {"flicker", 0.5F},
            {"specialPer", 1F},
            {"clearItemId", 0}
        }},
        {1, new Hashtable() {
            {"goalMeter", 60},
            {"interval", 0.25F},
            {"flicker", 0.104F},
            {"specialPer", 0.6F},
            {"clearItemId", 1}
        }},
        {2, new Hashtable() {
            {"goalMeter", 340},
            {"interval", 0.4F},
            {"flicker", 0.029F},
            {"specialPer", 0.5F},
            {"clearItemId", 2}
        }},
        {3, new Hashtable() {
            {"goalMeter", 950},
            {"interval", 0.55F},
            {"flicker", 0.014F},
            {"specialPer", 0.5F},
            {"clearItemId", 3}
        }},
        {4, new Hashtable() {
            {"goalMeter", 1800},
            {"interval", 0.75F},
            {"flicker", 0.01F},
            {"specialPer", 0.5F},
            {"clearItemId", 4}
        }}
    };
    /// 章別フィーバースピード発生確率
    public static Dictionary<int, Dictionary<float, int>> chapterFeverSpeedList = new Dictionary<int, Dictionary<float, int>>(5) {
        {0, new Dictionary<float, int>() {
            {FEVER_SPEED_LOW, 100}
        }},
        {1, new Dictionary<float, int>() {
            {FEVER_SPEED_LOW, 80},
            {FEVER_SPEED_MIDDLE, 20}
        }},
        {2, new Dictionary<float, int>() {
            {FEVER_SPEED_LOW, 60},
            {FEVER_SPEED_MIDDLE, 40}
        }},
        {3, new Dictionary<float, int>() {
            {FEVER_SPEED_LOW, 40},
            {FEVER_SPEED_MIDDLE, 50},
            {FEVER_SPEED_HIGH, 10}
        }},
        {4, new Dictionary<float, int>() {
            {FEVER_SPEED_LOW, 10},
            {FEVER_SPEED_MIDDLE, 60},
            {FEVER_SPEED_HIGH, 30}
        }}
    };
    /// 章別の落下物ごとの金額と確率
    public static Dictionary<int, Dictionary<int, Hashtable>> chapterBaggageIdList = new Dictionary<int, Dictionary<int, Hashtable>>(10) {
        {0, new Dictionary<int, Hashtable>() {
            {0, new Hashtable() {{"money", 200}, {"probability", 999}}},
            {1, new Hashtable() {{"money", 300}, {"probability", 1}}},
            {2, new Hashtable() {{"money", 400}, {"probability", 0}}},
            {30, new Hashtable() {{"money", 2000}}},
            {31, new Hashtable() {{"money", 4000}}}
        }},
        {1, new Dictionary<int, Hashtable>() {
            {0, new Hashtable() {{"money", 300}, {"probability", 75}}},
            {1, new Hashtable() {{"money", 450}, {"probability", 20}}},
            {2, new Hashtable() {{"money", 600}, {"probability", 5}}},
            {30, new Hashtable() {{"money", 3000}}},
            {31, new Hashtable() {{"money", 6000}}}
        }},
        {2, new Dictionary<int, Hashtable>() {
            {0, new Hashtable() {{"money", 400}, {"probability", 50}}},
            {1, new Hashtable() {{"money", 600}, {"probability", 25}}},
            {2, new Hashtable() {{"money", 800}, {"probability", 25}}},
            {30, new Hashtable() {{"money", 4000}}},
            {31, new Hashtable() {{"money", 8000}}}
        }},
        {3, new Dictionary<int, Hashtable>() {
            {0, new Hashtable() {{"money", 500}, {"probability", 40}}},
            {1, new Hashtable() {{"money", 750}, {"probability", 30}}},
            {2, new Hashtable() {{"money", 1000}, {"probability", 30}}},
            {30, new Hashtable() {{"money", 5000}}},
            {31, new Hashtable() {{"money", 10000}}}
        }},
        {4, new Dictionary<int, Hashtable>() {
            {0, new Hashtable() {{"money", 600}, {"probability", 34}}},
            {1, new Hashtable() {{"money", 900}, {"probability", 33}}},
            {2, new Hashtable() {{"money", 1200}, {"probability", 33}}},
            {30, new Hashtable() {{"money", 6000}}},
            {31, new Hashtable() {{"money", 12000}}}
        }}
    };
    /// <summary>
    /// Five chapter titles keyed 0 to 4, like chapterDataList. This field must stay declared above
    /// socialStoryTitleList, because static field initializers run in textual order. Moved below
    /// it, the field would still be null when that list is built, and the first access to
    /// SettingData would fail with a TypeInitializationException.
    /// </summary>
    public static Dictionary<int, string> storyTitle = new Dictionary<int, string>(5) {
        {0, "新しいバイト"},
        {1, "握手会"},
        {2, "お忍び"},
        {3, "スキャンダル"},
        {4, "成瀬すずの真実"}
    };
    /// <summary>
    /// Declared as a plain static string, not const, so it can be reassigned at run time. Unlike
    /// the const tokens below, callers read it from this class each time instead of having its
    /// value compiled into them.
    /// </summary>
    public static string localNotificationTitle = "剥がしバイト";
    /// <summary>
    /// Exactly four messages, at indexes 0 to 3. The declared size must match the initializer, so
    /// adding a message also means changing the 4, or the compiler rejects the mismatch.
    /// </summary>
    public static string[] localNotificationMessageList = new string[4] {"ハートがいっぱいだよ♪", "ハート・メール・電話がいっぱい！", "流星ベルトコンベアが停止中！急いで戻って！", "ハートが溜まったけど、宝石箱や日記帳があるかも？"};
    /// <summary>
    /// Placeholder token. Both item templates below contain this exact text inside 【 】, so renaming
    /// the token means editing those templates too. Because it is const, its value is compiled into
    /// every caller.
    /// </summary>
    public const string socialItemName = "ITEM_NAME";
    /// <summary>
    /// Twitter variant, in order: the token line, a tagline, a link line, then a hashtag line
    /// followed by two newline characters. The LINE variant below is the same text cut off right
    /// after the link line's newline.
    /// </summary>
    public static string socialItemTwitterText = "【ITEM_NAME】をゲット！\n握手会の剥がしバイトで殴られたらアイドルと付き合えた。\nhttp://share.example/app\n #剥がしバイト \n\n";
    /// <summary>
    /// Uses the same ITEM_NAME token as the Twitter variant, but has no hashtag and ends with a
    /// single newline.
    /// </summary>
    public static string socialItemLineText = "【ITEM_NAME】をゲット！\n握手会の剥がしバイトで殴られたらアイドルと付き合えた。\nhttp://share.example/app\n";
    /// <summary>
    /// Token for the monster templates. It differs from ITEM_NAME, so replacing ITEM_NAME in these
    /// templates would change nothing.
    /// </summary>
    public const string socialMonsterName = "MONSTER_NAME";
    /// <summary>
    /// Same layout as the item Twitter text, but with the MONSTER_NAME token inside 【 】 and a
    /// collection-registration line in place of the item line.
    /// </summary>
    public static string socialMonsterTwitterText = "【MONSTER_NAME】をコレクションに登録\n握手会の剥がしバイトで殴られたらアイドルと付き合えた。\nhttp://share.example/app\n #剥がしバイト \n\n";
    /// <summary>
    /// LINE counterpart of the monster text: same opening lines, no hashtag, and a single trailing
    /// newline.
    /// </summary>
    public static string socialMonsterLineText = "【MONSTER_NAME】をコレクションに登録\n握手会の剥がしバイトで殴られたらアイドルと付き合えた。\nhttp://share.example/app\n";
    /// <summary>
    /// Token for the story templates; unlike the other two tokens it sits inside 『 』. The
    /// per-chapter strings in socialStoryTitleList are built in this class and keyed by chapter 0
    /// to 4.
    /// </summary>
    public const string socialStoryTitle = "TITLE_NAME";
    /// <summary>
    /// Unlike the item and monster Twitter texts, this one ends with a space after the hashtag and
    /// has no trailing newlines.
    /// </summary>
    public static string socialStoryTwitterText = "『TITLE_NAME』をクリア！\n握手会の剥がしバイトで殴られたらアイドルと付き合えた。\nhttp://share.example/app\n #剥がしバイト ";
    /// <summary>
    /// Ends right after the link with no newline at all, unlike the other two LINE templates.
    /// </summary>
    public static string socialStoryLineText = "『TITLE_NAME』をクリア！\n握手会の剥がしバイトで殴られたらアイドルと付き合えた。\nhttp://share.example/app";
    /// <summary>
    /// Built from storyTitle during type initialization: each value is a fixed chapter prefix plus
    /// that chapter's title, e.g. key 1 gives the chapter-two prefix followed by storyTitle[1]. The
    /// Dictionary indexer throws KeyNotFoundException for a missing key, so removing a title from
    /// storyTitle breaks type initialization. Later edits to storyTitle do not update these already
    /// concatenated strings.
    /// </summary>
    public static Dictionary<int, string> socialStoryTitleList = new Dictionary<int, string>(5) {
        {0, "第１章　" + storyTitle[0]},
        {1, "第２章　" + storyTitle[1]},
        {2, "第３章　" + storyTitle[2]},
        {3, "第４章　" + storyTitle[3]},
        {4, "第５章　" + storyTitle[4]}
    };
    /// コレクション一覧に表示する物販一覧
    public static Hashtable[] collectionGoodsList = new Hashtable[24] {
        new Hashtable() {
            {"id", 0},
            {"name", "個別エコバッグ"},
            {"title", "￥3,000 (税込) \nバスケット 亜衣"},
            {"description", "ピンクのチェック柄とFSJメンバーがプリントされたキュートなエコバック！\n使いやすいデザインだから主役級サブバックに決まり！\n「たしか未成年喫煙がスクープされた子だったような…」"},
            {"hint", "第１章をクリアすると出現"},
            {"score", 4},
            {"limit", "round"}
        },
        new Hashtable() {
            {"id", 1},
            {"name", "写真付き指輪"},
            {"title", "￥100,000 (税込) \n本城 舞美"},
            {"description", "人気メンバーの名前が刻印された激レアシルバーリングはなんと写真付き！\n「握手会では舞美スマイルの神対応で有名な子だったけど、シイッターにファンを侮辱する投稿をして炎上したらしい…」"},
            {"hint", "第２章をクリアすると出現"},
            {"score", 5},
            {"limit", "round"}
        },
        new Hashtable() {
            {"id", 2},
            {"name", "個別生写真"},
            {"title", "￥1,500 (税込) \n南 美音"},
            {"description", "FSJネットショップ限定の個別生写真！\n売り切れ必至の人気商品！\n「たしか熱愛発覚で丸坊主謝罪をした子だったような…」"},
            {"hint", "第３章をクリアすると出現"},
            {"score", 4},
            {"limit", "round"}
        },
        new Hashtable() {
            {"id", 3},
            {"name", "個別マグカップ"},
            {"title", "￥1,600 (税込) \n大沢 亜依李"},
            {"description", "FSJカフェ限定の個別マグカップ！\n大好きな推しメンとほっと一息。カフェデート気分が味わえるかも♪\n「たしかメンバーの不祥事を暴露した疑惑がある子だったような…」"},
            {"hint", "第４章をクリアすると出現"},
            {"score", 3},
            {"limit", "round"}
        },
        new Hashtable() {
            {"id", 4},
            {"name", "ポストカード"},
            {"title", "￥500 (税込) \n木白 更紗"},
            {"description", "FSJ48コンサート時の様子をポストカードに！\n手紙を送ったり、コレクションしたり\n使い方は色々♪\n「たしかジョニーズ事務所のアイドルとの２ショット写真が流出した子だったような…」"},
            {"hint", "最終章をクリアすると出現"},
            {"score", 4},
            {"limit", "round"}
        },
        new Hashtable() {
            {"id", 5},
            {"name", "個別缶バッジ"},
            {"title", "￥850 (税込) \n桜井 穂香"},
            {"description", "FSJ48の個別缶バッチ！\nバックや洋服に着けて推しメンといつも一緒♪\n「たしか中学時代の教師との２ショットプリクラが流出した子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 2},
            {"limit", "none"},
            {"probability", 14}
        },
        new Hashtable() {
            {"id", 6},
            {"name", "ポストカード"},
            {"title", "￥500 (税込) \n奈良崎 未来"},
            {"description", "FSJ48コンサート時の様子をポストカードに！\n手紙を送ったり、コレクションしたり\n使い方は色々♪\n「たしか路上チュウの写真がメンバーのブログの自撮り写真に写りこんでた子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 2},
            {"limit", "none"},
            {"probability", 14}
        },
        new Hashtable() {
            {"id", 7},
            {"name", "推しBIGうちわ"},
            {"title", "￥900 (税込) \n牧野 楓花"},
            {"description", "コンサートで目立つ推しBIGうちわ！\n大きいうちわで推しメンを応援しよう！\n「たしか裏アカと間違えて公式シイッターにメンバーの悪口を投稿しちゃった子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 2},
            {"limit", "none"},
            {"probability", 14}
        },
        new Hashtable() {
            {"id", 8},
            {"name", "推しBIGうちわ"},
            {"title", "￥900 (税込) \n西山 叶梨"},
            {"description", "コンサートで目立つ推しBIGうちわ！\n大きいうちわで推しメンを応援しよう！\n「たしか未成年喫煙(葉巻)が発覚して問題になった子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 3},
            {"limit", "none"},
            {"probability", 10}
        },
        new Hashtable() {
            {"id", 9},
            {"name", "個別キーホルダー"},
            {"title", "￥1,000 (税込) \n星野 ななこ"},
            {"description", "FSJカフェ限定の個別キーホルダー！\n推しメンキーホルダーをぶら下げると\nいつもよりハッピーになれるかも！？\n「たしか整形疑惑が持ち上がっている子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 3},
            {"limit", "none"},
            {"probability", 10}
        },
        new Hashtable() {
            {"id", 10},
            {"name", "推しＴシャツ"},
            {"title", "￥5,000(税込) \n前川 美憂"},
            {"description", "メンバーがデザインした推しTシャツ！\nシンプルなデザインがクール！\nこのTシャツをきて握手会に行けば\n推しメンも大喜び間違いなし！\n「たしか未成年飲酒＆酒豪が発覚した子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 3},
            {"limit", "none"},
            {"probability", 10}
        },
        new Hashtable() {
            {"id", 11},
            {"name", "個別クリアファイル"},
            {"title", "￥600 (税込) \n水川 セアラ"},
            {"description", "ファースト公演～あのこレインボー～の個別クリアファイル！\n大事な書類も推しメンクリアファイルに入れて持ち歩こう！\n「たしかキャバ嬢疑惑のある子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 3},
            {"limit", "none"},
            {"probability", 10}
        },
        new Hashtable() {
            {"id", 12},
            {"name", "個別エコバッグ"},
            {"title", "￥3,000 (税込) \n市井 ニコ"},
            {"description", "ピンクのチェック柄とFSJメンバーがプリントされたキュートなエコバック！\n使いやすいデザインだから主役級サブバックに決まり！\n「たしか未成年飲酒＆アル中疑惑が発覚した子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 4},
            {"limit", "none"},
            {"probability", 4}
        },
        new Hashtable() {
            {"id", 13},
            {"name", "推しマフラータオル"},
            {"title", "￥3,500 (税込) \n小池 まお"},
            {"description", "イベントやコンサートで目立つこと間違いなしの推しマフラータオル！マフラーみたいに首から下げて推しメンにアピール！\n「たしか未成年飲酒＆管を巻く癖が発覚して問題になった子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 4},
            {"limit", "none"},
            {"probability", 4}
        },
        new Hashtable() {
            {"id", 14},
            {"name", "推しＴシャツ"},
            {"title", "￥5,000(税込) \n高坂 乙心"},
            {"description", "メンバーがデザインした推しTシャツ！\nシンプルなデザインがクール！\nこのTシャツをきて握手会に行けば\n推しメンも大喜び間違いなし！\n「たしか未成年喫煙がメンバーのブログで発覚した子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 4},
            {"limit", "none"},
            {"probability", 4}
        },
        new Hashtable() {
            {"id", 15},
            {"name", "写真付き指輪"},
            {"title", "￥100,000 (税込) \n秋永 小百合"},
            {"description", "FSJ総選挙上位メンバーの名前が刻印された激レアシルバーリングはなんと写真付き！\n「たしか大手出版社の編集者との熱愛がスクープされた子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 5},
            {"limit", "none"},
            {"probability", 2}
        },
        new Hashtable() {
            {"id", 16},
            {"name", "個別クリアファイル"},
            {"title", "￥600 (税込) \n松原 環奈"},
            {"description", "ファースト公演～あのこレインボー～の個別クリアファイル！\n大事な書類も推しメンクリアファイルに入れて持ち歩こう！\n「たしか自宅で飲酒している現場をスクープされた子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 5},
            {"limit", "none"},
            {"probability", 2}
        },
        new Hashtable() {
            {"id", 17},
            {"name", "個別缶バッジ"},
            {"title", "￥850 (税込) \n橋本 柚月"},
            {"description", "FSJ48の個別缶バッチ！\nバックや洋服に着けて推しメンといつも一緒♪\n「たしか飲酒写真がメンバーのブログの自撮り写真に写りこんでた子だったような…」"},
            {"hint", "確率で出現"},
            {"score", 5},
            {"limit", "none"},
            {"probability", 2}
        },
        new Hashtable() {
            {"id", 18},
            {"name", "推しマフラータオル"},
            {"title", "￥3,500 (税込) \n杉崎 詩織"},
            {"description", "イベントやコンサートで目立つこと間違いなしの推しマフラータオル！マフラーみたいに首から下げて推しメンにアピール！\n「たしか枕営業で噂になってた子だったような…」"},
            {"hint", "150コンボを達成する"},
            {"score", 4},
            {"limit", "none"}
        },
        new Hashtable() {
            {"id", 19},
            {"name", "個別マグカップ"},
            {"title", "￥1,600 (税込) \n瀬戸 ツバサ"},
            {"description", "FSJカフェ限定の推しマグカップ！\n大好きな推しメンとほっと一息。カフェデート気分が味わえるかも♪\n「たしか男性疑惑が持ち上がっている子だったような…」"},
            {"hint", "スターのレベルを6にする"},
            {"score", 4},
            {"limit", "none"}
        },
        new Hashtable() {
            {"id", 20},
            {"name", "個別キーホルダー"},
            {"title", "￥1,000 (税込) \n日比野 きい"},
            {"description", "FSJカフェ限定の個別キーホルダー！\n推しメンキーホルダーをぶら下げると\nいつもよりハッピーになれるかも！？\n「たしか清純派が売りだったのにキスプリクラが流出しちゃった子だったような…」"},
            {"hint", "twitter、facebook、LINEに\n5回シェアする"},
            {"score", 3},
            {"limit", "none"}
        },
        new Hashtable() {
            {"id", 21},
            {"name", "個別生写真"},
            {"title", "￥1,500 (税込) \n梅田 にいな"},
            {"description", "FSJネットショップ限定の個別生写真！\n売り切れ必至の人気商品！\n「たしか整形疑惑が持ち上がっている子だったような…」"},
            {"hint", "アプリのレビュー評価をする\n（設定画面の「アプリを評価」\nから遷移）"},
            {"score", 3},
            {"limit", "none"}
        },
        new Hashtable() {
            {"id", 22},
            {"name", "サイン色紙"},
            {"title", "￥8,000（税込）\n萌田 冷子"},
            {"description", "FSJメンバーの直筆サイン色紙！\n数量限定なので急いで！\n「たしか合コンで泥酔して、お尻丸出しの写真をスクープされた子だったような…」"},
            {"hint", "マジカルロードの速度を\n150km/h以上で150秒間継続する"},
            {"score", 5},
            {"limit", "none"}
        },
        new Hashtable() {
            {"id", 23},
            {"name", "サイン色紙"},
            {"title", "￥8,000（税込）\n成瀬 すず"},
            {"description", "FSJメンバーの直筆サイン色紙！\n数量限定なので急いで！\n「いろいろあって付き合うことになったオレの彼女、ちなみにサイン色紙は付き合う前に購入済み…」"},
            {"hint", "？？？"},
            {"score", 5},
            {"limit", "none"}
        }
    };
    /// コレクション一覧に表示するコレクションストーリー一覧
    public static Dictionary<int, Hashtable[]> collectionBooksList = new Dictionary<int, Hashtable[]>() {
        {0, new Hashtable[1] {
            new Hashtable() {
                {"id", 0},
                {"meter", 2},
                {"text", new List<string> {
                    "「仕事内容の説明が終わると、\n隣にいた男に話しかけられた。」",
                    "「何の担当だった？」",
                    "「えっあっえーと～、\nハガシです。\n６番レーンの。」",
                    "「あっオレも５番レーンのハガシ。」",
                    "「俺は、ハヤシ。\nハガシのハヤシ。なんつって。\n握手会は常連だからわかんないことあったらいつでも聞いてくれ。 」",
                    "「うっす。」",
                    "「名前なんてーの？」",
                    "「タナカです。」",
                    "ハヤシと名乗る男は、\n俺よりだいぶ年上で筋肉隆々だった。",
                    "ハヤシさんとオレはそれぞれのレーンに向かった。\n途中、ＦＳＪ４８のメンバーが勢ぞろいしていた。",
                    "「やっぱかわいいなーＦＳＪは！」\nハヤシさんが言ってきた。\n「そうっすねー。」"
                }}
            }
        }},
        {1, new Hashtable[3] {
            new Hashtable() {
                {"id", 0},
                {"meter", 15},
                {"text", new List<string> {
                    "もう一人の成瀬すずのところにも人はそこそこいる。",
                    "ファンＡ「こないだFSJTVみたよ～、かわいかったよ～」\nすず「ありがとうございますー」\nファンＡ「また会いにいくからね～」\nすず「はいー」\nオレ「お時間ですー」",
                    "ファンＢ「あ、この前ブログみたよ！」\nすず「そーですか。」\nファンＢ「…」\nすず「…」",
                    "なんかそっけないな。\nこれが塩対応というやつか。",
                    "握手会終盤、\n配送センターで立ち仕事には\n慣れているとはいえ\nなかなかしんどいな。",
                    "ＦＳＪの二人の声がかすれてきていた。"
                }}
            },
            new Hashtable() {
                {"id", 1},
                {"meter", 30},
                {"text", new List<string> {
                    "ＦＳＪの二人の声がかすれてきていた。",
                    "明らかにオラついたガラの悪いやつが現れた。",
                    "「おいお前ら！へらへらしやがって\n調子乗ってんじゃねーぞ！！！」",
                    "大声で罵声を浴びせてきた。",
                    "すると成瀬すずがムッとした顔で\n「へらへらしてないし」\nと小さい声でつぶやいた。",
                    "「あぁ！？」\n男は成瀬すずのほうに向かって拳を振り上げ殴ろうとした。\nオレは反射的に体が動いて成瀬すずの前に立っていた。",
                    "そしてかわりに殴られた。",
                    "「ゴンッ！！」\nと強い音とともに\nオレは床に倒れた。",
                    "「キャー」\n甲高い悲鳴が会場に鳴り響いた。",
                    "暴行男は\n「チッまた来るからなっ！」\nと言って走って逃げていったが、すぐに周りのスタッフに取り押さえられて、裏に連れていかれた。"
                }}
            },
            new Hashtable() {
                {"id", 2},
                {"meter", 45},
                {"text", new List<string> {
                    "「いてて…」",
                    "「大丈夫ですか！！？」",
                    "二人のアイドルたちが\nオレのところに駆け寄ってきた。",
                    "「ボクは大丈夫です。\nお二人はお怪我ないですか？」",
                    "「私たちは…」",
                    "成瀬すずが言いかけたところで、\n怒鳴り声と悲鳴を聞きつけた\n他のスタッフたちが駆けつけてきた。",
                    "ＦＳＪの二人はすぐさまその場から連れていかれた。"
                }}
            }
        }},
        {2, new Hashtable[4] {
            new Hashtable() {
                {"id", 0},
                {"meter", 68},
                {"text", new List<string> {
                    "ハガシの仕事が終わり、\n約束の場所に向かった。",
                    "周りを見渡しても\nそれらしい人がいない。",
                    "やっぱり冗談か。\nあんなかわいい子が\n俺みたいな素人を誘うわけない。\n帰ろうと店から出ようとしたとき、隅のほうのテーブルの人が目に入った。",
                    "ニット帽に眼鏡姿の成瀬すずだった。",
                    "芸能人オーラを\n完全に消していたので\n気付くのに時間がかかった。"
                }}
            },
            new Hashtable() {
                {"id", 1},
                {"meter", 136},
                {"text", new List<string> {
                    "「あっあの成瀬すずさんですよね？」",
                    "「はいっ来てくれてありがとうございます」\n「あの、大丈夫なんですか？\n二人で会うのとか…」\n「ここなら、他のメンバーもよく来ているので安心してください。」\n「へぇ、そうなんですね。」",
                    "成瀬すずは握手会の時と違い\n感じがよかった。",
                    "そのことを成瀬すずに聞いてみた。",
                    "「握手会の時、元気なかったみたいだけど気のせいかな？」",
                    "「最近、嫌なことが続いていて、\nうまく笑えなくなってしまって。\n限界になっていたところにあの事件があって、\n貴方に助けてもらって目が覚めたというか…貴方はすずのラッキーパーソンなんです！」",
                    "「ラッキーパーソン？？」\n「はい！」",
                    "なんだかよくわからないけど前向きになってもらえたみたいでよかった。\nそれよりなによりアイドルと一緒に食事をしている。\nこの状況に酔ってるオレがいた。"
                }}
            },
            new Hashtable() {
                {"id", 2},
                {"meter", 204},
                {"text", new List<string> {
                    "「タナカさんがハガシのバイト始めたきっかけって何だったんですか？」",
                    "「オレの場合は、前のバイトをクビになって、別の仕事を派遣会社に紹介してもらったってゆう大した理由でもないよ。」",
                    "「そうなんですかー。バイトなんでクビになっちゃったんですかー？」",
                    "「それは、その…破損品を盗んだ先輩のかわりに…」\nおれはバイトをクビになった経緯を一通り話した。",
                    "成瀬すずはなぜか申し訳なさそうな顔をしていた。",
                    "店を出ると、不審なワゴン車がとまっていて警戒した。",
                    "成瀬すずはワゴン車に\n気づいていないのか、\n手をつないできた。"
                }}
            },
            new Hashtable() {
                {"id", 3},
                {"meter", 272},
                {"text", new List<string> {
                    "しかし、いきなりどうしたんだろう。\n店の外はむしろ警戒しないといけないはずなのに。\n成瀬すず、もしかしてオレの事好きで我慢できなくなったとか？\nまさか、そんなはずないよな。とか馬鹿なことを考えていた。",
                    "すずはさらに大胆になって\n腕を組んで来たり、\n耳元で囁いてきた。\n「今日は相談に乗ってくれてありがとうございました。楽しかったです。」",
                    "「いや、全然。こちらこそ。」",
                    "「これ、わたしのアドレスです。\nよかったら連絡ください。」",
                    "そういって角を曲がったところに\n止まっていた黒い車に\n乗り込んで行ってしまった。",
                    "家に帰って成瀬すずに連絡しようと思って文章を考えてみたが、本当にこのまま連絡していいものなのか。\nアイドルとの恋愛は禁止って言われてるし。\nバレたらお互いクビになってしまう。"
                }}
            }
        }},
        {3, new Hashtable[3] {
            new Hashtable() {
                {"id", 0},
                {"meter", 238},
                {"text", new List<string> {
                    "オレはおろおろしながら聞いた。\n「やりたくないことって何？」\n成瀬すずはしばらくうつむいたままでボソッとつぶやいた。\n「マクラ…」",
                    "「マクラって枕営業ってこと？」",
                    "「うん、そう。」\n「枕営業なんて、ダメだよ！\nオレが社長の所に行って話してくるよ！」",
                    "「でも、うまくいけばやらずにすむかも…」",
                    "オレはいつになく熱くなっていた。\n「すずちゃんはそんなことやらなくても絶対に成功するよ！\nオレ応援してるから！！」",
                    "「タナカさん…」\n「ごめんなさい、そろそろ帰らなくちゃ。」\n成瀬すずは泣きそうな顔で言った。",
                    "オレたちが店を出ると、また怪しいワゴン車が止まっていた。"
                }}
            },
            new Hashtable() {
                {"id", 1},
                {"meter", 476},
                {"text", new List<string> {
                    "またあのワゴンか。",
                    "すると突然成瀬すずが抱きついてきた。",
                    "ワゴン車の窓が開いていてそこからカメラが覗いていた。",
                    "「すずちゃんここはダメだよ。\nそこにカメラが…」",
                    "すると成瀬すずの唇がオレの唇に重なった。\n同時に、眩しい光を浴びながらフラッシュ音が響いた。"
                }}
            },
            new Hashtable() {
                {"id", 2},
                {"meter", 714},
                {"text", new List<string> {
                    "オレはこのままキスしていたい気持ちをぐっとこらえ、\nワゴン車に向かって走って行った。\n「すいません！！やめてもらえますか！！」",
                    "そういって少し開いていた窓の間から覗くと、そこにいたのは、握手会のバイトの時に一緒に働いていたハヤシさんだった。",
                    "「えっ！　ハヤシさん！\nなにしてるんですか！？」",
                    "「わりぃ、ずっとつけてた。\nだってお前ずりぃじゃん。\nアイドルとデートなんてさ。\nしかもオレが大好きなすずちゃんと。」",
                    "「ハヤシさん応援してくれるって言ってたじゃないですか！」",
                    "「甘いよ、お前。\nオレがどれだけすずちゃんの事応援してると思ってんだよ！\nポッとでのお前がいいとこどりしやがって！」",
                    "すると成瀬すずがハヤシさんの近くに寄ってきた。",
                    "「ハヤシさんいつも応援してくれてありがとう。\nハヤシさんの気持ちちゃんと伝わってるよ。\nだからもうこんな事しないでね。\nすず悲しいな。」",
                    "「すずちゃん…ごめん…もう絶対しないよ。」",
                    "「タナカも悪かったな！」",
                    "そう言ってハヤシさんの車は夜の街へ消えていった。",
                    "「まったくハヤシさんは困ったもんだね…すずちゃん大丈夫？」",
                    "と話しかけたが、成瀬すずの姿はなかった。",
                    "それから成瀬すずに会うことは一度もなかった。"
                }}
            }
        }},
        {4, new Hashtable[7] {
            new Hashtable() {
                {"id", 0},
                {"meter", 225},
                {"text", new List<string> {
                    "前にも話したけど、わたし、事務所から、接待という名の枕営業をさせられそうになっていて、いままでなんとかかわしていたんだけど、握手会の前日、事務所の社長に呼び出されて「そろそろ始めようか。」\nって言われてもう限界だった。",
                    "だから、不祥事を起こしてＦＳＪを卒業しようと計画を立てたの。"
                }}
            },
            new Hashtable() {
                {"id", 1},
                {"meter", 450},
                {"text", new List<string> {
                    "タナカさんが私たちを助けてくれたとき、この人だ！この人がわたしのラッキーパーソンだ！って直感で思って、近づきました。",
                    "デートに誘ってタナカさんとスキンシップをたくさんとって、\nそのシーンを私が呼んだ記者に撮らせて熱愛発覚をさせようとしていたの。"
                }}
            },
            new Hashtable() {
                {"id", 2},
                {"meter", 675},
                {"text", new List<string> {
                    "自分でも腹黒いアイドルだって思う。",
                    "そうじゃないと芸能界生きていけない所もあって、しかたがないって\nこんな自分をずっと許してきた。"
                }}
            },
            new Hashtable() {
                {"id", 3},
                {"meter", 900},
                {"text", new List<string> {
                    "だけど、タナカさんとメールしたり会ったりしているうちに\n申し訳ない気持ちと一緒に\nなんだかドキドキして、\nデートの服とかおしゃれしたりして\nいつしか本当にあなたのことが\n好きになってしまいました。\n私がしてしまったことと、\nこの気持ちを伝えなくちゃと思い\nメールを送りました。"
                }}
            },
            new Hashtable() {
                {"id", 4},
                {"meter", 1150},
                {"text", new List<string> {
                    "もし、許してもらえるなら\n返信をください。\n\n本当にごめんなさい。\n\nそしてあなたの事が大好きです。\n\nすず"
                }}
            },
            new Hashtable() {
                {"id", 5},
                {"meter", 1350},
                {"text", new List<string> {
                    "オレは真実を知っても\n成瀬すずのことが好きだったし\n許していた。",
                    "成瀬すずと出会って\n少しだけ自分に自信がついた。",
                    "オレはすずに返事を返した。",
                    "[toすず]\nタナカです。\nとにかく会いましょう。\n話はそれから。\nタナカ"
                }}
            },
            new Hashtable() {
                {"id", 6},
                {"meter", 1575},
                {"text", new List<string> {
                    "[toタナカ]\n今からＳＨＩＮＯＢＩこれますか？\nすず",
                    "オレはすずの元に走って行った。"
                }}
            }
        }}
    };
}
