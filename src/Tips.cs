/*
 * Loading tips from "tips"; TipData.GetTips copies each entry's Tip text into a new list.
 */
using System.Collections.Generic;
using Rennelor.Tools;
using Unicorn;

namespace CMS
{
	public class TipData : Dictionary<string, Tips>
	{
		/// <summary>
		/// The list order follows the dictionary's key enumeration, and an empty dictionary gives
		/// an empty list.
		/// </summary>
		public List<string> GetTips()
		{
			List<string> tips = new List<string>();
			
			foreach (string id in Keys)
			{
				tips.Add(this[id].Tip);
			}
			
			return tips;
		}
	}
	
	[CMSKey(Tips.CMS_KEY)]
	public class Tips : CMSDataGroup
	{
		public const string CMS_KEY = "tips";
		
		[CMSField("tip")]
		public string Tip { get; private set; }
	}
}
