using UnityEngine;
using UnionAssets.FLE;
using System.Collections.Generic;


public class GameBillingManager : MonoBehaviour {
    public const string BASE_64_KEY = "YOUR_BASE64_LICENSE_KEY";
    public const string GOODS_01 = "goods_01";
    public const string GOODS_02 = "goods_02";
    public const string GOODS_03 = "goods_03";
    public const string BOOK = "book";
    private const int GOODS_01_ZENI = 1000000;
    private const int GOODS_02_ZENI = 35000000;
    private const int GOODS_03_ZENI = 100000000;
    // 二重処理防止フラグ
    private static bool processing;
    private static bool _isInited = false;
    private static WWW www;
    private static bool ListnersAdded = false;
    private static Dictionary<string, int> goodsZeniList = new Dictionary<string, int>{{GOODS_01,GOODS_01_ZENI},{GOODS_02,GOODS_02_ZENI},{GOODS_03,GOODS_03_ZENI}};
    private static Dictionary<string, int> goodsNumberList = new Dictionary<string, int>{{GOODS_01,1},{GOODS_02,2},{GOODS_03,3}};

    // Use this for initialization
    public static void init() {
        if( ListnersAdded ){
            return;
        }
        AndroidInAppPurchaseManager.instance.addProduct( GOODS_01 );
        AndroidInAppPurchaseManager.instance.addProduct( GOODS_02 );
        AndroidInAppPurchaseManager.instance.addProduct( GOODS_03 );
        AndroidInAppPurchaseManager.instance.addProduct( BOOK );
        AndroidInAppPurchaseManager.instance.addEventListener(AndroidInAppPurchaseManager.ON_PRODUCT_PURCHASED, OnProductPurchased);
        AndroidInAppPurchaseManager.instance.addEventListener(AndroidInAppPurchaseManager.ON_PRODUCT_CONSUMED, OnProductConsumed);
        AndroidInAppPurchaseManager.instance.addEventListener(AndroidInAppPurchaseManager.ON_BILLING_SETUP_FINISHED, OnBillingConnected);
        AndroidInAppPurchaseManager.instance.loadStore(BASE_64_KEY);            
        ListnersAdded = true;
    }
    public static void purchase( string SKU ){
        if( processing ){
            return;
        }
        AndroidInAppPurchaseManager.instance.purchase( SKU );
        processing = true; // 二重処理防止
        MainManager.Instance.ShopCover( true );
        string uri = "http://billing.example/shop/shop.cgi?sku=" + SKU + "&a=purchase";
        www = new WWW( uri );
    }

