// Stand-in for the Android billing plugin (Google Play billing is not rebuilt): the purchase
// manager, a singleton on its own object, answers on a later frame, as the store does. It takes no
// payment: a purchase fails with response 1, unless a test's own call to TakePayment has made it
// take payment. Then the SKU is owned, buying an owned SKU fails with response 7, and consuming an
// owned SKU succeeds and frees it.
using System.Collections.Generic;
using UnityEngine;
using UnionAssets.FLE;

public class AndroidInAppPurchaseManager : EventDispatcher {

	public const string ON_PRODUCT_PURCHASED = "on_product_purchased";
	public const string ON_PRODUCT_CONSUMED = "on_product_consumed";
	public const string ON_BILLING_SETUP_FINISHED = "on_billing_setup_finished";
	public const string ON_RETRIEVE_PRODUC_FINISHED = "on_retrieve_produc_finished";

	private const int RESPONSE_OK = 0;
	private const int RESPONSE_UNPAID = 1;
	private const int RESPONSE_ITEM_ALREADY_OWNED = 7;
	private const int RESPONSE_ITEM_NOT_OWNED = 8;

	private static AndroidInAppPurchaseManager _instance;

	public AndroidInventory inventory = new AndroidInventory();

	private List<string> products = new List<string>();
	private bool takePayment;
	private List<KeyValuePair<string, BillingResult>> answers = new List<KeyValuePair<string, BillingResult>>();

	public static AndroidInAppPurchaseManager instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new GameObject("AndroidInAppPurchaseManager").AddComponent<AndroidInAppPurchaseManager>();
			}
			return _instance;
		}
	}

	// テスト専用：これを呼ばない限り支払いは受け付けない
	public void TakePayment()
	{
		takePayment = true;
	}

	public void addProduct(string SKU)
	{
		products.Add(SKU);
	}

	public void loadStore(string base64Key)
	{
		Answer(ON_BILLING_SETUP_FINISHED, RESPONSE_OK, "Setup successful", null);
	}

	public void retrieveProducDetails()
	{
		Answer(ON_RETRIEVE_PRODUC_FINISHED, RESPONSE_OK, products.Count + " products retrieved", null);
	}

	public void purchase(string SKU)
	{
		if (!takePayment)
		{
			Answer(ON_PRODUCT_PURCHASED, RESPONSE_UNPAID, "No payment was taken", SKU);
		} else if (inventory.IsProductPurchased(SKU))
		{
			Answer(ON_PRODUCT_PURCHASED, RESPONSE_ITEM_ALREADY_OWNED, "Item Already Owned", SKU);
		} else
		{
			inventory.purchases.Add(SKU);
			Answer(ON_PRODUCT_PURCHASED, RESPONSE_OK, "Purchase successful", SKU);
		}
	}

	public void consume(string SKU)
	{
		if (inventory.purchases.Remove(SKU))
		{
			Answer(ON_PRODUCT_CONSUMED, RESPONSE_OK, "Consume successful", SKU);
		} else
		{
			Answer(ON_PRODUCT_CONSUMED, RESPONSE_ITEM_NOT_OWNED, "Item not owned", SKU);
		}
	}

	private void Answer(string eventName, int response, string message, string SKU)
	{
		answers.Add(new KeyValuePair<string, BillingResult>(eventName, new BillingResult(response, message, SKU)));
	}

	// 前のフレームまでに受けた要求に答える
	private void Update()
	{
		List<KeyValuePair<string, BillingResult>> list = answers;
		answers = new List<KeyValuePair<string, BillingResult>>();
		foreach (KeyValuePair<string, BillingResult> answer in list)
		{
			dispatch(answer.Key, answer.Value);
		}
	}

	private void OnDestroy()
	{
		_instance = null;
	}
}

public class BillingResult
{
	public int response;
	public string message;
	public GooglePurchaseTemplate purchase;

	public BillingResult(int response, string message, string SKU)
	{
		this.response = response;
		this.message = message;
		purchase = new GooglePurchaseTemplate();
		purchase.SKU = SKU;
	}

	public bool isSuccess
	{
		get { return response == 0; }
	}
}

public class GooglePurchaseTemplate
{
	public string SKU;
}

public class AndroidInventory
{
	internal List<string> purchases = new List<string>();

	public bool IsProductPurchased(string SKU)
	{
		return purchases.Contains(SKU);
	}
}
