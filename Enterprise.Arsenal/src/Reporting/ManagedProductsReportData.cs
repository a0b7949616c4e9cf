using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class will be used by the ManagedProductsReport
	/// </summary>
	[Serializable]
	public class ManagedProductsReportData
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
		/// Gets or sets the automatic patching mode count.
		/// </summary>
		public int Automatic { get; set; }

		/// <summary>
		/// Gets or sets the manual patching mode count.
		/// </summary>
		public int Manual { get; set; }

		/// <summary>
		/// Gets or sets the not managed patching mode count.
		/// </summary>
		public int NotManaged { get; set; }

		/// <summary>
		/// Gets or sets the applied patches count.
		/// </summary>
		public int Applied { get; set; }

		/// <summary>
		/// Gets or sets the missing patches count.
		/// </summary>
		public int Missing { get; set; }

		/// <summary>
		/// Initializes all properties of the <see cref="ManagedProductsReportData"/> class.
		/// </summary>
		public ManagedProductsReportData()
		{
			// Names start empty rather than null, and every count defaults to zero. The patching
			// mode counts and the Applied and Missing counts are separate stored values. None of
			// them is derived from the others here.
			ManufacturerName = string.Empty;
			ProductName = string.Empty;
		}
	}
}
