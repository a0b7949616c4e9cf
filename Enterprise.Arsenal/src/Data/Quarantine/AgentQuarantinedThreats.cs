using System;
using System.Data;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Data.Quarantine
{
	/// <summary>
	/// The threats an agent holds in quarantine, with their traces.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("code")]
	public partial class AgentQuarantinedThreats : DataSet
	{
		private AgentQuarantinedThreatsDataTable tableAgentQuarantinedThreats;
		private AgentQuarantinedTracesDataTable tableAgentQuarantinedTraces;

		public AgentQuarantinedThreats()
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Remoting and binary serialization: the tables are made here, only their rows are read.
		/// </summary>
		protected AgentQuarantinedThreats(SerializationInfo info, StreamingContext context)
			: base(info, context, false)
		{
			// A binary-format stream has already rebuilt both tables and the Threats_Traces
			// relation, so only the fields need rebinding. Otherwise InitClass must create the
			// tables and the relation before GetSerializationData loads the rows into them.
			if (this.IsBinarySerialized(info, context) && this.Tables.Count > 0)
			{
				this.InitVars();
				return;
			}
			this.InitClass();
			this.GetSerializationData(info, context);
		}

		/// <summary>
		/// A table name missing from Tables leaves its field null. A table of another class under
		/// that name makes the cast throw.
		/// </summary>
		private void InitVars()
		{
			this.tableAgentQuarantinedThreats = (AgentQuarantinedThreatsDataTable)base.Tables["AgentQuarantinedThreats"];
			this.tableAgentQuarantinedTraces = (AgentQuarantinedTracesDataTable)base.Tables["AgentQuarantinedTraces"];
		}

		/// <summary>
		/// The leading underscore keeps this property from having the same name as its enclosing
		/// class, which C# forbids.
		/// </summary>
		public AgentQuarantinedThreatsDataTable _AgentQuarantinedThreats
		{
			get { return this.tableAgentQuarantinedThreats; }
		}

		public AgentQuarantinedTracesDataTable AgentQuarantinedTraces
		{
			get { return this.tableAgentQuarantinedTraces; }
		}

		/// <summary>
		/// Merge copies the rows of both tables into a fresh set that already holds the schema and
		/// the relation. The clone therefore carries data, and its traces can be navigated from its
		/// own threats.
		/// </summary>
		public override DataSet Clone()
		{
			AgentQuarantinedThreats clone = new AgentQuarantinedThreats();
			clone.Merge(this);
			return clone;
		}

		private void InitClass()
		{
			this.DataSetName = "AgentQuarantinedThreats";
			this.tableAgentQuarantinedThreats = new AgentQuarantinedThreatsDataTable();
			base.Tables.Add(this.tableAgentQuarantinedThreats);
			this.tableAgentQuarantinedTraces = new AgentQuarantinedTracesDataTable();
			base.Tables.Add(this.tableAgentQuarantinedTraces);
			// Because createConstraints is false, the threat ID gets no unique key and the traces
			// get no foreign key. Duplicate threat IDs and traces with no matching threat are
			// accepted, and removing a threat leaves its traces in place. GetChildRows and
			// GetParentRow still follow the relation. Both columns must keep the same type, or
			// DataRelation throws. The relation is added only after both tables are in Tables,
			// because its columns must belong to this set.
			this.Relations.Add(new DataRelation("Threats_Traces", this.tableAgentQuarantinedThreats.QuarantinedThreatIDColumn, this.tableAgentQuarantinedTraces.QuarantinedThreatIDColumn, false));
		}

		[Serializable]
		public partial class AgentQuarantinedThreatsDataTable : TypedTableBase<AgentQuarantinedThreatsRow>
		{
			private DataColumn columnQuarantinedThreatID;
			private DataColumn columnScanAt;
			private DataColumn columnTypeDesc;
			private DataColumn columnThreatName;
			private DataColumn columnCategoryName;
			private DataColumn columnItemStatus;
			private DataColumn columnThreatSeverityDesc;
			private DataColumn columnThreatType;
			private DataColumn columnThreatID;
			private DataColumn columnQuarantineID;

			public AgentQuarantinedThreatsDataTable()
			{
				this.TableName = "AgentQuarantinedThreats";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected AgentQuarantinedThreatsDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			public DataColumn QuarantinedThreatIDColumn
			{
				get { return this.columnQuarantinedThreatID; }
			}

			public DataColumn ScanAtColumn
			{
				get { return this.columnScanAt; }
			}

			public DataColumn TypeDescColumn
			{
				get { return this.columnTypeDesc; }
			}

			public DataColumn ThreatNameColumn
			{
				get { return this.columnThreatName; }
			}

			public DataColumn CategoryNameColumn
			{
				get { return this.columnCategoryName; }
			}

			public DataColumn ItemStatusColumn
			{
				get { return this.columnItemStatus; }
			}

			public DataColumn ThreatSeverityDescColumn
			{
				get { return this.columnThreatSeverityDesc; }
			}

			public DataColumn ThreatTypeColumn
			{
				get { return this.columnThreatType; }
			}

			public DataColumn ThreatIDColumn
			{
				get { return this.columnThreatID; }
			}

			public DataColumn QuarantineIDColumn
			{
				get { return this.columnQuarantineID; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public AgentQuarantinedThreatsRow this[int index]
			{
				get { return (AgentQuarantinedThreatsRow)this.Rows[index]; }
			}

			public void AddAgentQuarantinedThreatsRow(AgentQuarantinedThreatsRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Ten values are placed by position, in the order of Columns.Add in InitClass. Passing
			/// a QuarantinedThreatID that no threat row holds is accepted, because the relation has
			/// no constraints.
			/// </summary>
			public AgentQuarantinedThreatsRow AddAgentQuarantinedThreatsRow(long QuarantinedThreatID, DateTime ScanAt, string TypeDesc, string ThreatName, string CategoryName, int ItemStatus, string ThreatSeverityDesc, string ThreatType, int ThreatID, string QuarantineID)
			{
				AgentQuarantinedThreatsRow row = (AgentQuarantinedThreatsRow)this.NewRow();
				row.ItemArray = new object[] { QuarantinedThreatID, ScanAt, TypeDesc, ThreatName, CategoryName, ItemStatus, ThreatSeverityDesc, ThreatType, ThreatID, QuarantineID };
				this.Rows.Add(row);
				return row;
			}

			/// <summary>
			/// Every column of the detached row holds DBNull until it is set, so reading a typed
			/// property before then throws.
			/// </summary>
			public AgentQuarantinedThreatsRow NewAgentQuarantinedThreatsRow()
			{
				return (AgentQuarantinedThreatsRow)this.NewRow();
			}

			public void RemoveAgentQuarantinedThreatsRow(AgentQuarantinedThreatsRow row)
			{
				// Remove drops the row without marking it Deleted, and its traces stay behind with
				// the same QuarantinedThreatID.
				this.Rows.Remove(row);
			}

			/// <summary>
			/// The clone's column fields are unset until InitVars binds them by name.
			/// </summary>
			public override DataTable Clone()
			{
				AgentQuarantinedThreatsDataTable clone = (AgentQuarantinedThreatsDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			/// <summary>
			/// Makes the base Clone and Copy produce this class, so the cast in Clone succeeds.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new AgentQuarantinedThreatsDataTable();
			}

			/// <summary>
			/// Makes NewRow and loading produce AgentQuarantinedThreatsRow, which every typed cast
			/// relies on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AgentQuarantinedThreatsRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(AgentQuarantinedThreatsRow);
			}

			internal void InitVars()
			{
				this.columnQuarantinedThreatID = base.Columns["QuarantinedThreatID"];
				this.columnScanAt = base.Columns["ScanAt"];
				this.columnTypeDesc = base.Columns["TypeDesc"];
				this.columnThreatName = base.Columns["ThreatName"];
				this.columnCategoryName = base.Columns["CategoryName"];
				this.columnItemStatus = base.Columns["ItemStatus"];
				this.columnThreatSeverityDesc = base.Columns["ThreatSeverityDesc"];
				this.columnThreatType = base.Columns["ThreatType"];
				this.columnThreatID = base.Columns["ThreatID"];
				this.columnQuarantineID = base.Columns["QuarantineID"];
			}

			private void InitClass()
			{
				// Must stay long, the same type as the trace column it is related to. ThreatID
				// below is a separate int column, and QuarantineID is a string.
				this.columnQuarantinedThreatID = new DataColumn("QuarantinedThreatID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnQuarantinedThreatID);
				this.columnScanAt = new DataColumn("ScanAt", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(this.columnScanAt);
				this.columnTypeDesc = new DataColumn("TypeDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnTypeDesc);
				this.columnThreatName = new DataColumn("ThreatName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnThreatName);
				this.columnCategoryName = new DataColumn("CategoryName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnCategoryName);
				this.columnItemStatus = new DataColumn("ItemStatus", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnItemStatus);
				this.columnThreatSeverityDesc = new DataColumn("ThreatSeverityDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnThreatSeverityDesc);
				this.columnThreatType = new DataColumn("ThreatType", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnThreatType);
				this.columnThreatID = new DataColumn("ThreatID", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnThreatID);
				this.columnQuarantineID = new DataColumn("QuarantineID", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnQuarantineID);
			}
		}

		public partial class AgentQuarantinedThreatsRow : DataRow
		{
			private readonly AgentQuarantinedThreatsDataTable tableAgentQuarantinedThreats;

			/// <summary>
			/// Caches the typed table so each property reaches its column directly.
			/// </summary>
			internal AgentQuarantinedThreatsRow(DataRowBuilder builder)
				: base(builder)
			{
				this.tableAgentQuarantinedThreats = (AgentQuarantinedThreatsDataTable)this.Table;
			}

			public long QuarantinedThreatID
			{
				// Throws InvalidCastException on DBNull, so check IsQuarantinedThreatIDNull first.
				get { return (long)this[this.tableAgentQuarantinedThreats.QuarantinedThreatIDColumn]; }
				set { this[this.tableAgentQuarantinedThreats.QuarantinedThreatIDColumn] = value; }
			}

			public bool IsQuarantinedThreatIDNull()
			{
				return this.IsNull(this.tableAgentQuarantinedThreats.QuarantinedThreatIDColumn);
			}

			public void SetQuarantinedThreatIDNull()
			{
				this[this.tableAgentQuarantinedThreats.QuarantinedThreatIDColumn] = Convert.DBNull;
			}

			public DateTime ScanAt
			{
				// A DateTime cannot hold DBNull, so this cast throws unless IsScanAtNull is false.
				get { return (DateTime)this[this.tableAgentQuarantinedThreats.ScanAtColumn]; }
				set { this[this.tableAgentQuarantinedThreats.ScanAtColumn] = value; }
			}

			public bool IsScanAtNull()
			{
				return this.IsNull(this.tableAgentQuarantinedThreats.ScanAtColumn);
			}

			public void SetScanAtNull()
			{
				this[this.tableAgentQuarantinedThreats.ScanAtColumn] = Convert.DBNull;
			}

			public string TypeDesc
			{
				get { return (string)this[this.tableAgentQuarantinedThreats.TypeDescColumn]; }
				set { this[this.tableAgentQuarantinedThreats.TypeDescColumn] = value; }
			}

			public bool IsTypeDescNull()
			{
				return this.IsNull(this.tableAgentQuarantinedThreats.TypeDescColumn);
			}

			public void SetTypeDescNull()
			{
				this[this.tableAgentQuarantinedThreats.TypeDescColumn] = Convert.DBNull;
			}

			public string ThreatName
			{
				get { return (string)this[this.tableAgentQuarantinedThreats.ThreatNameColumn]; }
				set { this[this.tableAgentQuarantinedThreats.ThreatNameColumn] = value; }
			}

			public bool IsThreatNameNull()
			{
				return this.IsNull(this.tableAgentQuarantinedThreats.ThreatNameColumn);
			}

			public void SetThreatNameNull()
			{
				this[this.tableAgentQuarantinedThreats.ThreatNameColumn] = Convert.DBNull;
			}

			public string CategoryName
			{
				get { return (string)this[this.tableAgentQuarantinedThreats.CategoryNameColumn]; }
				set { this[this.tableAgentQuarantinedThreats.CategoryNameColumn] = value; }
			}

			public bool IsCategoryNameNull()
			{
				return this.IsNull(this.tableAgentQuarantinedThreats.CategoryNameColumn);
			}

			public void SetCategoryNameNull()
			{
				this[this.tableAgentQuarantinedThreats.CategoryNameColumn] = Convert.DBNull;
			}

			public int ItemStatus
			{
				// Throws InvalidCastException on DBNull, so check IsItemStatusNull first.
				get { return (int)this[this.tableAgentQuarantinedThreats.ItemStatusColumn]; }
				set { this[this.tableAgentQuarantinedThreats.ItemStatusColumn] = value; }
			}

			public bool IsItemStatusNull()
			{
				return this.IsNull(this.tableAgentQuarantinedThreats.ItemStatusColumn);
			}

			public void SetItemStatusNull()
			{
				this[this.tableAgentQuarantinedThreats.ItemStatusColumn] = Convert.DBNull;
			}

			public string ThreatSeverityDesc
			{
				get { return (string)this[this.tableAgentQuarantinedThreats.ThreatSeverityDescColumn]; }
				set { this[this.tableAgentQuarantinedThreats.ThreatSeverityDescColumn] = value; }
			}

			public bool IsThreatSeverityDescNull()
			{
				return this.IsNull(this.tableAgentQuarantinedThreats.ThreatSeverityDescColumn);
			}

			public void SetThreatSeverityDescNull()
			{
				this[this.tableAgentQuarantinedThreats.ThreatSeverityDescColumn] = Convert.DBNull;
			}

			public string ThreatType
			{
				get { return (string)this[this.tableAgentQuarantinedThreats.ThreatTypeColumn]; }
				set { this[this.tableAgentQuarantinedThreats.ThreatTypeColumn] = value; }
			}

			public bool IsThreatTypeNull()
			{
				return this.IsNull(this.tableAgentQuarantinedThreats.ThreatTypeColumn);
			}

			public void SetThreatTypeNull()
			{
				this[this.tableAgentQuarantinedThreats.ThreatTypeColumn] = Convert.DBNull;
			}

			public int ThreatID
			{
				get { return (int)this[this.tableAgentQuarantinedThreats.ThreatIDColumn]; }
				set { this[this.tableAgentQuarantinedThreats.ThreatIDColumn] = value; }
			}

			public bool IsThreatIDNull()
			{
				return this.IsNull(this.tableAgentQuarantinedThreats.ThreatIDColumn);
			}

			public void SetThreatIDNull()
			{
				this[this.tableAgentQuarantinedThreats.ThreatIDColumn] = Convert.DBNull;
			}

			public string QuarantineID
			{
				get { return (string)this[this.tableAgentQuarantinedThreats.QuarantineIDColumn]; }
				set { this[this.tableAgentQuarantinedThreats.QuarantineIDColumn] = value; }
			}

			public bool IsQuarantineIDNull()
			{
				return this.IsNull(this.tableAgentQuarantinedThreats.QuarantineIDColumn);
			}

			public void SetQuarantineIDNull()
			{
				this[this.tableAgentQuarantinedThreats.QuarantineIDColumn] = Convert.DBNull;
			}
		}

		[Serializable]
		public partial class AgentQuarantinedTracesDataTable : TypedTableBase<AgentQuarantinedTracesRow>
		{
			private DataColumn columnQuarantinedThreatID;
			private DataColumn columnTraceTypeDesc;
			private DataColumn columnData;

			public AgentQuarantinedTracesDataTable()
			{
				this.TableName = "AgentQuarantinedTraces";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected AgentQuarantinedTracesDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			public DataColumn QuarantinedThreatIDColumn
			{
				get { return this.columnQuarantinedThreatID; }
			}

			public DataColumn TraceTypeDescColumn
			{
				get { return this.columnTraceTypeDesc; }
			}

			/// <summary>
			/// Named after the Data column. C# allows the property to share its name with the
			/// System.Data type.
			/// </summary>
			public DataColumn DataColumn
			{
				get { return this.columnData; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public AgentQuarantinedTracesRow this[int index]
			{
				get { return (AgentQuarantinedTracesRow)this.Rows[index]; }
			}

			public void AddAgentQuarantinedTracesRow(AgentQuarantinedTracesRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Values are placed by position: QuarantinedThreatID, TraceTypeDesc, Data. No threat
			/// row with that ID needs to exist.
			/// </summary>
			public AgentQuarantinedTracesRow AddAgentQuarantinedTracesRow(long QuarantinedThreatID, string TraceTypeDesc, string Data)
			{
				AgentQuarantinedTracesRow row = (AgentQuarantinedTracesRow)this.NewRow();
				row.ItemArray = new object[] { QuarantinedThreatID, TraceTypeDesc, Data };
				this.Rows.Add(row);
				return row;
			}

			public AgentQuarantinedTracesRow NewAgentQuarantinedTracesRow()
			{
				return (AgentQuarantinedTracesRow)this.NewRow();
			}

			public void RemoveAgentQuarantinedTracesRow(AgentQuarantinedTracesRow row)
			{
				// Remove leaves no Deleted record for GetChanges or a diffgram.
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				AgentQuarantinedTracesDataTable clone = (AgentQuarantinedTracesDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new AgentQuarantinedTracesDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AgentQuarantinedTracesRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(AgentQuarantinedTracesRow);
			}

			internal void InitVars()
			{
				this.columnQuarantinedThreatID = base.Columns["QuarantinedThreatID"];
				this.columnTraceTypeDesc = base.Columns["TraceTypeDesc"];
				this.columnData = base.Columns["Data"];
			}

			private void InitClass()
			{
				// Must stay the same type as the parent column of Threats_Traces, or building the
				// relation throws.
				this.columnQuarantinedThreatID = new DataColumn("QuarantinedThreatID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnQuarantinedThreatID);
				this.columnTraceTypeDesc = new DataColumn("TraceTypeDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnTraceTypeDesc);
				this.columnData = new DataColumn("Data", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnData);
			}
		}

		public partial class AgentQuarantinedTracesRow : DataRow
		{
			private readonly AgentQuarantinedTracesDataTable tableAgentQuarantinedTraces;

			internal AgentQuarantinedTracesRow(DataRowBuilder builder)
				: base(builder)
			{
				this.tableAgentQuarantinedTraces = (AgentQuarantinedTracesDataTable)this.Table;
			}

			public long QuarantinedThreatID
			{
				// Throws InvalidCastException on DBNull, so check IsQuarantinedThreatIDNull first.
				get { return (long)this[this.tableAgentQuarantinedTraces.QuarantinedThreatIDColumn]; }
				set { this[this.tableAgentQuarantinedTraces.QuarantinedThreatIDColumn] = value; }
			}

			public bool IsQuarantinedThreatIDNull()
			{
				return this.IsNull(this.tableAgentQuarantinedTraces.QuarantinedThreatIDColumn);
			}

			public void SetQuarantinedThreatIDNull()
			{
				this[this.tableAgentQuarantinedTraces.QuarantinedThreatIDColumn] = Convert.DBNull;
			}

			public string TraceTypeDesc
			{
				get { return (string)this[this.tableAgentQuarantinedTraces.TraceTypeDescColumn]; }
				set { this[this.tableAgentQuarantinedTraces.TraceTypeDescColumn] = value; }
			}

			public bool IsTraceTypeDescNull()
			{
				return this.IsNull(this.tableAgentQuarantinedTraces.TraceTypeDescColumn);
			}

			public void SetTraceTypeDescNull()
			{
				this[this.tableAgentQuarantinedTraces.TraceTypeDescColumn] = Convert.DBNull;
			}

			public string Data
			{
				get { return (string)this[this.tableAgentQuarantinedTraces.DataColumn]; }
				set { this[this.tableAgentQuarantinedTraces.DataColumn] = value; }
			}

			public bool IsDataNull()
			{
				return this.IsNull(this.tableAgentQuarantinedTraces.DataColumn);
			}

			public void SetDataNull()
			{
				this[this.tableAgentQuarantinedTraces.DataColumn] = Convert.DBNull;
			}
		}
	}
}
