// The start: a console program that does the engine's part. It builds the scene as Unity would load
// it, reads typed lines, runs frames of 1/60 s after each and prints the screen with the game time.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Program {

	/// <summary>
	/// One frame of game time, which RunFrames passes to Engine.RunFrame and adds to time, so 60
	/// frames show as one second.
	/// </summary>
	private const float FRAME_TIME = 1f / 60f;
	/// <summary>
	/// 60 × 60 × 10 = 36000 frames, the same cap that Scene.Run uses in the tests.
	/// </summary>
	private const int FRAME_MAX = 60 * 60 * 10;	// 10分で打ち切り
	private const string USAGE = "round N | chapter N | prologue | epilogue | collection N prologue|epilogue | manual | tap | all | skip | share | buy SKU";

	private static MainManager mm;
	private static SoundManager sm;
	/// <summary>
	/// Game time in seconds, summed over every frame run since the start and printed by PrintScreen
	/// with two decimals.
	/// </summary>
	private static float time;

	public static void Main()
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		GameObject camera = new GameObject("Main Camera");
		GameObject manager = new GameObject("MainManager");
		mm = manager.AddComponent<MainManager>();
		sm = manager.AddComponent<SoundManager>();
		manager.AddComponent<ResourceSprite>();
		mm.mainCamera = camera.AddComponent<Camera>();
		// The cover must exist and start inactive, because RunFrames keeps looping while it is
		// active and PrintScreen reads it.
		mm.shopCover = new GameObject("ShopCover");
		mm.shopCover.SetActive(false);
		// The first frames run before any input: MainManager's Start calls
		// GameBillingManager.init, and RunFrames waits until isInited is true or FRAME_MAX frames
		// have passed.
		RunFrames();
		Console.WriteLine(USAGE);

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// RemoveEmptyEntries drops repeated spaces, so "  round   3 " gives {"round", "3"}; a
			// blank line gives no words, matches no command and prints USAGE.
			if (Command(line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)))
			{
				RunFrames();
				PrintScreen();
			} else
			{
				Console.WriteLine(USAGE);
			}
		}
	}

	private static bool Command(string[] words)
	{
		Story story = UnityEngine.Object.FindObjectOfType<Story>();
		// number stays -1 when there is no second word or it is not an integer, and every numeric
		// check below rejects -1; "round x" and "round -2" both print USAGE.
		int number = -1;
		if (words.Length >= 2 && !int.TryParse(words[1], out number))
		{
			number = -1;
		}
		string command = words.Length == 0 ? string.Empty : words[0];
		// Only the first matching branch runs, and the word count is part of each pattern, so
		// "round 3 4" matches none.
		if (words.Length == 2 && command == "round" && number >= 0)
		{
			mm.round = number;
		} else if (words.Length == 2 && command == "chapter" && number >= 0 && number <= 4)
		{
			mm.chapter = number;
		} else if (words.Length == 1 && command == "prologue")
		{
			mm.StartStory(MainManager.Mode.proStory, mm.chapter, false);
		} else if (words.Length == 1 && command == "epilogue")
		{
			mm.StartStory(MainManager.Mode.epiStory, mm.chapter, true);
		} else if (words.Length == 3 && command == "collection" && number >= 0 && number <= 4 && (words[2] == "prologue" || words[2] == "epilogue"))
		{
			mm.StartStory(MainManager.Mode.collection, number, words[2] == "epilogue");
		} else if (words.Length == 1 && command == "manual")
		{
			mm.StartStory(MainManager.Mode.setting, 0, false);
		} else if (words.Length == 2 && command == "buy")
		{
			GameBillingManager.purchase(words[1]);
			// This is printed before any frame runs, so it shows whether purchase raised the cover
			// at once; RunFrames then waits until the cover is down again.
			Console.WriteLine("-- shop cover " + (mm.shopCover.activeSelf ? "on" : "off"));
		} else if (words.Length == 1 && story != null && command == "tap")
		{
			story.NextPage();
		} else if (words.Length == 1 && story != null && command == "all")
		{
			story.PlayAll();
		} else if (words.Length == 1 && story != null && command == "skip" && story.transform.FindChild("UI/Skip").gameObject.activeSelf)
		{
			story.ProStoryTutorialSkip();
		} else if (words.Length == 1 && story != null && command == "share" && story.transform.FindChild("UI/ShareBack").gameObject.activeSelf)
		{
			story.EpiLastNext();
		} else
		{
			return false;
		}
		return true;
	}

	// ストーリーが入力待ちになるか閉じるまで、購入中は答えが来るまでフレームを進める
	private static void RunFrames()
	{
		Story story;
		int frame = 0;
		// A do-while gives each command at least one frame, which is when a deferred Destroy or a
		// queued store answer takes effect.
		do
		{
			Engine.RunFrame(FRAME_TIME);
			frame++;
			time += FRAME_TIME;
			story = UnityEngine.Object.FindObjectOfType<Story>();
		} while (frame < FRAME_MAX && (!GameBillingManager.isInited || mm.shopCover.activeSelf || (story != null && story.GetMode() != Story.Mode.wait)));
	}

	private static void PrintScreen()
	{
		// The status line comes first; the story lines are printed only while a Story is found.
		Console.WriteLine("-- " + time.ToString("0.00") + " s, mode " + mm.GetMode() + ", round " + mm.round + ", chapter " + mm.chapter + ", zeni " + mm.zeni + ", shop cover " + (mm.shopCover.activeSelf ? "on" : "off") + ", banner " + (AdNetwork.bannerVisible ? "shown" : "hidden"));
		Story story = UnityEngine.Object.FindObjectOfType<Story>();
		if (story == null)
		{
			return;
		}
		Transform ui = story.transform.FindChild("UI");
		if (ui.FindChild("Title").gameObject.activeSelf)
		{
			Console.WriteLine("   title: " + Text(ui, "Title/Chapter(Text)") + " " + Text(ui, "Title/Title(Text)"));
		}
		// The speaker line needs both the plate shown and a name in it.
		if (ui.FindChild("PlateBack(Image)").gameObject.activeSelf && Text(ui, "Plate(Text)") != string.Empty)
		{
			Console.WriteLine("   speaker: " + Text(ui, "Plate(Text)"));
		}
		// Later lines of the text are indented nine spaces, the width of "   text: ", so they line
		// up under the first line.
		Console.WriteLine("   text: " + Text(ui, "Scenario(Text)").Replace("\n", "\n         "));
		Image picture = ui.FindChild("Picture(Image)").GetComponent<Image>();
		// "-" stands for a hidden picture or one without a sprite, and for BGM that is stopped or
		// has no clip.
		Console.WriteLine("   picture: " + (picture.gameObject.activeSelf && picture.sprite != null ? picture.sprite.name : "-") + ", BGM: " + (sm.bgmSource.isPlaying && sm.bgmSource.clip != null ? sm.bgmSource.clip.name : "-"));
		if (ui.FindChild("ShareBack").gameObject.activeSelf)
		{
			Console.WriteLine("   share screen: " + Text(ui, "ShareBack/Continue(Text)") + (ui.FindChild("ShareBack/Share(Text)").gameObject.activeSelf ? ", share buttons" : ", no share buttons"));
		}
		if (ui.FindChild("RequestReview").gameObject.activeSelf)
		{
			Console.WriteLine("   review prompt");
		}
		if (ui.FindChild("Skip").gameObject.activeSelf)
		{
			Console.WriteLine("   skip button");
		}
	}

	private static string Text(Transform ui, string path)
	{
		// A null text gives an empty string, so the Replace and empty-string checks in PrintScreen
		// work on it.
		return ui.FindChild(path).GetComponent<Text>().text ?? string.Empty;
	}
}
