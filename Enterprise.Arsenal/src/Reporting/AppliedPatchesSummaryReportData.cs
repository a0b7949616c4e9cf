using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the AppliedPatchesSummaryReportData
	/// </summary>
	[Serializable]
	public class AppliedPatchesSummaryReportData
	{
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
		/// Gets or sets the critical patch count.
		/// </summary>
		public int Critical { get; set; }

		/// <summary>
		/// Gets or sets the important patch count.
		/// </summary>
		public int Important { get; set; }

		/// <summary>
		/// Gets or sets the moderate patch count.
		/// </summary>
		public int Moderate { get; set; }

		/// <summary>
		/// Gets or sets the low patch count.
		/// </summary>
		public int Low { get; set; }

		/// <summary>
		/// Gets or sets the unknown patch count.
		/// </summary>
		public int Unknown { get; set; }

		/// <summary>
		/// Gets or sets the total patch count.
		/// </summary>
		public int Total { get; set; }

		/// <summary>
		/// Initializes all properties of the <see cref="AppliedPatchesSummaryReportData"/> class.
		/// </summary>
		public AppliedPatchesSummaryReportData()
		{
			// Names start empty rather than null. The counts keep their zero defaults. Total is
			// stored on its own and nothing here sums Critical, Important, Moderate, Low and
			// Unknown into it. The code that fills this object must set it.
			ManufacturerName = string.Empty;
			ProductName = string.Empty;
		}
	}
}
