using System;
using System.Linq;

namespace Enterprise.Arsenal.Reporting
{
	/// <summary>
	/// Custom report engine class for setting report parameters
	/// to print sub-reports from the main reports
	/// </summary>
	[Serializable]
	public class ReportHeader
	{
		#region Fields

		/// <summary>
		/// Both strings start empty and IsBaseReport starts true. The parameterless and
		/// two-argument constructors keep that true value. Setters and constructors accept null and
		/// can replace the empty defaults.
		/// </summary>
		private string _reportName = String.Empty;
		private string _reportTitle = String.Empty;
		private bool _isBaseReport = true;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the name of the report.
		/// </summary>
		/// <value>The name of the report.</value>
		public string ReportName
		{
			get { return _reportName; }
			set { _reportName = value; }
		}
		/// <summary>
		/// Gets or sets the report title.
		/// </summary>
		/// <value>The report title.</value>
		public string ReportTitle
		{
			get { return _reportTitle; }
			set { _reportTitle = value; }
		}
		/// <summary>
		/// Gets or sets a value indicating whether this is base report.
		/// </summary>
		/// <value><c>true</c> if this is the BaseReport; otherwise, <c>false</c>.</value>
		public bool IsBaseReport
		{
			get { return _isBaseReport; }
			set { _isBaseReport = value; }
		}

		#endregion

		#region Constructor/s

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportHeader"/> class.
		/// </summary>
		public ReportHeader()
		{ }
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportHeader"/> class.
		/// </summary>
		/// <param name="reportName">Name of the report.</param>
		/// <param name="reportTitle">The report title.</param>
		/// <param name="isBaseReport">if set to <c>true</c> [is base report].</param>
		public ReportHeader(string reportName, string reportTitle, bool isBaseReport)
		{
			_reportName = reportName;
			_reportTitle = reportTitle;
			_isBaseReport = isBaseReport;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportHeader"/> class.
		/// </summary>
		/// <param name="reportName">Name of the report.</param>
		/// <param name="reportTitle">The report title.</param>
		public ReportHeader(string reportName, string reportTitle)
		{
			// _isBaseReport is not assigned here, so it keeps its field default of true.
			_reportName = reportName;
			_reportTitle = reportTitle;
		}

		#endregion

		#region Methods

		public override string ToString()
		{
			// Arguments go in as {0} name, {1} title, {2} base flag. RES_ReportHeader must hold
			// placeholders in that order, or string.Format misplaces the values or throws
			// FormatException.
			return String.Format(StringResources.RES_ReportHeader,
				_reportName, _reportTitle, _isBaseReport);
		}

		#endregion
	}
}
