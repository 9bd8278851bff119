/*
 * Drop tables loaded under "droprate_definition": base rates plus weighted tables for potion
 * ingredients, soft currency and XP. DroprateDefinitionUtils picks one potion ingredient by
 * weighted random choice, limited to the ingredients the user already knows.
 */
using System.Collections.Generic;
using System.Linq;
using Rennelor.Tools;
using Rennelor.Tools.Extensions;
using Unicorn;
using UnityEngine;

namespace CMS
{
	public class DroprateDefinitionData : Dictionary<string, DroprateDefinition> { }


	[CMSKey( "droprate_definition" )]
	public class DroprateDefinition : CMSDataGroup
	{
		[CMSField( "base_potion_drop_rate" )]
		public float BasePotionDropRate
		{
			get; private set;
		}
		
		[CMSField( "potion_drop_rates" )]
		public PotionDropProbability[] PotionDropProbabilities
		{
			get; private set;
		}

		[CMSField( "base_soft_currency_drop_rate" )]
		public float BaseSoftCurrencyDropRate
		{
			get; private set;
		}

		[CMSField( "soft_currency_rewards" )]
		public RewardQuantityProbability[] CurrencyRewardProbabilities
		{
			get; private set;
		}

		[CMSField( "base_xp_drop_rate" )]
		public float BaseXpDropRate
		{
			get; private set;
		}

		[CMSField( "xp_rewards" )]
		public RewardQuantityProbability[] XpRewardProbabilities
		{
			get;
			private set;
		}
	}


	public class RewardQuantityProbability : CMSDataCollection
	{
		[CMSField( "probability_percentage" )]
		public float ProbabilityPercentage
		{
			get; private set;
		}

		[CMSField( "quantity" )]
		public int Quantity
		{
			get; private set;
		}
	}


	public class PotionDropProbability : CMSDataCollection
	{
		[CMSField( "probability_percentage" )]
		public float ProbabilityPercentage
		{
			get; private set;
		}


		[CMSReference]
		[CMSField( "potion" )]
		public PotionIngredient PotionIngredient
		{
			get; private set;
		}
	}



	public class DroprateDefinitionUtils
	{
		/// <summary>
		/// Only drops whose ingredient the user knows take part, and their percentages act as
		/// relative weights, so they need not add up to 100. With known drops weighted 10 and 30,
		/// the sum is 40. A pick of 25 passes 10 and then reaches 40, which is at least 25, so the
		/// second ingredient is returned, with a 75% chance overall.
		/// </summary>
		public static PotionIngredient GetPotionIngredientFromDroprateDefinition( DroprateDefinition droprateDefinition, User user )
		{
			PotionIngredient[] knownPotionIngredients = user.BuildKnownPotionIngredients();

			if ( !knownPotionIngredients.IsNullOrEmpty() )
			{
				// Build a list of only valid potion ingredient drops based upon the users current grimoire
				List< PotionDropProbability > validPotionDropProbabilities = new List< PotionDropProbability >();
				float sum = 0;
				for ( int i = 0; i < droprateDefinition.PotionDropProbabilities.Length; i++ )
				{
					if ( knownPotionIngredients.Contains( droprateDefinition.PotionDropProbabilities[ i ].PotionIngredient ) )
					{
						validPotionDropProbabilities.Add( droprateDefinition.PotionDropProbabilities[ i ] );
						sum += droprateDefinition.PotionDropProbabilities[ i ].ProbabilityPercentage;
					}
				}

				// Pick a potion from the drop table
				float randomPick = UnityEngine.Random.Range( 0f, sum );
				// Unity's float Random.Range can return either end of the range, and the >= test
				// gives a pick that lands exactly on a boundary to the earlier entry. If no known
				// ingredient matches, sum is 0 and the loop finds nothing.
				float cumulativeProbability = 0f;
				for ( int i = 0; i < validPotionDropProbabilities.Count; i++ )
				{
					cumulativeProbability += validPotionDropProbabilities[ i ].ProbabilityPercentage;
					if ( cumulativeProbability >= randomPick )
					{
						return validPotionDropProbabilities[ i ].PotionIngredient;
					}
				}
			}

			// Reached when the user knows no ingredients or none of the known ones are in the
			// table.
			return null;
		}
	}
}
