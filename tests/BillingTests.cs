/*
 * Tests GameBillingManager's purchase flow against AndroidInAppPurchaseManager, which answers on a
 * later frame and fails every purchase with response 1 until TakePayment is called. The cases
 * cover setup on start, paid zeni goods, the book that opens all goods and stories, a second
 * purchase of the book, and unpaid purchases. Each test builds a Scene and runs frames until the
 * store has answered. It then checks zeni, the shop cover, the open flags, the printed dialogs and
 * the URL of the last log request. Scene's Dispose destroys the store and resets
 * GameBillingManager's flags, so owned SKUs and payment do not carry over between tests.
 */
using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using UnityEngine;
using Xunit;

public class BillingTests
{
	private static void AssertAllOpen(MainManager mm)
	{
		Assert.DoesNotContain(false, mm.openGoods);
		foreach (int chapter in SettingData.collectionBooksList.Keys)
		{
			Assert.Equal(SettingData.collectionBooksList[chapter].Length, mm.openBooks[chapter].Length);
			Assert.DoesNotContain(false, mm.openBooks[chapter]);
		}
	}

	// The last log request's sku and action, read as a query string is read.
	private static string LogRequest()
	{
		// Reads GameBillingManager's private static www field by reflection; for example, a URL
		// with sku=goods_02 and a=purchase gives "goods_02 purchase".
		WWW www = (WWW)typeof(GameBillingManager).GetField("www", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		NameValueCollection query = HttpUtility.ParseQueryString(new Uri(www.url).Query);
		return query["sku"] + " " + query["a"];
	}

	[Fact]
	public void InitConsumesOwnedGoodsAndOpensAnOwnedBook()
	{
		// The store owns both SKUs before the Scene exists, so setup finds them already bought.
		AndroidInAppPurchaseManager store = AndroidInAppPurchaseManager.instance;
		store.TakePayment();
		store.purchase(GameBillingManager.GOODS_01);
		store.purchase(GameBillingManager.BOOK);
		using (Scene scene = new Scene(0, 0))
		{
			Assert.False(GameBillingManager.isInited);
			scene.Run();
			Assert.True(GameBillingManager.isInited);
			// Run returns once setup is done and the cover is down; one more frame lets the
			// consume answer arrive before zeni is checked.
			scene.Frames(1);
			Assert.Equal(1000000, scene.mm.zeni);
			Assert.Contains("購入が完了しました: 1000000ゼニが追加されました", scene.output.ToString());
			Assert.False(store.inventory.IsProductPurchased(GameBillingManager.GOODS_01));
			AssertAllOpen(scene.mm);
		}
	}

	[Fact]
	public void PaidZeniIsAddedAndTheCoverTakenOff()
	{
		using (Scene scene = new Scene(0, 0))
		{
			scene.store.TakePayment();
			scene.Run();
			GameBillingManager.purchase(GameBillingManager.GOODS_02);
			// The cover is raised by the purchase call itself, before any frame runs.
			Assert.True(scene.mm.shopCover.activeSelf);
			Assert.Equal("goods_02 purchase", LogRequest());
			scene.Run();
			GameBillingManager.purchase(GameBillingManager.GOODS_03);
			scene.Run();
			// 35000000 + 100000000 = 135000000, the two amounts named in the messages checked
			// below.
			Assert.Equal(135000000, scene.mm.zeni);
			// The last log request is goods_03's consume, so a paid goods purchase ends in a
			// consume.
			Assert.Equal("goods_03 consume_success", LogRequest());
			Assert.Contains("購入が完了しました: 35000000ゼニが追加されました", scene.output.ToString());
			Assert.Contains("購入が完了しました: 100000000ゼニが追加されました", scene.output.ToString());
			Assert.False(scene.mm.shopCover.activeSelf);
		}
	}

	[Fact]
	public void PaidBookOpensEverythingAndCannotBeBoughtTwice()
	{
		using (Scene scene = new Scene(0, 0))
		{
			scene.store.TakePayment();
			scene.Run();
			GameBillingManager.purchase(GameBillingManager.BOOK);
			scene.Run();
			AssertAllOpen(scene.mm);
			Assert.Contains("購入が完了しました: ストーリー・宝物を開放しました。", scene.output.ToString());
			GameBillingManager.purchase(GameBillingManager.BOOK);
			scene.Run();
			// The second purchase is answered with response 7, because the store already holds the
			// SKU.
			Assert.Contains("Product Purchase Failed: このアイテムは購入済みです", scene.output.ToString());
			Assert.False(scene.mm.shopCover.activeSelf);
		}
	}

	[Fact]
	public void UnpaidPurchaseFailsAndASecondOneWhileProcessingIsIgnored()
	{
		using (Scene scene = new Scene(0, 0))
		{
			scene.Run();
			GameBillingManager.purchase(GameBillingManager.GOODS_01);
			GameBillingManager.purchase(GameBillingManager.GOODS_01);
			// The second call comes while the first is still being processed, so only one failure
			// is printed for both calls.
			Assert.True(scene.mm.shopCover.activeSelf);
			scene.Run();
			Assert.Single(Regex.Matches(scene.output.ToString(), "Product Purchase Failed: 1 "));
			Assert.Equal("goods_01 purchase_failed", LogRequest());
			Assert.False(scene.mm.shopCover.activeSelf);
			Assert.Equal(0, scene.mm.zeni);
			GameBillingManager.purchase(GameBillingManager.BOOK);
			scene.Run();
			// The book fails too, so there are two unpaid failures in all and openBooks stays
			// empty.
			Assert.Equal(2, Regex.Matches(scene.output.ToString(), "Product Purchase Failed: 1 ").Count);
			Assert.Empty(scene.mm.openBooks);
		}
	}
}
