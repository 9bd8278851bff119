/*
 * A shop item wraps a single ShopItemAction. The action has a type that grants hard or soft
 * currency, energy, a potion or a potion ingredient, and an amount that defaults to 0. Its potion
 * and ingredient references default to null.
 */
using Rennelor.Tools;

namespace CMS
{
	public class ShopItemData : System.Collections.Generic.Dictionary<string, ShopItem>
	{
	}

	[CMSKey(ShopItem.CMS_KEY)]
	public class ShopItem : CMSDataGroup
	{
		public const string CMS_KEY = "shop_items";

		[CMSField("action")]
		public ShopItemAction ShopItemAction { get; private set; }
	}
		
	/// <summary>
	/// Nested collection; the Potion and PotionIngredient references can each be null.
	/// </summary>
	public class ShopItemAction : CMSDataCollection
	{
		public enum Type
		{
			GrantHardCurrency,
			GrantEnergy,
			GrantPotion,
			GrantPotionIngredient,
			GrantSoftCurrency,
		}

		[CMSField("action_type")]
		public Type ActionType { get; private set; }

        [CMSDefault(0), CMSField("amount")]
        public int Amount { get; private set; }
		
		[CMSDefault(null), CMSReference, CMSField("potion_id")]
		public Potion Potion { get; private set; }
		
		[CMSReference, CMSDefault(null), CMSField("potion_ingredient_id")]
		public PotionIngredient PotionIngredient { get; private set; }
	}
}
