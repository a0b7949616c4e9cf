/*
 * Serializable ad-blocking rule holding an id, a URL, and flags for enabled and regex matching.
 */
using System;

namespace Enterprise.Arsenal.Data
{
	[Serializable]
	public class AdvertisementBlockingData
	{
		#region Properties
		public int RuleID { get; set; }
		public string URL { get; set; }
		public bool AdRuleEnabled { get; set; }
		public bool UseRegex { get; set; }
		#endregion

		#region Constructors / Destructors
		/// <summary>
		/// New rules start with RuleID -1, enabled, plain matching, and the lowercased
		/// Const_String_NEWURL resource text as the URL.
		/// </summary>
		public AdvertisementBlockingData()
		{
			RuleID = -1;
			URL = Resource.ResourceManager["Const_String_NEWURL"].ToLower();
			AdRuleEnabled = true;
			UseRegex = false;
		}
		#endregion
	}
}
