using System;
using System.Data;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Data.Quarantine
{
	/// <summary>
	/// Where a threat is quarantined (every agent), with the traces of each quarantined item.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("code")]
	public partial class QuarantinedThreatMasterDetail : DataSet
	{
		private QuarantinedThreatsDataTable tableQuarantinedThreats;
		private QuarantinedTracesDataTable tableQuarantinedTraces;

		public QuarantinedThreatMasterDetail()
		{
			// BeginInit and EndInit bracket schema setup so that tables and the relation are
			// validated together once setup finishes.
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Remoting and binary serialization: the tables are made here, only their rows are read.
		/// </summary>
		protected QuarantinedThreatMasterDetail(SerializationInfo info, StreamingContext context)
			: base(info, context, false)
		{
			// After binary serialization the base constructor has already rebuilt typed tables, so
			// only the fields need rebinding. Otherwise the schema is built here first so that
			// GetSerializationData can load rows into the typed tables.
			if (this.IsBinarySerialized(info, context) && this.Tables.Count > 0)
			{
				this.InitVars();
				return;
			}
			this.InitClass();
			// This must run after InitClass. Loading before the tables exist would create plain
			// DataTables, and the typed properties would then return null.
			this.GetSerializationData(info, context);
		}

		private void InitVars()
		{
			// These lookups go by name, so they must match the TableName set in each table's
			// constructor. A missing name leaves the field null rather than throwing.
			this.tableQuarantinedThreats = (QuarantinedThreatsDataTable)base.Tables["QuarantinedThreats"];
			this.tableQuarantinedTraces = (QuarantinedTracesDataTable)base.Tables["QuarantinedTraces"];
		}

		public QuarantinedThreatsDataTable QuarantinedThreats
		{
			get { return this.tableQuarantinedThreats; }
		}

		public QuarantinedTracesDataTable QuarantinedTraces
		{
			get { return this.tableQuarantinedTraces; }
		}

		public override DataSet Clone()
		{
			// Merge copies rows as well as schema, so the result holds this set's data in a fresh
			// typed instance.
			QuarantinedThreatMasterDetail clone = new QuarantinedThreatMasterDetail();
			clone.Merge(this);
			return clone;
		}

		private void InitClass()
		{
			// DataSetName becomes the root element name in XML written from this set.
			this.DataSetName = "QuarantinedThreatMasterDetail";
			this.tableQuarantinedThreats = new QuarantinedThreatsDataTable();
			base.Tables.Add(this.tableQuarantinedThreats);
			this.tableQuarantinedTraces = new QuarantinedTracesDataTable();
			base.Tables.Add(this.tableQuarantinedTraces);
			// The relation is added after both tables are in Tables, because a DataRelation needs
			// both tables in the same DataSet. With createConstraints false, no unique key is
			// placed on the parent column and no foreign key on the child. Duplicate
			// QuarantinedThreatID values in threats, and traces whose ID has no threat row, are
			// therefore accepted. The name "ThreatsTraces" is the key for GetChildRows and
			// GetParentRow.
			this.Relations.Add(new DataRelation("ThreatsTraces", this.tableQuarantinedThreats.QuarantinedThreatIDColumn, this.tableQuarantinedTraces.QuarantinedThreatIDColumn, false));
		}

		[Serializable]
		public partial class QuarantinedThreatsDataTable : TypedTableBase<QuarantinedThreatsRow>
		{
			private DataColumn columnThreatID;
			private DataColumn columnScanAt;
			private DataColumn columnAgentName;
			private DataColumn columnItemStatus;
			private DataColumn columnPolicyName;
			private DataColumn columnAgentDomain;
			private DataColumn columnQuarantinedThreatID;
			private DataColumn columnAgentIP;
			private DataColumn columnAgentVersion;
			private DataColumn columnThreatVersion;
			private DataColumn columnTypeDesc;
			private DataColumn columnAgentGuid;
			private DataColumn columnQuarantineID;

			public QuarantinedThreatsDataTable()
			{
				this.TableName = "QuarantinedThreats";
				// The table name is set before InitClass; the DataSet's InitVars looks this table
				// up by that name.
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected QuarantinedThreatsDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			public DataColumn ThreatIDColumn
			{
				get { return this.columnThreatID; }
			}

			public DataColumn ScanAtColumn
			{
				get { return this.columnScanAt; }
			}

			public DataColumn AgentNameColumn
			{
				get { return this.columnAgentName; }
			}

			public DataColumn ItemStatusColumn
			{
				get { return this.columnItemStatus; }
			}

			public DataColumn PolicyNameColumn
			{
				get { return this.columnPolicyName; }
			}

			public DataColumn AgentDomainColumn
			{
				get { return this.columnAgentDomain; }
			}

			public DataColumn QuarantinedThreatIDColumn
			{
				get { return this.columnQuarantinedThreatID; }
			}

			public DataColumn AgentIPColumn
			{
				get { return this.columnAgentIP; }
			}

			public DataColumn AgentVersionColumn
			{
				get { return this.columnAgentVersion; }
			}

			public DataColumn ThreatVersionColumn
			{
				get { return this.columnThreatVersion; }
			}

			public DataColumn TypeDescColumn
			{
				get { return this.columnTypeDesc; }
			}

			public DataColumn AgentGuidColumn
			{
				get { return this.columnAgentGuid; }
			}

			public DataColumn QuarantineIDColumn
			{
				get { return this.columnQuarantineID; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				// This equals Rows.Count. Browsable false hides it from designer property grids.
				get { return this.Rows.Count; }
			}

			public QuarantinedThreatsRow this[int index]
			{
				// An index outside 0 to Count minus 1 throws from Rows.
				get { return (QuarantinedThreatsRow)this.Rows[index]; }
			}

			public void AddQuarantinedThreatsRow(QuarantinedThreatsRow row)
			{
				// Rows.Add throws ArgumentException if the row already belongs to this or another
				// table.
				this.Rows.Add(row);
			}

			public QuarantinedThreatsRow AddQuarantinedThreatsRow(long ThreatID, DateTime ScanAt, string AgentName, string ItemStatus, string PolicyName, string AgentDomain, long QuarantinedThreatID, string AgentIP, string AgentVersion, string ThreatVersion, string TypeDesc, string AgentGuid, string QuarantineID)
			{
				QuarantinedThreatsRow row = (QuarantinedThreatsRow)this.NewRow();
				// The array order must follow the column order in InitClass: ThreatID first and
				// QuarantineID last. Reordering either place silently puts values in the wrong
				// columns or fails on type conversion.
				row.ItemArray = new object[] { ThreatID, ScanAt, AgentName, ItemStatus, PolicyName, AgentDomain, QuarantinedThreatID, AgentIP, AgentVersion, ThreatVersion, TypeDesc, AgentGuid, QuarantineID };
				this.Rows.Add(row);
				return row;
			}

			public QuarantinedThreatsRow NewQuarantinedThreatsRow()
			{
				return (QuarantinedThreatsRow)this.NewRow();
			}

			public void RemoveQuarantinedThreatsRow(QuarantinedThreatsRow row)
			{
				// Rows.Remove takes the row out entirely instead of marking it Deleted. A data
				// adapter therefore sees no delete for it. Trace rows pointing at it are left in
				// place, because the relation has no constraints.
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				// base.Clone builds the copy through CreateInstance and copies the columns, but
				// the typed column fields stay null until InitVars rebinds them by name.
				QuarantinedThreatsDataTable clone = (QuarantinedThreatsDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				// Clone and Copy in the base class call this, so they return the typed table and
				// not a plain DataTable.
				return new QuarantinedThreatsDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// NewRow goes through here, which is what makes the casts in
				// NewQuarantinedThreatsRow and AddQuarantinedThreatsRow valid.
				return new QuarantinedThreatsRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(QuarantinedThreatsRow);
			}

			internal void InitVars()
			{
				// A column renamed in InitClass but not here leaves its field null, and the row
				// property for it then throws.
				this.columnThreatID = base.Columns["ThreatID"];
				this.columnScanAt = base.Columns["ScanAt"];
				this.columnAgentName = base.Columns["AgentName"];
				this.columnItemStatus = base.Columns["ItemStatus"];
				this.columnPolicyName = base.Columns["PolicyName"];
				this.columnAgentDomain = base.Columns["AgentDomain"];
				this.columnQuarantinedThreatID = base.Columns["QuarantinedThreatID"];
				this.columnAgentIP = base.Columns["AgentIP"];
				this.columnAgentVersion = base.Columns["AgentVersion"];
				this.columnThreatVersion = base.Columns["ThreatVersion"];
				this.columnTypeDesc = base.Columns["TypeDesc"];
				this.columnAgentGuid = base.Columns["AgentGuid"];
				this.columnQuarantineID = base.Columns["QuarantineID"];
			}

			private void InitClass()
			{
				// No column sets AllowDBNull false or a default value, so every column of a new
				// row starts as DBNull.
				this.columnThreatID = new DataColumn("ThreatID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnThreatID);
				this.columnScanAt = new DataColumn("ScanAt", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(this.columnScanAt);
				this.columnAgentName = new DataColumn("AgentName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAgentName);
				this.columnItemStatus = new DataColumn("ItemStatus", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnItemStatus);
				this.columnPolicyName = new DataColumn("PolicyName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnPolicyName);
				this.columnAgentDomain = new DataColumn("AgentDomain", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAgentDomain);
				// This is the parent side of "ThreatsTraces". It is not unique, so one value can
				// map traces to several threat rows.
				this.columnQuarantinedThreatID = new DataColumn("QuarantinedThreatID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnQuarantinedThreatID);
				this.columnAgentIP = new DataColumn("AgentIP", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAgentIP);
				this.columnAgentVersion = new DataColumn("AgentVersion", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAgentVersion);
				this.columnThreatVersion = new DataColumn("ThreatVersion", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnThreatVersion);
				this.columnTypeDesc = new DataColumn("TypeDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnTypeDesc);
				this.columnAgentGuid = new DataColumn("AgentGuid", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAgentGuid);
				this.columnQuarantineID = new DataColumn("QuarantineID", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnQuarantineID);
			}
		}

		public partial class QuarantinedThreatsRow : DataRow
		{
			private readonly QuarantinedThreatsDataTable tableQuarantinedThreats;

			internal QuarantinedThreatsRow(DataRowBuilder builder)
				: base(builder)
			{
				// This cast holds because rows are only built through NewRowFromBuilder of this
				// table type.
				this.tableQuarantinedThreats = (QuarantinedThreatsDataTable)this.Table;
			}

			public long ThreatID
			{
				// Reading a column that holds DBNull throws InvalidCastException, so callers check
				// IsThreatIDNull first. The same holds for every property in both row types.
				get { return (long)this[this.tableQuarantinedThreats.ThreatIDColumn]; }
				set { this[this.tableQuarantinedThreats.ThreatIDColumn] = value; }
			}

			public bool IsThreatIDNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.ThreatIDColumn);
			}

			public void SetThreatIDNull()
			{
				// This stores DBNull, which IsThreatIDNull then reports as true.
				this[this.tableQuarantinedThreats.ThreatIDColumn] = Convert.DBNull;
			}

			public DateTime ScanAt
			{
				get { return (DateTime)this[this.tableQuarantinedThreats.ScanAtColumn]; }
				set { this[this.tableQuarantinedThreats.ScanAtColumn] = value; }
			}

			public bool IsScanAtNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.ScanAtColumn);
			}

			public void SetScanAtNull()
			{
				this[this.tableQuarantinedThreats.ScanAtColumn] = Convert.DBNull;
			}

			public string AgentName
			{
				get { return (string)this[this.tableQuarantinedThreats.AgentNameColumn]; }
				set { this[this.tableQuarantinedThreats.AgentNameColumn] = value; }
			}

			public bool IsAgentNameNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.AgentNameColumn);
			}

			public void SetAgentNameNull()
			{
				this[this.tableQuarantinedThreats.AgentNameColumn] = Convert.DBNull;
			}

			public string ItemStatus
			{
				get { return (string)this[this.tableQuarantinedThreats.ItemStatusColumn]; }
				set { this[this.tableQuarantinedThreats.ItemStatusColumn] = value; }
			}

			public bool IsItemStatusNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.ItemStatusColumn);
			}

			public void SetItemStatusNull()
			{
				this[this.tableQuarantinedThreats.ItemStatusColumn] = Convert.DBNull;
			}

			public string PolicyName
			{
				get { return (string)this[this.tableQuarantinedThreats.PolicyNameColumn]; }
				set { this[this.tableQuarantinedThreats.PolicyNameColumn] = value; }
			}

			public bool IsPolicyNameNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.PolicyNameColumn);
			}

			public void SetPolicyNameNull()
			{
				this[this.tableQuarantinedThreats.PolicyNameColumn] = Convert.DBNull;
			}

			public string AgentDomain
			{
				get { return (string)this[this.tableQuarantinedThreats.AgentDomainColumn]; }
				set { this[this.tableQuarantinedThreats.AgentDomainColumn] = value; }
			}

			public bool IsAgentDomainNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.AgentDomainColumn);
			}

			public void SetAgentDomainNull()
			{
				this[this.tableQuarantinedThreats.AgentDomainColumn] = Convert.DBNull;
			}

			public long QuarantinedThreatID
			{
				get { return (long)this[this.tableQuarantinedThreats.QuarantinedThreatIDColumn]; }
				set { this[this.tableQuarantinedThreats.QuarantinedThreatIDColumn] = value; }
			}

			public bool IsQuarantinedThreatIDNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.QuarantinedThreatIDColumn);
			}

			public void SetQuarantinedThreatIDNull()
			{
				this[this.tableQuarantinedThreats.QuarantinedThreatIDColumn] = Convert.DBNull;
			}

			public string AgentIP
			{
				get { return (string)this[this.tableQuarantinedThreats.AgentIPColumn]; }
				set { this[this.tableQuarantinedThreats.AgentIPColumn] = value; }
			}

			public bool IsAgentIPNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.AgentIPColumn);
			}

			public void SetAgentIPNull()
			{
				this[this.tableQuarantinedThreats.AgentIPColumn] = Convert.DBNull;
			}

			public string AgentVersion
			{
				get { return (string)this[this.tableQuarantinedThreats.AgentVersionColumn]; }
				set { this[this.tableQuarantinedThreats.AgentVersionColumn] = value; }
			}

			public bool IsAgentVersionNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.AgentVersionColumn);
			}

			public void SetAgentVersionNull()
			{
				this[this.tableQuarantinedThreats.AgentVersionColumn] = Convert.DBNull;
			}

			public string ThreatVersion
			{
				get { return (string)this[this.tableQuarantinedThreats.ThreatVersionColumn]; }
				set { this[this.tableQuarantinedThreats.ThreatVersionColumn] = value; }
			}

			public bool IsThreatVersionNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.ThreatVersionColumn);
			}

			public void SetThreatVersionNull()
			{
				this[this.tableQuarantinedThreats.ThreatVersionColumn] = Convert.DBNull;
			}

			public string TypeDesc
			{
				get { return (string)this[this.tableQuarantinedThreats.TypeDescColumn]; }
				set { this[this.tableQuarantinedThreats.TypeDescColumn] = value; }
			}

			public bool IsTypeDescNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.TypeDescColumn);
			}

			public void SetTypeDescNull()
			{
				this[this.tableQuarantinedThreats.TypeDescColumn] = Convert.DBNull;
			}

			public string AgentGuid
			{
				get { return (string)this[this.tableQuarantinedThreats.AgentGuidColumn]; }
				set { this[this.tableQuarantinedThreats.AgentGuidColumn] = value; }
			}

			public bool IsAgentGuidNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.AgentGuidColumn);
			}

			public void SetAgentGuidNull()
			{
				this[this.tableQuarantinedThreats.AgentGuidColumn] = Convert.DBNull;
			}

			public string QuarantineID
			{
				get { return (string)this[this.tableQuarantinedThreats.QuarantineIDColumn]; }
				set { this[this.tableQuarantinedThreats.QuarantineIDColumn] = value; }
			}

			public bool IsQuarantineIDNull()
			{
				return this.IsNull(this.tableQuarantinedThreats.QuarantineIDColumn);
			}

			public void SetQuarantineIDNull()
			{
				this[this.tableQuarantinedThreats.QuarantineIDColumn] = Convert.DBNull;
			}
		}

		[Serializable]
		public partial class QuarantinedTracesDataTable : TypedTableBase<QuarantinedTracesRow>
		{
			private DataColumn columnQuarantinedThreatID;
			private DataColumn columnTraceTypeDesc;
			private DataColumn columnData;

			public QuarantinedTracesDataTable()
			{
				this.TableName = "QuarantinedTraces";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected QuarantinedTracesDataTable(SerializationInfo info, StreamingContext context)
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

			public DataColumn DataColumn
			{
				get { return this.columnData; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public QuarantinedTracesRow this[int index]
			{
				get { return (QuarantinedTracesRow)this.Rows[index]; }
			}

			public void AddQuarantinedTracesRow(QuarantinedTracesRow row)
			{
				this.Rows.Add(row);
			}

			public QuarantinedTracesRow AddQuarantinedTracesRow(long QuarantinedThreatID, string TraceTypeDesc, string Data)
			{
				QuarantinedTracesRow row = (QuarantinedTracesRow)this.NewRow();
				// The order follows InitClass: QuarantinedThreatID, TraceTypeDesc, Data.
				row.ItemArray = new object[] { QuarantinedThreatID, TraceTypeDesc, Data };
				this.Rows.Add(row);
				return row;
			}

			public QuarantinedTracesRow NewQuarantinedTracesRow()
			{
				return (QuarantinedTracesRow)this.NewRow();
			}

			public void RemoveQuarantinedTracesRow(QuarantinedTracesRow row)
			{
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				// The column fields of the copy are null until InitVars rebinds them.
				QuarantinedTracesDataTable clone = (QuarantinedTracesDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new QuarantinedTracesDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new QuarantinedTracesRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(QuarantinedTracesRow);
			}

			internal void InitVars()
			{
				this.columnQuarantinedThreatID = base.Columns["QuarantinedThreatID"];
				this.columnTraceTypeDesc = base.Columns["TraceTypeDesc"];
				this.columnData = base.Columns["Data"];
			}

			private void InitClass()
			{
				// This is the child side of "ThreatsTraces". It must stay long to match the parent
				// column, or creating the relation throws.
				this.columnQuarantinedThreatID = new DataColumn("QuarantinedThreatID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnQuarantinedThreatID);
				this.columnTraceTypeDesc = new DataColumn("TraceTypeDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnTraceTypeDesc);
				this.columnData = new DataColumn("Data", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnData);
			}
		}

		public partial class QuarantinedTracesRow : DataRow
		{
			private readonly QuarantinedTracesDataTable tableQuarantinedTraces;

			internal QuarantinedTracesRow(DataRowBuilder builder)
				: base(builder)
			{
				// This cast holds because rows come only from NewRowFromBuilder of
				// QuarantinedTracesDataTable.
				this.tableQuarantinedTraces = (QuarantinedTracesDataTable)this.Table;
			}

			public long QuarantinedThreatID
			{
				// The cast throws on DBNull; check IsQuarantinedThreatIDNull first.
				get { return (long)this[this.tableQuarantinedTraces.QuarantinedThreatIDColumn]; }
				set { this[this.tableQuarantinedTraces.QuarantinedThreatIDColumn] = value; }
			}

			public bool IsQuarantinedThreatIDNull()
			{
				return this.IsNull(this.tableQuarantinedTraces.QuarantinedThreatIDColumn);
			}

			public void SetQuarantinedThreatIDNull()
			{
				this[this.tableQuarantinedTraces.QuarantinedThreatIDColumn] = Convert.DBNull;
			}

			public string TraceTypeDesc
			{
				get { return (string)this[this.tableQuarantinedTraces.TraceTypeDescColumn]; }
				set { this[this.tableQuarantinedTraces.TraceTypeDescColumn] = value; }
			}

			public bool IsTraceTypeDescNull()
			{
				return this.IsNull(this.tableQuarantinedTraces.TraceTypeDescColumn);
			}

			public void SetTraceTypeDescNull()
			{
				this[this.tableQuarantinedTraces.TraceTypeDescColumn] = Convert.DBNull;
			}

			public string Data
			{
				get { return (string)this[this.tableQuarantinedTraces.DataColumn]; }
				set { this[this.tableQuarantinedTraces.DataColumn] = value; }
			}

			public bool IsDataNull()
			{
				return this.IsNull(this.tableQuarantinedTraces.DataColumn);
			}

			public void SetDataNull()
			{
				this[this.tableQuarantinedTraces.DataColumn] = Convert.DBNull;
			}
		}
	}
}
