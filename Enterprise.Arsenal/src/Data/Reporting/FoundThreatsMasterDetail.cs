using System;
using System.Data;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Data.Reporting
{
	/// <summary>
	/// Where a threat was found (the scans of every agent), with the traces of each find.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("code")]
	public partial class FoundThreatsMasterDetail : DataSet
	{
		/// <summary>
		/// These stay null until InitClass or InitVars runs. A deserialized set without tables
		/// leaves them null.
		/// </summary>
		private FoundThreatsDataTable tableFoundThreats;
		private FoundTracesDataTable tableFoundTraces;

		public FoundThreatsMasterDetail()
		{
			// Initialization is bracketed, so the tables and the relation are set up as one batch.
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Remoting and binary serialization: the tables are made here, only their rows are read.
		/// </summary>
		protected FoundThreatsMasterDetail(SerializationInfo info, StreamingContext context)
			: base(info, context, false)
		{
			// With schema construction turned off in the base call, a binary payload that already
			// holds tables only needs its column and table fields rebound by name. Any other
			// payload gets the schema built first, so that its rows land in the typed tables.
			if (this.IsBinarySerialized(info, context) && this.Tables.Count > 0)
			{
				this.InitVars();
				return;
			}
			this.InitClass();
			this.GetSerializationData(info, context);
		}

		private void InitVars()
		{
			// The names here must equal the TableName values set in the table constructors. A
			// missing table leaves its field null and does not throw.
			this.tableFoundThreats = (FoundThreatsDataTable)base.Tables["FoundThreats"];
			this.tableFoundTraces = (FoundTracesDataTable)base.Tables["FoundTraces"];
		}

		public FoundThreatsDataTable FoundThreats
		{
			get { return this.tableFoundThreats; }
		}

		public FoundTracesDataTable FoundTraces
		{
			get { return this.tableFoundTraces; }
		}

		public override DataSet Clone()
		{
			// Merge copies every row into the fresh instance, so unlike DataSet.Clone this returns
			// data as well as schema. Tables are matched by name, so the new set's schema has to
			// match this one.
			FoundThreatsMasterDetail clone = new FoundThreatsMasterDetail();
			clone.Merge(this);
			return clone;
		}

		private void InitClass()
		{
			this.DataSetName = "FoundThreatsMasterDetail";
			this.tableFoundThreats = new FoundThreatsDataTable();
			base.Tables.Add(this.tableFoundThreats);
			this.tableFoundTraces = new FoundTracesDataTable();
			base.Tables.Add(this.tableFoundTraces);
			// The last argument leaves out the foreign key and unique constraints. Traces may
			// point at a FoundThreatID with no matching threat, and FoundThreats may hold
			// duplicate IDs. Both tables must be in this set before the relation is added, because
			// it joins columns from each.
			this.Relations.Add(new DataRelation("Threats_Traces", this.tableFoundThreats.FoundThreatIDColumn, this.tableFoundTraces.FoundThreatIDColumn, false));
		}

		[Serializable]
		public partial class FoundThreatsDataTable : TypedTableBase<FoundThreatsRow>
		{
			private DataColumn columnFoundThreatID;
			private DataColumn columnScanAt;
			private DataColumn columnActionDesc;
			private DataColumn columnPolicyName;
			private DataColumn columnAgentDomain;
			private DataColumn columnAgentName;
			private DataColumn columnAgentIP;
			private DataColumn columnAgentVersion;
			private DataColumn columnThreatVersion;

			public FoundThreatsDataTable()
			{
				// The name is set before the columns are built, because the data set finds this
				// table by the name "FoundThreats".
				this.TableName = "FoundThreats";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected FoundThreatsDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				// The base constructor restores the columns, and only the cached fields need
				// binding here.
				this.InitVars();
			}

			public DataColumn FoundThreatIDColumn
			{
				get { return this.columnFoundThreatID; }
			}

			public DataColumn ScanAtColumn
			{
				get { return this.columnScanAt; }
			}

			public DataColumn ActionDescColumn
			{
				get { return this.columnActionDesc; }
			}

			public DataColumn PolicyNameColumn
			{
				get { return this.columnPolicyName; }
			}

			public DataColumn AgentDomainColumn
			{
				get { return this.columnAgentDomain; }
			}

			public DataColumn AgentNameColumn
			{
				get { return this.columnAgentName; }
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

			/// <summary>
			/// Hidden from designers. It is the same as Rows.Count.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public FoundThreatsRow this[int index]
			{
				get { return (FoundThreatsRow)this.Rows[index]; }
			}

			public void AddFoundThreatsRow(FoundThreatsRow row)
			{
				this.Rows.Add(row);
			}

			public FoundThreatsRow AddFoundThreatsRow(long FoundThreatID, DateTime ScanAt, string ActionDesc, string PolicyName, string AgentDomain, string AgentName, string AgentIP, string AgentVersion, string ThreatVersion)
			{
				FoundThreatsRow row = (FoundThreatsRow)this.NewRow();
				// The values are taken by position, so this order must follow the order in which
				// InitClass adds the columns. Adding or reordering a column means changing both
				// places.
				row.ItemArray = new object[] { FoundThreatID, ScanAt, ActionDesc, PolicyName, AgentDomain, AgentName, AgentIP, AgentVersion, ThreatVersion };
				this.Rows.Add(row);
				return row;
			}

			public FoundThreatsRow NewFoundThreatsRow()
			{
				return (FoundThreatsRow)this.NewRow();
			}

			public void RemoveFoundThreatsRow(FoundThreatsRow row)
			{
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				FoundThreatsDataTable clone = (FoundThreatsDataTable)base.Clone();
				// The clone has its own column objects, so the cached fields are rebound by name.
				// Otherwise they would keep pointing at this table's columns.
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new FoundThreatsDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// Without this, NewRow would not return the typed row that the casts in
				// NewFoundThreatsRow and AddFoundThreatsRow rely on.
				return new FoundThreatsRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(FoundThreatsRow);
			}

			internal void InitVars()
			{
				// These names are the lookup keys after deserialization and cloning. They must
				// match the names given in InitClass.
				this.columnFoundThreatID = base.Columns["FoundThreatID"];
				this.columnScanAt = base.Columns["ScanAt"];
				this.columnActionDesc = base.Columns["ActionDesc"];
				this.columnPolicyName = base.Columns["PolicyName"];
				this.columnAgentDomain = base.Columns["AgentDomain"];
				this.columnAgentName = base.Columns["AgentName"];
				this.columnAgentIP = base.Columns["AgentIP"];
				this.columnAgentVersion = base.Columns["AgentVersion"];
				this.columnThreatVersion = base.Columns["ThreatVersion"];
			}

			private void InitClass()
			{
				// No column is marked unique or non-nullable, so any row may leave any field null.
				this.columnFoundThreatID = new DataColumn("FoundThreatID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnFoundThreatID);
				this.columnScanAt = new DataColumn("ScanAt", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(this.columnScanAt);
				this.columnActionDesc = new DataColumn("ActionDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnActionDesc);
				this.columnPolicyName = new DataColumn("PolicyName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnPolicyName);
				this.columnAgentDomain = new DataColumn("AgentDomain", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAgentDomain);
				this.columnAgentName = new DataColumn("AgentName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAgentName);
				this.columnAgentIP = new DataColumn("AgentIP", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAgentIP);
				this.columnAgentVersion = new DataColumn("AgentVersion", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAgentVersion);
				this.columnThreatVersion = new DataColumn("ThreatVersion", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnThreatVersion);
			}
		}

		public partial class FoundThreatsRow : DataRow
		{
			private readonly FoundThreatsDataTable tableFoundThreats;

			internal FoundThreatsRow(DataRowBuilder builder)
				: base(builder)
			{
				// The builder has already attached the row to its table, so the typed table is
				// cached once for every column access.
				this.tableFoundThreats = (FoundThreatsDataTable)this.Table;
			}

			public long FoundThreatID
			{
				// Reading a null value throws InvalidCastException, since DBNull cannot be cast to
				// long. Call IsFoundThreatIDNull first.
				get { return (long)this[this.tableFoundThreats.FoundThreatIDColumn]; }
				set { this[this.tableFoundThreats.FoundThreatIDColumn] = value; }
			}

			public bool IsFoundThreatIDNull()
			{
				return this.IsNull(this.tableFoundThreats.FoundThreatIDColumn);
			}

			public void SetFoundThreatIDNull()
			{
				this[this.tableFoundThreats.FoundThreatIDColumn] = Convert.DBNull;
			}

			public DateTime ScanAt
			{
				// Throws InvalidCastException on a null value, so check IsScanAtNull first.
				get { return (DateTime)this[this.tableFoundThreats.ScanAtColumn]; }
				set { this[this.tableFoundThreats.ScanAtColumn] = value; }
			}

			public bool IsScanAtNull()
			{
				return this.IsNull(this.tableFoundThreats.ScanAtColumn);
			}

			public void SetScanAtNull()
			{
				this[this.tableFoundThreats.ScanAtColumn] = Convert.DBNull;
			}

			public string ActionDesc
			{
				// Every string column throws InvalidCastException on a null value, not returning
				// null. Check its IsXNull method first.
				get { return (string)this[this.tableFoundThreats.ActionDescColumn]; }
				set { this[this.tableFoundThreats.ActionDescColumn] = value; }
			}

			public bool IsActionDescNull()
			{
				return this.IsNull(this.tableFoundThreats.ActionDescColumn);
			}

			public void SetActionDescNull()
			{
				this[this.tableFoundThreats.ActionDescColumn] = Convert.DBNull;
			}

			public string PolicyName
			{
				get { return (string)this[this.tableFoundThreats.PolicyNameColumn]; }
				set { this[this.tableFoundThreats.PolicyNameColumn] = value; }
			}

			public bool IsPolicyNameNull()
			{
				return this.IsNull(this.tableFoundThreats.PolicyNameColumn);
			}

			public void SetPolicyNameNull()
			{
				this[this.tableFoundThreats.PolicyNameColumn] = Convert.DBNull;
			}

			public string AgentDomain
			{
				get { return (string)this[this.tableFoundThreats.AgentDomainColumn]; }
				set { this[this.tableFoundThreats.AgentDomainColumn] = value; }
			}

			public bool IsAgentDomainNull()
			{
				return this.IsNull(this.tableFoundThreats.AgentDomainColumn);
			}

			public void SetAgentDomainNull()
			{
				this[this.tableFoundThreats.AgentDomainColumn] = Convert.DBNull;
			}

			public string AgentName
			{
				get { return (string)this[this.tableFoundThreats.AgentNameColumn]; }
				set { this[this.tableFoundThreats.AgentNameColumn] = value; }
			}

			public bool IsAgentNameNull()
			{
				return this.IsNull(this.tableFoundThreats.AgentNameColumn);
			}

			public void SetAgentNameNull()
			{
				this[this.tableFoundThreats.AgentNameColumn] = Convert.DBNull;
			}

			public string AgentIP
			{
				get { return (string)this[this.tableFoundThreats.AgentIPColumn]; }
				set { this[this.tableFoundThreats.AgentIPColumn] = value; }
			}

			public bool IsAgentIPNull()
			{
				return this.IsNull(this.tableFoundThreats.AgentIPColumn);
			}

			public void SetAgentIPNull()
			{
				this[this.tableFoundThreats.AgentIPColumn] = Convert.DBNull;
			}

			public string AgentVersion
			{
				get { return (string)this[this.tableFoundThreats.AgentVersionColumn]; }
				set { this[this.tableFoundThreats.AgentVersionColumn] = value; }
			}

			public bool IsAgentVersionNull()
			{
				return this.IsNull(this.tableFoundThreats.AgentVersionColumn);
			}

			public void SetAgentVersionNull()
			{
				this[this.tableFoundThreats.AgentVersionColumn] = Convert.DBNull;
			}

			public string ThreatVersion
			{
				get { return (string)this[this.tableFoundThreats.ThreatVersionColumn]; }
				set { this[this.tableFoundThreats.ThreatVersionColumn] = value; }
			}

			public bool IsThreatVersionNull()
			{
				return this.IsNull(this.tableFoundThreats.ThreatVersionColumn);
			}

			public void SetThreatVersionNull()
			{
				this[this.tableFoundThreats.ThreatVersionColumn] = Convert.DBNull;
			}
		}

		[Serializable]
		public partial class FoundTracesDataTable : TypedTableBase<FoundTracesRow>
		{
			private DataColumn columnFoundThreatID;
			private DataColumn columnTraceTypeDesc;
			private DataColumn columnData;

			public FoundTracesDataTable()
			{
				// The data set finds this table by the name "FoundTraces".
				this.TableName = "FoundTraces";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected FoundTracesDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				// The base constructor restores the columns, and only the cached fields need
				// binding here.
				this.InitVars();
			}

			public DataColumn FoundThreatIDColumn
			{
				get { return this.columnFoundThreatID; }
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

			public FoundTracesRow this[int index]
			{
				get { return (FoundTracesRow)this.Rows[index]; }
			}

			public void AddFoundTracesRow(FoundTracesRow row)
			{
				this.Rows.Add(row);
			}

			public FoundTracesRow AddFoundTracesRow(long FoundThreatID, string TraceTypeDesc, string Data)
			{
				FoundTracesRow row = (FoundTracesRow)this.NewRow();
				// The values are taken by position and must follow the column order in InitClass.
				row.ItemArray = new object[] { FoundThreatID, TraceTypeDesc, Data };
				this.Rows.Add(row);
				return row;
			}

			public FoundTracesRow NewFoundTracesRow()
			{
				return (FoundTracesRow)this.NewRow();
			}

			public void RemoveFoundTracesRow(FoundTracesRow row)
			{
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				FoundTracesDataTable clone = (FoundTracesDataTable)base.Clone();
				// The clone has its own column objects, so the cached fields are rebound by name.
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new FoundTracesDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// Without this, NewRow would not return the typed row that the casts in this table
				// rely on.
				return new FoundTracesRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(FoundTracesRow);
			}

			internal void InitVars()
			{
				// These names must match the names given in InitClass below.
				this.columnFoundThreatID = base.Columns["FoundThreatID"];
				this.columnTraceTypeDesc = base.Columns["TraceTypeDesc"];
				this.columnData = base.Columns["Data"];
			}

			private void InitClass()
			{
				this.columnFoundThreatID = new DataColumn("FoundThreatID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnFoundThreatID);
				this.columnTraceTypeDesc = new DataColumn("TraceTypeDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnTraceTypeDesc);
				this.columnData = new DataColumn("Data", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnData);
			}
		}

		public partial class FoundTracesRow : DataRow
		{
			private readonly FoundTracesDataTable tableFoundTraces;

			internal FoundTracesRow(DataRowBuilder builder)
				: base(builder)
			{
				// The builder has already attached the row to its table, so the typed table is
				// cached once.
				this.tableFoundTraces = (FoundTracesDataTable)this.Table;
			}

			public long FoundThreatID
			{
				// Throws InvalidCastException on a null value, so check IsFoundThreatIDNull first.
				get { return (long)this[this.tableFoundTraces.FoundThreatIDColumn]; }
				set { this[this.tableFoundTraces.FoundThreatIDColumn] = value; }
			}

			public bool IsFoundThreatIDNull()
			{
				return this.IsNull(this.tableFoundTraces.FoundThreatIDColumn);
			}

			public void SetFoundThreatIDNull()
			{
				this[this.tableFoundTraces.FoundThreatIDColumn] = Convert.DBNull;
			}

			public string TraceTypeDesc
			{
				get { return (string)this[this.tableFoundTraces.TraceTypeDescColumn]; }
				set { this[this.tableFoundTraces.TraceTypeDescColumn] = value; }
			}

			public bool IsTraceTypeDescNull()
			{
				return this.IsNull(this.tableFoundTraces.TraceTypeDescColumn);
			}

			public void SetTraceTypeDescNull()
			{
				this[this.tableFoundTraces.TraceTypeDescColumn] = Convert.DBNull;
			}

			public string Data
			{
				// Throws InvalidCastException on a null value, so check IsDataNull first.
				get { return (string)this[this.tableFoundTraces.DataColumn]; }
				set { this[this.tableFoundTraces.DataColumn] = value; }
			}

			public bool IsDataNull()
			{
				return this.IsNull(this.tableFoundTraces.DataColumn);
			}

			public void SetDataNull()
			{
				this[this.tableFoundTraces.DataColumn] = Convert.DBNull;
			}
		}
	}
}
