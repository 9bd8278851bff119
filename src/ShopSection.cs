/*
 * Named shop sections read from "shop_sections". Each lists its external offers and in-game offers
 * by reference. Neither array has a CMSDefault, unlike the item lists on the offers.
 */
using System.Collections.Generic;
using Rennelor.Tools;


namespace CMS 
{
	public class ShopSectionData : Dictionary<string, ShopSection>
	{
	}

	[CMSKey(ShopSection.CMS_KEY)]
	public class ShopSection : CMSDataGroup 
	{
		public const string CMS_KEY = "shop_sections";
	
		[CMSField("name")]
		public string Name { get; private set; }

		[CMSField("description")]
		public string Description { get; private set; }

		[CMSField("external_offers"), CMSReference]
		public ShopExternalOffer[] ExternalOffers { get; private set; }

		//In game currency
		[CMSField("ingame_offers"), CMSReference]
		public ShopInGameOffer[] InGameOffers { get; private set; }
	}
}
