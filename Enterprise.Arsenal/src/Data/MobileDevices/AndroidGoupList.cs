/*
 * Group list read from JSON; GetList creates an empty instance only to call FromJSON, which
 * returns a new one.
 */
using System.Collections.Generic;
using Enterprise.Arsenal.Data.Extensions;

namespace Enterprise.Arsenal.Data.MobileDevices
{
	public class AndroidGoupList
	{
		public bool SuccessfulRequest { get; set; }

		public List<AndroidGroupDAO> groups;
		public static AndroidGoupList GetList(string JSONInputString)
		{
			return new AndroidGoupList().FromJSON(JSONInputString);
		}
	}
}
