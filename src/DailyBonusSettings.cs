/*
 * Daily bonus configuration: a referenced tutorial and a list of reward items, each holding a
 * type, a size and an amount.
 */
using Rennelor.Tools;

namespace CMS
{
	[CMSKey( "daily_bonus_settings" )]
	public class DailyBonusSettings : CMSDataGroup
	{
		[CMSReference]
		[CMSField( "unlock_on_tutorial" )]
		public Tutorial Tutorial
		{
			get; private set;
		}

		/// <summary>
		/// Public field rather than a property. It is null by default when "items" is absent.
		/// </summary>
		[CMSDefault(null)]
		[CMSField("items")]
		public RewardSetting[ ] RewardsSettingArray;
	}


	public class RewardSetting : CMSDataCollection
	{
		public enum RewardType
		{
			Soft,
			Hard,
			Energy
		}


		public enum RewardSize
		{
			Small,
			Medium,
			Large
		}


		[CMSField( "type" )]
		public RewardType Reward;

		[CMSField( "size" )]
		public RewardSize Size;

		[CMSField( "amount" )]
		public int Amount;
	}
}
