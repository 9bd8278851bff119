/*
 * Shop offers paid in hard currency, read from "shop_ingame_offers". Each has a name, short and
 * long text, a price and a list of referenced ShopItem entries that defaults to null.
 */
using Rennelor.Tools;


namespace CMS
{
	public class ShopInGameOfferData : System.Collections.Generic.Dictionary<string, ShopInGameOffer>
	{
	}

	[CMSKey(ShopInGameOffer.CMS_KEY)]
	public class ShopInGameOffer : CMSDataGroup
	{
		public const string CMS_KEY = "shop_ingame_offers";

		[CMSField("name")]
		public string Name { get; private set; }

		[CMSField("short_description")]
		public string ShortDescription { get; private set; }

		[CMSField("description")]
		public string Description { get; private set; }

		[CMSReference, CMSField("items"), CMSDefault(null)]
		public ShopItem[] ShopItems { get; private set; }
		
		[CMSField("hard_currency_price")]
		public int HardCurrencyPrice { get; private set; }
	}
}
