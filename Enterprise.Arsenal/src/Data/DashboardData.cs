using System;
using System.Data;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Data
{
	/// <summary>
	/// The data of the console's dashboard widgets.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("code")]
	public partial class DashboardData : DataSet
	{
		/// <summary>
		/// These fields refer to the same objects as Tables. InitVars binds them again after
		/// deserialization.
		/// </summary>
		private RedYellowGreenDataTable tableRedYellowGreen;
		private AgentsReportingThreatsDataTable tableAgentsReportingThreats;
		private SubSystemRYGDataTable tableSubSystemRYG;

		public DashboardData()
		{
			// BeginInit and EndInit bracket the schema build so it is applied as one step.
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Remoting and binary serialization: the tables are made here, only their rows are read.
		/// </summary>
		protected DashboardData(SerializationInfo info, StreamingContext context)
			: base(info, context, false)
		{
			// In binary format the base constructor has already restored the typed tables, so only
			// the fields are bound here. Adding the tables again would clash with the existing
			// table names.
			if (this.IsBinarySerialized(info, context) && this.Tables.Count > 0)
			{
				this.InitVars();
				return;
			}
			// For the other formats the typed tables must exist before the serialized data is
			// read, so that rows land in them.
			this.InitClass();
			this.GetSerializationData(info, context);
		}

		private void InitVars()
		{
			// A missing table leaves its field null. A table of another type under that name makes
			// the cast throw.
			this.tableRedYellowGreen = (RedYellowGreenDataTable)base.Tables["RedYellowGreen"];
			this.tableAgentsReportingThreats = (AgentsReportingThreatsDataTable)base.Tables["AgentsReportingThreats"];
			this.tableSubSystemRYG = (SubSystemRYGDataTable)base.Tables["SubSystemRYG"];
		}

		public RedYellowGreenDataTable RedYellowGreen
		{
			get { return this.tableRedYellowGreen; }
		}

		public AgentsReportingThreatsDataTable AgentsReportingThreats
		{
			get { return this.tableAgentsReportingThreats; }
		}

		public SubSystemRYGDataTable SubSystemRYG
		{
			get { return this.tableSubSystemRYG; }
		}

		/// <summary>
		/// Creates a typed instance and merges this one into it, so the rows are copied too, not
		/// just the schema.
		/// </summary>
		public override DataSet Clone()
		{
			DashboardData clone = new DashboardData();
			clone.Merge(this);
			return clone;
		}

		/// <summary>
		/// The three tables are added in a fixed order, and InitVars finds them again by these
		/// names.
		/// </summary>
		private void InitClass()
		{
			this.DataSetName = "DashboardData";
			this.tableRedYellowGreen = new RedYellowGreenDataTable();
			base.Tables.Add(this.tableRedYellowGreen);
			this.tableAgentsReportingThreats = new AgentsReportingThreatsDataTable();
			base.Tables.Add(this.tableAgentsReportingThreats);
			this.tableSubSystemRYG = new SubSystemRYGDataTable();
			base.Tables.Add(this.tableSubSystemRYG);
		}

		[Serializable]
		public partial class RedYellowGreenDataTable : TypedTableBase<RedYellowGreenRow>
		{
			private DataColumn columnIndicator;
			private DataColumn columnPolicyName;
			private DataColumn columnPolicyGUID;
			private DataColumn columnRedCount;
			private DataColumn columnYellowCount;
			private DataColumn columnGreenCount;

			public RedYellowGreenDataTable()
			{
				// TableName is set before the columns are added and must match the name InitVars
				// looks up.
				this.TableName = "RedYellowGreen";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected RedYellowGreenDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				// The columns come from the serialized data, so InitVars only binds the fields to
				// them by name.
				this.InitVars();
			}

			public DataColumn IndicatorColumn
			{
				get { return this.columnIndicator; }
			}

			public DataColumn PolicyNameColumn
			{
				get { return this.columnPolicyName; }
			}

			public DataColumn PolicyGUIDColumn
			{
				get { return this.columnPolicyGUID; }
			}

			public DataColumn RedCountColumn
			{
				get { return this.columnRedCount; }
			}

			public DataColumn YellowCountColumn
			{
				get { return this.columnYellowCount; }
			}

			public DataColumn GreenCountColumn
			{
				get { return this.columnGreenCount; }
			}

			/// <summary>
			/// Hidden from designer property grids. Same value as Rows.Count.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public RedYellowGreenRow this[int index]
			{
				get { return (RedYellowGreenRow)this.Rows[index]; }
			}

			public void AddRedYellowGreenRow(RedYellowGreenRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// ItemArray fills the values in column order, so this parameter order has to follow
			/// the order of InitClass.
			/// </summary>
			public RedYellowGreenRow AddRedYellowGreenRow(int Indicator, string PolicyName, string PolicyGUID, int RedCount, int YellowCount, int GreenCount)
			{
				RedYellowGreenRow row = (RedYellowGreenRow)this.NewRow();
				row.ItemArray = new object[] { Indicator, PolicyName, PolicyGUID, RedCount, YellowCount, GreenCount };
				this.Rows.Add(row);
				return row;
			}

			/// <summary>
			/// The row is detached and joins the table only through AddRedYellowGreenRow.
			/// </summary>
			public RedYellowGreenRow NewRedYellowGreenRow()
			{
				return (RedYellowGreenRow)this.NewRow();
			}

			public void RemoveRedYellowGreenRow(RedYellowGreenRow row)
			{
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				// The fields are bound again by name so that they point at the clone's columns,
				// not at this table's.
				RedYellowGreenDataTable clone = (RedYellowGreenDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			/// <summary>
			/// Lets DataTable methods that make a new table return this typed class.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new RedYellowGreenDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// Every row this table makes is typed, so the casts in the indexer and in
				// NewRedYellowGreenRow hold.
				return new RedYellowGreenRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(RedYellowGreenRow);
			}

			internal void InitVars()
			{
				this.columnIndicator = base.Columns["Indicator"];
				this.columnPolicyName = base.Columns["PolicyName"];
				this.columnPolicyGUID = base.Columns["PolicyGUID"];
				this.columnRedCount = base.Columns["RedCount"];
				this.columnYellowCount = base.Columns["YellowCount"];
				this.columnGreenCount = base.Columns["GreenCount"];
			}

			private void InitClass()
			{
				// No column forbids DBNull, so any value may be missing. MappingType.Element
				// writes each column as a child element in XML.
				this.columnIndicator = new DataColumn("Indicator", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnIndicator);
				this.columnPolicyName = new DataColumn("PolicyName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnPolicyName);
				this.columnPolicyGUID = new DataColumn("PolicyGUID", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnPolicyGUID);
				this.columnRedCount = new DataColumn("RedCount", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnRedCount);
				this.columnYellowCount = new DataColumn("YellowCount", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnYellowCount);
				this.columnGreenCount = new DataColumn("GreenCount", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnGreenCount);
			}
		}

		public partial class RedYellowGreenRow : DataRow
		{
			private readonly RedYellowGreenDataTable tableRedYellowGreen;

			internal RedYellowGreenRow(DataRowBuilder builder)
				: base(builder)
			{
				// The owning table is captured when the row is built, so the typed accessors
				// always read that table's columns.
				this.tableRedYellowGreen = (RedYellowGreenDataTable)this.Table;
			}

			public int Indicator
			{
				// Throws InvalidCastException when the value is DBNull, so call IsIndicatorNull
				// first. The same holds for every typed getter in these rows.
				get { return (int)this[this.tableRedYellowGreen.IndicatorColumn]; }
				set { this[this.tableRedYellowGreen.IndicatorColumn] = value; }
			}

			public bool IsIndicatorNull()
			{
				return this.IsNull(this.tableRedYellowGreen.IndicatorColumn);
			}

			public void SetIndicatorNull()
			{
				// Stores DBNull, after which the typed getter throws until a value is set again.
				this[this.tableRedYellowGreen.IndicatorColumn] = Convert.DBNull;
			}

			public string PolicyName
			{
				get { return (string)this[this.tableRedYellowGreen.PolicyNameColumn]; }
				set { this[this.tableRedYellowGreen.PolicyNameColumn] = value; }
			}

			public bool IsPolicyNameNull()
			{
				return this.IsNull(this.tableRedYellowGreen.PolicyNameColumn);
			}

			public void SetPolicyNameNull()
			{
				this[this.tableRedYellowGreen.PolicyNameColumn] = Convert.DBNull;
			}

			public string PolicyGUID
			{
				get { return (string)this[this.tableRedYellowGreen.PolicyGUIDColumn]; }
				set { this[this.tableRedYellowGreen.PolicyGUIDColumn] = value; }
			}

			public bool IsPolicyGUIDNull()
			{
				return this.IsNull(this.tableRedYellowGreen.PolicyGUIDColumn);
			}

			public void SetPolicyGUIDNull()
			{
				this[this.tableRedYellowGreen.PolicyGUIDColumn] = Convert.DBNull;
			}

			public int RedCount
			{
				get { return (int)this[this.tableRedYellowGreen.RedCountColumn]; }
				set { this[this.tableRedYellowGreen.RedCountColumn] = value; }
			}

			public bool IsRedCountNull()
			{
				return this.IsNull(this.tableRedYellowGreen.RedCountColumn);
			}

			public void SetRedCountNull()
			{
				this[this.tableRedYellowGreen.RedCountColumn] = Convert.DBNull;
			}

			public int YellowCount
			{
				get { return (int)this[this.tableRedYellowGreen.YellowCountColumn]; }
				set { this[this.tableRedYellowGreen.YellowCountColumn] = value; }
			}

			public bool IsYellowCountNull()
			{
				return this.IsNull(this.tableRedYellowGreen.YellowCountColumn);
			}

			public void SetYellowCountNull()
			{
				this[this.tableRedYellowGreen.YellowCountColumn] = Convert.DBNull;
			}

			public int GreenCount
			{
				get { return (int)this[this.tableRedYellowGreen.GreenCountColumn]; }
				set { this[this.tableRedYellowGreen.GreenCountColumn] = value; }
			}

			public bool IsGreenCountNull()
			{
				return this.IsNull(this.tableRedYellowGreen.GreenCountColumn);
			}

			public void SetGreenCountNull()
			{
				this[this.tableRedYellowGreen.GreenCountColumn] = Convert.DBNull;
			}
		}

		[Serializable]
		public partial class AgentsReportingThreatsDataTable : TypedTableBase<AgentsReportingThreatsRow>
		{
			private DataColumn columnStatus;
			private DataColumn columnCount;

			public AgentsReportingThreatsDataTable()
			{
				this.TableName = "AgentsReportingThreats";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected AgentsReportingThreatsDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			public DataColumn StatusColumn
			{
				get { return this.columnStatus; }
			}

			public DataColumn CountColumn
			{
				get { return this.columnCount; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public AgentsReportingThreatsRow this[int index]
			{
				get { return (AgentsReportingThreatsRow)this.Rows[index]; }
			}

			public void AddAgentsReportingThreatsRow(AgentsReportingThreatsRow row)
			{
				this.Rows.Add(row);
			}

			public AgentsReportingThreatsRow AddAgentsReportingThreatsRow(string Status, int Count)
			{
				AgentsReportingThreatsRow row = (AgentsReportingThreatsRow)this.NewRow();
				// Same column-order rule as AddRedYellowGreenRow: Status, then Count.
				row.ItemArray = new object[] { Status, Count };
				this.Rows.Add(row);
				return row;
			}

			public AgentsReportingThreatsRow NewAgentsReportingThreatsRow()
			{
				return (AgentsReportingThreatsRow)this.NewRow();
			}

			public void RemoveAgentsReportingThreatsRow(AgentsReportingThreatsRow row)
			{
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				// As in RedYellowGreenDataTable, the fields must be bound again to the clone's
				// columns.
				AgentsReportingThreatsDataTable clone = (AgentsReportingThreatsDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new AgentsReportingThreatsDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AgentsReportingThreatsRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(AgentsReportingThreatsRow);
			}

			internal void InitVars()
			{
				this.columnStatus = base.Columns["Status"];
				this.columnCount = base.Columns["Count"];
			}

			private void InitClass()
			{
				this.columnStatus = new DataColumn("Status", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnStatus);
				this.columnCount = new DataColumn("Count", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnCount);
			}
		}

		public partial class AgentsReportingThreatsRow : DataRow
		{
			private readonly AgentsReportingThreatsDataTable tableAgentsReportingThreats;

			internal AgentsReportingThreatsRow(DataRowBuilder builder)
				: base(builder)
			{
				this.tableAgentsReportingThreats = (AgentsReportingThreatsDataTable)this.Table;
			}

			public string Status
			{
				get { return (string)this[this.tableAgentsReportingThreats.StatusColumn]; }
				set { this[this.tableAgentsReportingThreats.StatusColumn] = value; }
			}

			public bool IsStatusNull()
			{
				return this.IsNull(this.tableAgentsReportingThreats.StatusColumn);
			}

			public void SetStatusNull()
			{
				this[this.tableAgentsReportingThreats.StatusColumn] = Convert.DBNull;
			}

			public int Count
			{
				get { return (int)this[this.tableAgentsReportingThreats.CountColumn]; }
				set { this[this.tableAgentsReportingThreats.CountColumn] = value; }
			}

			public bool IsCountNull()
			{
				return this.IsNull(this.tableAgentsReportingThreats.CountColumn);
			}

			public void SetCountNull()
			{
				this[this.tableAgentsReportingThreats.CountColumn] = Convert.DBNull;
			}
		}

		[Serializable]
		public partial class SubSystemRYGDataTable : TypedTableBase<SubSystemRYGRow>
		{
			private DataColumn columnIndicator;
			private DataColumn columnSubSystemName;
			private DataColumn columnSubSystemType;
			private DataColumn columnLastChangedAt;

			public SubSystemRYGDataTable()
			{
				this.TableName = "SubSystemRYG";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected SubSystemRYGDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			public DataColumn IndicatorColumn
			{
				get { return this.columnIndicator; }
			}

			public DataColumn SubSystemNameColumn
			{
				get { return this.columnSubSystemName; }
			}

			public DataColumn SubSystemTypeColumn
			{
				get { return this.columnSubSystemType; }
			}

			public DataColumn LastChangedAtColumn
			{
				get { return this.columnLastChangedAt; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public SubSystemRYGRow this[int index]
			{
				get { return (SubSystemRYGRow)this.Rows[index]; }
			}

			public void AddSubSystemRYGRow(SubSystemRYGRow row)
			{
				this.Rows.Add(row);
			}

			public SubSystemRYGRow AddSubSystemRYGRow(int Indicator, string SubSystemName, int SubSystemType, DateTime LastChangedAt)
			{
				SubSystemRYGRow row = (SubSystemRYGRow)this.NewRow();
				// Values follow the column order of InitClass: Indicator, SubSystemName,
				// SubSystemType, LastChangedAt.
				row.ItemArray = new object[] { Indicator, SubSystemName, SubSystemType, LastChangedAt };
				this.Rows.Add(row);
				return row;
			}

			public SubSystemRYGRow NewSubSystemRYGRow()
			{
				return (SubSystemRYGRow)this.NewRow();
			}

			public void RemoveSubSystemRYGRow(SubSystemRYGRow row)
			{
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				SubSystemRYGDataTable clone = (SubSystemRYGDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new SubSystemRYGDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SubSystemRYGRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(SubSystemRYGRow);
			}

			internal void InitVars()
			{
				this.columnIndicator = base.Columns["Indicator"];
				this.columnSubSystemName = base.Columns["SubSystemName"];
				this.columnSubSystemType = base.Columns["SubSystemType"];
				this.columnLastChangedAt = base.Columns["LastChangedAt"];
			}

			private void InitClass()
			{
				this.columnIndicator = new DataColumn("Indicator", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnIndicator);
				this.columnSubSystemName = new DataColumn("SubSystemName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnSubSystemName);
				this.columnSubSystemType = new DataColumn("SubSystemType", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnSubSystemType);
				// The only DateTime column in the dataset. LastChangedAt throws if it is read
				// while null.
				this.columnLastChangedAt = new DataColumn("LastChangedAt", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(this.columnLastChangedAt);
			}
		}

		public partial class SubSystemRYGRow : DataRow
		{
			private readonly SubSystemRYGDataTable tableSubSystemRYG;

			internal SubSystemRYGRow(DataRowBuilder builder)
				: base(builder)
			{
				this.tableSubSystemRYG = (SubSystemRYGDataTable)this.Table;
			}

			public int Indicator
			{
				get { return (int)this[this.tableSubSystemRYG.IndicatorColumn]; }
				set { this[this.tableSubSystemRYG.IndicatorColumn] = value; }
			}

			public bool IsIndicatorNull()
			{
				return this.IsNull(this.tableSubSystemRYG.IndicatorColumn);
			}

			public void SetIndicatorNull()
			{
				this[this.tableSubSystemRYG.IndicatorColumn] = Convert.DBNull;
			}

			public string SubSystemName
			{
				get { return (string)this[this.tableSubSystemRYG.SubSystemNameColumn]; }
				set { this[this.tableSubSystemRYG.SubSystemNameColumn] = value; }
			}

			public bool IsSubSystemNameNull()
			{
				return this.IsNull(this.tableSubSystemRYG.SubSystemNameColumn);
			}

			public void SetSubSystemNameNull()
			{
				this[this.tableSubSystemRYG.SubSystemNameColumn] = Convert.DBNull;
			}

			public int SubSystemType
			{
				get { return (int)this[this.tableSubSystemRYG.SubSystemTypeColumn]; }
				set { this[this.tableSubSystemRYG.SubSystemTypeColumn] = value; }
			}

			public bool IsSubSystemTypeNull()
			{
				return this.IsNull(this.tableSubSystemRYG.SubSystemTypeColumn);
			}

			public void SetSubSystemTypeNull()
			{
				this[this.tableSubSystemRYG.SubSystemTypeColumn] = Convert.DBNull;
			}

			public DateTime LastChangedAt
			{
				get { return (DateTime)this[this.tableSubSystemRYG.LastChangedAtColumn]; }
				set { this[this.tableSubSystemRYG.LastChangedAtColumn] = value; }
			}

			public bool IsLastChangedAtNull()
			{
				return this.IsNull(this.tableSubSystemRYG.LastChangedAtColumn);
			}

			public void SetLastChangedAtNull()
			{
				this[this.tableSubSystemRYG.LastChangedAtColumn] = Convert.DBNull;
			}
		}
	}
}
