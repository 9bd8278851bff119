/*
 * Defines shop offers that are bought through store product ids, read from "shop_external_offers".
 * Each offer has text, a banner, store and sandbox ids, the ShopItem entries it grants and a
 * ShopOfferType. ProductId is computed on every read and picks between the Android ids by
 * Config.InternalIAP.
 */
using Rennelor;
using Rennelor.Tools;


namespace CMS
{
	public class ShopExternalOfferData : System.Collections.Generic.Dictionary<string, ShopExternalOffer>
	{
	}

	[CMSKey(ShopExternalOffer.CMS_KEY)]
	public class ShopExternalOffer : CMSDataGroup
	{
		public const string CMS_KEY = "shop_external_offers";

		[CMSField("name")]
		public string Name { get; private set; }

		[CMSField("description")]
		public string Description { get; private set; }

		[CMSField("promotional_banner")]
		public string PromotionalBanner { get; private set; }

		[CMSField("itunes_product_id")]
		public string ItunesId { get; private set; }

		[CMSField("sandbox_itunes_product_id")]
		public string ItunesIdSandbox { get; private set; }

		[CMSField("android_product_id")]
		public string AndroidId { get; private set; }

		[CMSField("sandbox_android_product_id")]
		public string AndroidIdSanbox { get; private set; }

		/// <summary>
		/// A reference list that defaults to null, so an offer may carry no items.
		/// </summary>
		[CMSReference, CMSDefault(null), CMSField("items")]
		public ShopItem[] ShopItems { get; private set; }

		[CMSField("shop_offer_type")]
		public ShopOfferType ShopOfferType { get; private set; }

		public string ProductId {
			get {
				return GetPlatformSpecificProductId();
			}
		}

		/// <summary>
		/// Picks only between the two Android ids. When Config.InternalIAP is false, AndroidId is
		/// returned; when it is true, AndroidIdSanbox is returned. The empty-string start is always
		/// overwritten.
		/// </summary>
		private string GetPlatformSpecificProductId()
		{
			string productId = string.Empty;

			productId = (!Config.InternalIAP) ? AndroidId : AndroidIdSanbox;

			return productId;
		}
	}

	/// <summary>
	/// Nested offer settings: Normal or Starter, an optional unlock case (null by default) and
	/// expiry days (0 by default).
	/// </summary>
	public class ShopOfferType : CMSDataCollection
	{
		public enum Type
		{
			Normal,
			Starter
		}

		[CMSField("offer_type")]
		public Type OfferType { get; private set; }

		[CMSReference, CMSField("unlock_after_case"), CMSDefault(null)]
		public Case UnlockAfterCase { get; private set; }
		
		[CMSField("expiry_days"), CMSDefault(0)]
		public int ExpiresInDays { get; private set; }
	}
}
