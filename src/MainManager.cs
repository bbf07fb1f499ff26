/*
 * Holds the saved progress of the game: round, chapter, zeni, and which goods and stories are
 * open. It also opens and closes the Story view. StartStory replaces any open story with a fresh
 * copy of the Story prefab. The End methods destroy the story, and ending an epilogue advances the
 * chapter and opens the next prologue. Start begins billing setup, and the remaining methods pass
 * requests on to the ad network, the shop cover and the zeni count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainManager : MonoBehaviour {

	public enum Mode
	{
		main,
		proStory,
		epiStory,
		collection,
		setting
	}

	public static MainManager Instance;

	public Camera mainCamera;
	public GameObject shopCover;

	// セーブされた進行状況
	public int round;
	public int chapter;
	public long zeni;

	// 開放済みの宝物（id順）とストーリー（章ごとにid順）
	public bool[] openGoods = new bool[SettingData.collectionGoodsList.Length];
	/// <summary>
	/// Stays empty until SetAllStory fills it with one flag array per chapter key of
	/// SettingData.collectionBooksList.
	/// </summary>
	public Dictionary<int, bool[]> openBooks = new Dictionary<int, bool[]>();

	private MainManager.Mode mode = Mode.main;
	private GameObject story;

	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		GameBillingManager.init();
	}

	public MainManager.Mode GetMode()
	{
		return mode;
	}

	/// <summary>
	/// Opens the Story view: the manual in setting mode, else the prologue or epilogue of chapter.
	/// A story still open is closed first.
	/// </summary>
	public void StartStory(MainManager.Mode mode, int chapter, bool epilogue)
	{
		// Destroy takes effect at the end of the frame, so the old story and the new one both
		// exist until then.
		Destroy(story);
		this.mode = mode;
		story = Instantiate(Resources.Load("Prefabs/Story")) as GameObject;
		if (mode == Mode.setting)
		{
			story.GetComponent<Story>().InitSettingManual();
		} else
		{
			story.GetComponent<Story>().Init(chapter, epilogue);
		}
	}

	public void EndProStory()
	{
		Destroy(story);
		story = null;
		mode = Mode.main;
	}

	public void EndEpiStory()
	{
		Destroy(story);
		story = null;
		// 最終章の次は２周目の第１章
		chapter++;
		if (chapter > 4)
		{
			round++;
			chapter = 0;
		}
		StartStory(Mode.proStory, chapter, false);
	}

	public void EndSettingStory()
	{
		// 設定画面は開いたまま
		Destroy(story);
		story = null;
	}

	public void ShowAdvertisingInterstitial(int id)
	{
		AdNetwork.ShowInterstitial(id);
	}

	public void SetVisibilityAdvertisingBanner(bool visible)
	{
		AdNetwork.SetBannerVisibility(visible);
	}

	public void ShopCover(bool visible)
	{
		shopCover.SetActive(visible);
	}

	public void SetPurchaseZeni(int zeni)
	{
		// Adds one purchase's amount to the saved total, which is held in a long.
		this.zeni += zeni;
	}

	public void SetAllStory()
	{
		foreach (Hashtable goods in SettingData.collectionGoodsList)
		{
			openGoods[(int)goods["id"]] = true;
		}
		foreach (KeyValuePair<int, Hashtable[]> books in SettingData.collectionBooksList)
		{
			openBooks[books.Key] = new bool[books.Value.Length];
			foreach (Hashtable book in books.Value)
			{
				openBooks[books.Key][(int)book["id"]] = true;
			}
		}
	}
}