    public static void consume( string SKU ){
        AndroidInAppPurchaseManager.instance.consume( SKU );
        string uri = "http://billing.example/shop/shop.cgi?sku=" + SKU + "&a=consume";
        www = new WWW( uri );
    }
    public static bool isInited {
        get {
            return _isInited;
        }
    }
    // 購入処理（Google Play上）
    // ここでprocessing = falseにしない！
    private static void OnProcessingPurchasedProduct( GooglePurchaseTemplate purchase ){
        switch( purchase.SKU ){
        case GOODS_01:
            consume( GOODS_01 );
                #if UNITY_EDITOR
            MainManager.Instance.SetPurchaseZeni (GOODS_01_ZENI);
            AndroidMessage.Create("購入が完了しました", GOODS_01_ZENI + "ゼニが追加されました");
            #endif
            break;
        case GOODS_02:
            consume( GOODS_02 );
                #if UNITY_EDITOR
            MainManager.Instance.SetPurchaseZeni (GOODS_02_ZENI);
            AndroidMessage.Create("購入が完了しました", GOODS_02_ZENI + "ゼニが追加されました");
            #endif
            break;
        case GOODS_03:
            consume( GOODS_03 );
                #if UNITY_EDITOR
            MainManager.Instance.SetPurchaseZeni (GOODS_03_ZENI);
            AndroidMessage.Create("購入が完了しました", GOODS_03_ZENI + "ゼニが追加されました");
            #endif
            break;
        case BOOK:
            MainManager.Instance.SetAllStory();
                // 多重購入は禁止する
            AndroidMessage.Create("購入が完了しました", "ストーリー・宝物を開放しました。");
                processing = false;
                MainManager.Instance.ShopCover( false );
            break;
        }
    }
    // 消費処理（Google Play上）この後にセーブ処理している
    // ゲーム上での処理
    private static void OnProcessingConsumeProduct( GooglePurchaseTemplate purchase ) {
        switch( purchase.SKU ){
        case GOODS_01:
                // 購入完了を通知
                // ゲーム上での消費が終わったタイミングで購入完了とする
            MainManager.Instance.SetPurchaseZeni (GOODS_01_ZENI);
            AndroidMessage.Create("購入が完了しました", GOODS_01_ZENI + "ゼニが追加されました");
            break;

        case GOODS_02:
                // 購入完了を通知
            MainManager.Instance.SetPurchaseZeni (GOODS_02_ZENI);
            AndroidMessage.Create("購入が完了しました", GOODS_02_ZENI + "ゼニが追加されました");
            break;

        case GOODS_03:
                // 購入完了を通知
            MainManager.Instance.SetPurchaseZeni (GOODS_03_ZENI);
            AndroidMessage.Create("購入が完了しました", GOODS_03_ZENI + "ゼニが追加されました");
            break;
        }
                // 購入完了後に多重購入防止フラグをfalseに戻す
            processing = false;
            MainManager.Instance.ShopCover( false );
    }
    private static void OnProductPurchased( CEvent e ){
        BillingResult result = e.data as BillingResult;
        if( result.isSuccess ){
            string uri = "http://billing.example/shop/shop.cgi?sku=" + result.purchase.SKU + "&a=purchase_success";
            www = new WWW( uri );
            OnProcessingPurchasedProduct( result.purchase );
        } else {
            string uri = "http://billing.example/shop/shop.cgi?sku=" + result.purchase.SKU + "&a=purchase_failed";
            www = new WWW( uri );
            // アイテム購入済み
            if (result.purchase.SKU == BOOK && result.response == 7) {
                AndroidMessage.Create("Product Purchase Failed", "このアイテムは購入済みです");
            // 状況不明の購入失敗
            } else {
                AndroidMessage.Create("Product Purchase Failed", result.response.ToString() + " " + result.message);
            }
            processing = false;
            MainManager.Instance.ShopCover( false );
        }
    }

    private static void OnProductConsumed( CEvent e ){
        BillingResult result = e.data as BillingResult;
        if( result.isSuccess ){
            string uri = "http://billing.example/shop/shop.cgi?sku=" + result.purchase.SKU + "&a=consume_success";
            www = new WWW( uri );
            OnProcessingConsumeProduct( result.purchase );
        } else {
            string uri = "http://billing.example/shop/shop.cgi?sku=" + result.purchase.SKU + "&a=consume_failed";
            www = new WWW( uri );
            AndroidMessage.Create("Product Cousume Failed", result.response.ToString() + " " + result.message);
            processing = false;
            MainManager.Instance.ShopCover( false );
        }
    }


    //--------------------------------------

    //  INITIALIZATION
    //--------------------------------------

    private static void OnBillingConnected( CEvent e ) {
        BillingResult result = e.data as BillingResult;
        AndroidInAppPurchaseManager.instance.removeEventListener( AndroidInAppPurchaseManager.ON_BILLING_SETUP_FINISHED, OnBillingConnected);
        if(result.isSuccess) {
            AndroidInAppPurchaseManager.instance.addEventListener (AndroidInAppPurchaseManager.ON_RETRIEVE_PRODUC_FINISHED, OnRetrieveProductsFinised);
            AndroidInAppPurchaseManager.instance.retrieveProducDetails ();
        }
    }	


    private static void OnRetrieveProductsFinised( CEvent e ) {
        BillingResult result = e.data as BillingResult;
        AndroidInAppPurchaseManager.instance.removeEventListener( AndroidInAppPurchaseManager.ON_RETRIEVE_PRODUC_FINISHED, OnRetrieveProductsFinised);
        if (result.isSuccess) {
            UpdateStoreData();
            _isInited = true;
        }
    }

    private static void UpdateStoreData(){

        if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased( GOODS_01 )) {
            consume(GOODS_01);
        }

        if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased( GOODS_02 )) {
            consume(GOODS_02);
        }

        if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased( GOODS_03 )) {
            consume(GOODS_03);
        }
        if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased( BOOK )) {
            MainManager.Instance.SetAllStory();
        }
    }

}
