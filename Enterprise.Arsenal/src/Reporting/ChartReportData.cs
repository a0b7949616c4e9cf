using System;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// This class contains all data that will be used to generate the graph
	/// </summary>
	[Serializable]
	public class ChartReportData
	{
		/// <summary>
		/// Get or set the label name (category)
		/// </summary>
		public string LabelName
		{
			// LabelName is null until set, and Count defaults to zero.
			get;
			set;
		}

		/// <summary>
		/// Get or set the count of the category
		/// </summary>
		public int Count
		{
			get;
			set;
		}
	}
}
