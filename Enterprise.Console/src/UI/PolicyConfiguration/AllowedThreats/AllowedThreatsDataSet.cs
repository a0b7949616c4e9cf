using System.Data;

namespace Enterprise.Console.UI.PolicyConfiguration.AllowedThreats
{
	/// <summary>
	/// The allowed threats of a policy as the grid shows them: one Threats table.
	/// </summary>
	public class AllowedThreatsDataSet : DataSet
	{
		public AllowedThreatsDataSet()
		{
			DataSetName = "AllowedThreatsDataSet";
			Threats = new ThreatsDataTable();
			Tables.Add(Threats);
		}

		public ThreatsDataTable Threats { get; private set; }

		public class ThreatsDataTable : DataTable
		{
			public ThreatsDataTable()
				: base("Threats")
			{
				// AddThreatsRow passes its values by position, so this column order must match its
				// parameter order.
				Columns.Add("ThreatID", typeof(long));
				Columns.Add("ThreatName", typeof(string));
				Columns.Add("Category", typeof(string));
				Columns.Add("Severity", typeof(string));
			}

			public DataRow AddThreatsRow(long threatID, string threatName, string category, string severity)
			{
				return Rows.Add(threatID, threatName, category, severity);
			}
		}
	}
}
