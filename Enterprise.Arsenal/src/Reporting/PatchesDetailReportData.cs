using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the Patches Detail
	/// </summary>
	[Serializable]
	public class PatchesDetailReportData
	{
		/// <summary>
		/// Gets or sets the name of the agent.
		/// </summary>
		public string AgentName { get; set; }

		/// <summary>
		/// Gets or sets the manufacturer identifier.
		/// </summary>
		public int ManufacturerID { get; set; }

		/// <summary>
		/// Gets or sets the name of the manufacturer.
		/// </summary>
		public string ManufacturerName { get; set; }

		/// <summary>
		/// Gets or sets the product identifier.
		/// </summary>
		public int ProductID { get; set; }

		/// <summary>
		/// Gets or sets the name of the product.
		/// </summary>
		public string ProductName { get; set; }

		/// <summary>
		/// Gets or sets the patch title.
		/// </summary>
		public string PatchTitle { get; set; }

		/// <summary>
		/// Gets or sets the patch severity.
		/// </summary>
		public int PatchSeverity { get; set; }

		/// <summary>
		/// Gets or sets the patch severity description.
		/// </summary>
		public string PatchSeverityDescription { get; set; }

		/// <summary>
		/// Gets or sets the patch status description.
		/// </summary>
		public string PatchStatusDescription { get; set; }

		/// <summary>
		/// Gets or sets the patch applied date.
		/// </summary>
		public string AppliedAt { get; set; }

		/// <summary>
		/// Gets or sets the patch scanned date.
		/// </summary>
		public DateTime ScannedAt { get; set; }
	}
}
