using System;
using System.Collections.Generic;

namespace Enterprise.Arsenal.Data
{
	/// <summary>
	/// A patchable product, with the agents of a policy that are up to date or out of date for it.
	/// </summary>
	[Serializable]
	public class ProductData
	{
		public ProductData()
		{
			AgentGuidsUpToDate = new List<string>();
			AgentGuidsOutOfDate = new List<string>();
		}

		public int ProductID { get; set; }

		public string ProductName { get; set; }

		public int ManufacturerID { get; set; }

		public string ManufacturerName { get; set; }

		public List<string> AgentGuidsUpToDate { get; set; }

		public List<string> AgentGuidsOutOfDate { get; set; }
	}
}
