/*
 * Defines purchase outcomes and the interfaces a processor uses to handle a custom purchase and
 * record how it resolved.
 */
namespace GoogleMobileAds.Api {
	public enum PurchaseResolutionType {
		Failure,
		Success,
		Cancelled,
		InvalidProduct
	}

	public interface ICustomInAppPurchase {
		string ProductId { get; }
		void RecordResolution(PurchaseResolutionType resolution);
	}

	public interface ICustomInAppPurchaseProcessor {
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}
}
