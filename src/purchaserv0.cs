using UnityEngine;
using UnityEngine.Purchasing;

public class purchaserv0 : MonoBehaviour, IStoreListener {

	public static purchaserv0 Instance;

	private IStoreController storeController;
	private IExtensionProvider storeExtensionProvider;

	private static readonly int[] coinPaketleri = { 100, 500, 1000, 2000, 4000, 5000, 10000 };

	void Awake () {
		Instance = this;
	}

	void Start () {
		var builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
		foreach (int c in coinPaketleri)
			builder.AddProduct ("coin" + c, ProductType.Consumable);
		builder.AddProduct ("noads", ProductType.NonConsumable);
		for (int k = 2; k <= 5; k++)
			builder.AddProduct ("levelpacket" + k, ProductType.NonConsumable);
		UnityPurchasing.Initialize (this, builder);
	}

	public void Buy100coin () { BuyProductID ("coin100"); }
	public void Buy500coin () { BuyProductID ("coin500"); }
	public void Buy1000coin () { BuyProductID ("coin1000"); }
	public void Buy2000coin () { BuyProductID ("coin2000"); }
	public void Buy4000coin () { BuyProductID ("coin4000"); }
	public void Buy5000coin () { BuyProductID ("coin5000"); }
	public void Buy10000coin () { BuyProductID ("coin10000"); }
	public void BuynoAds () { BuyProductID ("noads"); }
	public void BuyLevelPacket2 () { BuyProductID ("levelpacket2"); }
	public void BuyLevelPacket3 () { BuyProductID ("levelpacket3"); }
	public void BuyLevelPacket4 () { BuyProductID ("levelpacket4"); }
	public void BuyLevelPacket5 () { BuyProductID ("levelpacket5"); }

	void BuyProductID (string productId) {
		if (storeController != null) {
			storeController.InitiatePurchase (productId);
		} else {
			Debug.Log ("BuyProductID FAIL. Not initialized.");
		}
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions) {
		storeController = controller;
		storeExtensionProvider = extensions;
	}

	public void OnInitializeFailed (InitializationFailureReason error) {
		Debug.Log ("OnInitializeFailed InitializationFailureReason:" + error);
	}

	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs args) {
		string id = args.purchasedProduct.definition.id;
		playerPrefsDegerleri pp = playerPrefsDegerleri.control;

		if (id == "noads") {
			pp.noads = 1;
			pp.SavePlayerCoinData ();
			SignInOtomatik.signOtomatik.SendUserNoAdsData ();
		} else if (id.StartsWith ("levelpacket")) {
			int k = int.Parse (id.Substring (11));
			pp.levelpacket[k - 2] = 1;
			pp.SavePlayerCoinData ();
			SignInOtomatik.signOtomatik.SendUserLevelPacketData (k);
		} else if (id.StartsWith ("coin")) {
			pp.coin += int.Parse (id.Substring (4));
			pp.SavePlayerCoinData ();
			SignInOtomatik.signOtomatik.SendUserCoinData (pp.coin);
		} else {
			Debug.Log ("ProcessPurchase: FAIL. Unrecognized product: " + id);
		}
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason) {
		Debug.Log ("OnPurchaseFailed: " + product.definition.id + ", PurchaseFailureReason: " + failureReason);
	}
}
