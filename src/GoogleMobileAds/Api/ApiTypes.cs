/*
 * Public types for the mobile ads plugin. They cover banner positions, gender, native ad type and
 * purchase outcomes, along with interfaces through which in-app purchases reach custom or default
 * processors.
 */
namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top = 0,
		Bottom = 1,
		TopLeft = 2,
		TopRight = 3,
		BottomLeft = 4,
		BottomRight = 5,
		Center = 6,
	}

	public enum Gender
	{
		Unknown = 0,
		Male = 1,
		Female = 2,
	}

	public interface ICustomInAppPurchase
	{
		string ProductId { get; }
		void RecordResolution(PurchaseResolutionType resolution);
	}

	public interface ICustomInAppPurchaseProcessor
	{
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}

	public interface IDefaultInAppPurchaseProcessor
	{
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
		bool IsValidPurchase(string sku);
		string AndroidPublicKey { get; }
	}

	public interface IInAppPurchaseResult
	{
		string ProductId { get; }
		void FinishPurchase();
	}

	public enum NativeAdType
	{
		CustomTemplate = 0,
	}

	public enum PurchaseResolutionType
	{
		/// <summary>
		/// RecordResolution on a custom purchase reports one of these four outcomes.
		/// </summary>
		Failure = 0,
		Success = 1,
		Cancelled = 2,
		InvalidProduct = 3,
	}
}
