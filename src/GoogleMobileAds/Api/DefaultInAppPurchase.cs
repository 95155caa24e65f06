/*
 * Interfaces for a processor that checks SKUs, handles completed purchases and supplies an Android
 * public key.
 */
namespace GoogleMobileAds.Api {
	public interface IInAppPurchaseResult {
		string ProductId { get; }
		void FinishPurchase();
	}

	public interface IDefaultInAppPurchaseProcessor {
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
		bool IsValidPurchase(string sku);
		string AndroidPublicKey { get;  }
	}

}
