using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scene as the start builds it, and the engine's frames. Dispose clears it all, as a new start
// of the game would: the store and GameBillingManager's static state begin afresh.
public class Scene : IDisposable
{
	public MainManager mm;
	public StringWriter output = new StringWriter();
	private TextWriter console = Console.Out;
	private GameObject[] objects;

	public Scene(int round, int chapter)
	{
		Console.SetOut(output);
		GameObject camera = new GameObject("Main Camera");
		GameObject manager = new GameObject("MainManager");
		mm = manager.AddComponent<MainManager>();
		manager.AddComponent<SoundManager>();
		manager.AddComponent<ResourceSprite>();
		mm.mainCamera = camera.AddComponent<Camera>();
		mm.shopCover = new GameObject("ShopCover");
		mm.shopCover.SetActive(false);
		mm.round = round;
		mm.chapter = chapter;
		objects = new GameObject[] { camera, manager, mm.shopCover };
	}

	public Story story
	{
		get { return UnityEngine.Object.FindObjectOfType<Story>(); }
	}

	public AndroidInAppPurchaseManager store
	{
		get { return AndroidInAppPurchaseManager.instance; }
	}

	// Frames of 1/60 s until the story waits for a touch or is gone and the store has answered.
	public void Run()
	{
		for (int frame = 0; frame < 36000; frame++)
		{
			Engine.RunFrame(1f / 60f);
			if (GameBillingManager.isInited && !mm.shopCover.activeSelf && (story == null || story.GetMode() == Story.Mode.wait))
			{
				return;
			}
		}
	}

	public void Frames(int count)
	{
		for (int frame = 0; frame < count; frame++)
		{
			Engine.RunFrame(1f / 60f);
		}
	}

	public GameObject Find(string path)
	{
		return story.transform.FindChild("UI/" + path).gameObject;
	}

	public string Text(string path)
	{
		return Find(path).GetComponent<Text>().text;
	}

	// Taps each page until the story is gone, shows the share screen or has shown the banner (the
	// end of a collection prologue); returns the pages' texts.
	public List<string> TapToEnd()
	{
		List<string> pages = new List<string>();
		while (story != null && !Find("ShareBack").activeSelf && !AdNetwork.bannerVisible && pages.Count < 100)
		{
			pages.Add(Text("Scenario(Text)"));
			story.NextPage();
			Run();
		}
		return pages;
	}

	public void Dispose()
	{
		while (story != null)
		{
			UnityEngine.Object.Destroy(story.gameObject);
			Engine.RunFrame(0f);
		}
		foreach (GameObject gameObject in objects)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		UnityEngine.Object.Destroy(store.gameObject);
		Engine.RunFrame(0f);
		foreach (string name in new string[] { "ListnersAdded", "_isInited", "processing" })
		{
			typeof(GameBillingManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		}
		AdNetwork.SetBannerVisibility(false);
		Console.SetOut(console);
	}
}
