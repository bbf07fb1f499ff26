/*
 * Drives the Story screen through the Scene test harness and reads the UI by object path. Each
 * test builds a Scene from the round and chapter the test expects, starts a story through
 * MainManager.StartStory, and steps it with NextPage plus Run or Frames. Tests check which pages
 * appear, the timed animations, and what follows the last page: the return mode, ads, the share
 * and review screens, and the next round.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoryTests
{
	[Fact]
	public void NewGamePrologueShowsTheTutorialWithArrowsThenEnds()
	{
		using (Scene scene = new Scene(0, 0))
		{
			scene.mm.StartStory(MainManager.Mode.proStory, 0, false);
			scene.Run();
			List<string> pages = new List<string>();
			// The loop ends when the story clears itself, and the 100-page cap stops the test if
			// it never does.
			while (scene.story != null && pages.Count < 100)
			{
				pages.Add(scene.Text("Scenario(Text)"));
				// On tutorial page 4 the skip button shows, and the flick arrow must move down at
				// least 1 unit within 30 frames without passing below 210.
				if (pages[pages.Count - 1].EndsWith("[4/19]"))
				{
					Assert.True(scene.Find("Skip").activeSelf);
					Transform arrow = scene.Find("Tutorial/Flick(Image)").transform;
					float y = arrow.localPosition.y;
					scene.Frames(30);
					Assert.InRange(arrow.localPosition.y, 210f, y - 1f);
				}
				scene.story.NextPage();
				scene.Run();
			}
			int last = -1;
			// FindIndex gives -1 for a missing page, and -1 is never greater than last, so pages 1
			// to 19 must all appear and in order.
			for (int n = 1; n <= 19; n++)
			{
				int index = pages.FindIndex(page => page.EndsWith("[" + n + "/19]"));
				Assert.True(index > last, "page " + n);
				last = index;
			}
			Assert.Equal(MainManager.Mode.main, scene.mm.GetMode());
		}
	}

	[Fact]
	public void LaterPrologueShowsTitlePictureAndSoundThenEnds()
	{
		using (Scene scene = new Scene(0, 3))
		{
			scene.mm.StartStory(MainManager.Mode.proStory, 3, false);
			scene.Run();
			// Chapter index 3 is shown as chapter 4, so the title display is one-based.
			Assert.Equal("第 4 章", scene.Text("Title/Chapter(Text)"));
			Assert.Equal("スキャンダル", scene.Text("Title/Title(Text)"));
			Assert.Equal(3, UIDetail.chapter);
			Assert.Equal("se2", SoundManager.Instance.seSource.clip.name);
			// Skip stays hidden here, unlike the round 0 chapter 0 prologue with its tutorial.
			Assert.False(scene.Find("Skip").activeSelf);
			scene.story.NextPage();
			scene.Run();
			Assert.False(scene.Find("Title").activeSelf);
			Assert.False(scene.Find("Fade(Image)").activeSelf);
			Assert.Equal("04_a", scene.Find("Picture(Image)").GetComponent<Image>().sprite.name);
			Assert.Equal("bgm4", SoundManager.Instance.bgmSource.clip.name);
			Assert.True(SoundManager.Instance.bgmSource.isPlaying && SoundManager.Instance.bgmSource.loop);
			scene.story.NextPage();
			scene.Run();
			Assert.Equal("成瀬すずは１５分遅刻してきた。", scene.Text("Scenario(Text)"));
			scene.TapToEnd();
			Assert.Null(scene.story);
			Assert.Equal(MainManager.Mode.main, scene.mm.GetMode());
		}
	}

	[Fact]
	public void LastEpilogueShowsClosingMessagesShareAndReviewThenNextRound()
	{
		using (Scene scene = new Scene(0, 4))
		{
			scene.mm.StartStory(MainManager.Mode.epiStory, 4, true);
			scene.Run();
			// On round 0 in the final chapter, the last two pages are the closing messages.
			List<string> pages = scene.TapToEnd();
			Assert.StartsWith("ゲームを最後まで", pages[pages.Count - 2]);
			Assert.StartsWith("ストーリーは完結しましたが", pages[pages.Count - 1]);
			Assert.Equal("完", scene.Text("ShareBack/Continue(Text)"));
			Assert.True(scene.Find("ShareBack/Share(Text)").activeSelf);
			Story story = scene.story;
			// Extra taps on the share screen neither end nor replace the story, and only
			// EpiLastNext moves past it.
			story.NextPage();
			story.NextPage();
			scene.Run();
			Assert.Same(story, scene.story);
			Assert.True(scene.Find("ShareBack").activeSelf);
			// The first EpiLastNext opens the review request, and the second starts a new Story
			// for round 1, chapter 0 in prologue mode.
			story.EpiLastNext();
			Assert.True(scene.Find("RequestReview").activeSelf);
			story.EpiLastNext();
			scene.Run();
			Assert.NotSame(story, scene.story);
			Assert.Equal(MainManager.Mode.proStory, scene.mm.GetMode());
			Assert.Equal(1, scene.mm.round);
			Assert.Equal(0, scene.mm.chapter);
			Assert.Equal("第 1 章", scene.Text("Title/Chapter(Text)"));
		}
	}

	[Fact]
	public void ManualFromTheSettingsPlaysToTheCreditsThenEnds()
	{
		using (Scene scene = new Scene(1, 2))
		{
			scene.mm.StartStory(MainManager.Mode.setting, 0, false);
			scene.Run();
			Assert.Equal("イベントスタッフ\nマニュアル\n\n[1/19]", scene.Text("Scenario(Text)"));
			Assert.True(scene.Find("Skip").activeSelf);
			List<string> pages = scene.TapToEnd();
			// The manual runs 22 pages, credits included, and then returns to settings with the
			// banner shown.
			Assert.Equal(22, pages.Count);
			Assert.Contains(pages, page => page.StartsWith("(C)DOVA-SYNDROME"));
			Assert.Null(scene.story);
			Assert.Equal(MainManager.Mode.setting, scene.mm.GetMode());
			Assert.True(AdNetwork.bannerVisible);
		}
	}

	[Fact]
	public void CollectionPrologueEndsWithInterstitialAndBanner()
	{
		using (Scene scene = new Scene(0, 0))
		{
			scene.mm.StartStory(MainManager.Mode.collection, 2, false);
			scene.Run();
			Assert.Equal("お忍び", scene.Text("Title/Title(Text)"));
			Assert.True(scene.Find("Skip").activeSelf);
			scene.TapToEnd();
			// The interstitial is only seen through the log text the harness captures.
			Assert.Contains("[ad] interstitial 4", scene.output.ToString());
			Assert.True(AdNetwork.bannerVisible);
		}
	}

	[Fact]
	public void PlayAllSkipAndPictureSwap()
	{
		using (Scene scene = new Scene(0, 0))
		{
			scene.mm.StartStory(MainManager.Mode.proStory, 1, false);
			scene.Run();
			scene.story.NextPage();
			scene.Run();
			scene.story.NextPage();
			// After PlayAll and one frame, the story is waiting with the whole page text shown.
			scene.story.PlayAll();
			scene.Frames(1);
			Assert.Equal(Story.Mode.wait, scene.story.GetMode());
			Assert.Equal("「初めまして～、いつもみてるよ～。\n頑張ってください。また来るね～」", scene.Text("Scenario(Text)"));
			Image picture = scene.Find("Picture(Image)").GetComponent<Image>();
			string name = picture.sprite.name;
			scene.Frames(300);
			// The picture alternates between 02_a and 02_b every 300 frames, whichever one it
			// starts on.
			Assert.Equal(name == "02_a" ? "02_b" : "02_a", picture.sprite.name);
			scene.Frames(300);
			Assert.Equal(name, picture.sprite.name);
			scene.story.ProStoryTutorialSkip();
			scene.Frames(1);
			Assert.Null(scene.story);
			Assert.Equal(MainManager.Mode.main, scene.mm.GetMode());
		}
	}

	/// <summary>
	/// Only the round 0 prologue gets the tutorial pages, giving 43 pages, and the other cases give
	/// 21.
	/// </summary>
	[Theory]
	[InlineData(MainManager.Mode.proStory, 0, 43)]
	[InlineData(MainManager.Mode.proStory, 1, 21)]
	[InlineData(MainManager.Mode.collection, 0, 21)]
	public void TutorialPagesOnlyInTheNewGamePrologue(MainManager.Mode mode, int round, int count)
	{
		using (Scene scene = new Scene(round, 0))
		{
			scene.mm.StartStory(mode, 0, false);
			scene.Run();
			List<string> pages = scene.TapToEnd();
			Assert.Equal(count, pages.Count);
			Assert.Equal(count > 21, pages.Exists(page => page.Contains("/19]")));
		}
	}

	/// <summary>
	/// Review appears only for round 0, chapter 0, and "完" appears only in chapter 4; none of these
	/// cases shows the closing messages.
	/// </summary>
	[Theory]
	[InlineData(0, 0, true, "つづく")]
	[InlineData(0, 1, false, "つづく")]
	[InlineData(1, 0, false, "つづく")]
	[InlineData(1, 4, false, "完")]
	public void ClosingMessagesAndReviewOnlyOnTheFirstRound(int round, int chapter, bool review, string shareText)
	{
		using (Scene scene = new Scene(round, chapter))
		{
			scene.mm.StartStory(MainManager.Mode.epiStory, chapter, true);
			scene.Run();
			List<string> pages = scene.TapToEnd();
			Assert.DoesNotContain(pages, page => page.StartsWith("ゲームを最後まで"));
			Assert.Equal(shareText, scene.Text("ShareBack/Continue(Text)"));
			Story story = scene.story;
			story.EpiLastNext();
			Assert.Equal(review, scene.Find("RequestReview").activeSelf);
			// When review is shown, the first EpiLastNext keeps the same story in epilogue mode,
			// and otherwise it moves on.
			Assert.Equal(review, scene.story == story && scene.mm.GetMode() == MainManager.Mode.epiStory);
		}
	}

	[Fact]
	public void CollectionEpilogueHidesTheShareButtons()
	{
		using (Scene scene = new Scene(0, 0))
		{
			scene.mm.StartStory(MainManager.Mode.collection, 3, true);
			scene.Run();
			scene.TapToEnd();
			Assert.True(scene.Find("ShareBack").activeSelf);
			Assert.Equal("つづく", scene.Text("ShareBack/Continue(Text)"));
			Assert.False(scene.Find("ShareBack/Share(Text)").activeSelf);
			Assert.False(scene.Find("ShareBack/Black(Image)").activeSelf);
			Assert.False(scene.Find("ShareBack/White(Image)").activeSelf);
			// Tapping past a collection epilogue's share screen logs no interstitial.
			scene.story.NextPage();
			Assert.DoesNotContain("interstitial", scene.output.ToString());
		}
	}
}
