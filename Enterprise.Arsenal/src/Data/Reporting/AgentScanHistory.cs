using System;
using System.Data;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Data.Reporting
{
	/// <summary>
	/// An agent's scan history: its scans, the threats each found and their traces.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("code")]
	public partial class AgentScanHistory : DataSet
	{
		private ScansDataTable tableScans;
		private AgentScanThreatsDataTable tableAgentScanThreats;
		private AgentScanTracesDataTable tableAgentScanTraces;

		public AgentScanHistory()
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Remoting and binary serialization: the tables are made here, only their rows are read.
		/// </summary>
		protected AgentScanHistory(SerializationInfo info, StreamingContext context)
			: base(info, context, false)
		{
			// In binary format the base constructor has already restored the tables, relations and
			// rows, so only the three table fields need rebinding. InitClass does not run on this
			// branch, so the relations below are added only on the other path.
			if (this.IsBinarySerialized(info, context) && this.Tables.Count > 0)
			{
				this.InitVars();
				return;
			}
			// The schema, including the relations, must exist before GetSerializationData reads
			// the rows into it.
			this.InitClass();
			this.GetSerializationData(info, context);
		}

		private void InitVars()
		{
			// These names must match the TableName each table sets. The indexer returns null for
			// an unknown name, which leaves that property null.
			this.tableScans = (ScansDataTable)base.Tables["Scans"];
			this.tableAgentScanThreats = (AgentScanThreatsDataTable)base.Tables["AgentScanThreats"];
			this.tableAgentScanTraces = (AgentScanTracesDataTable)base.Tables["AgentScanTraces"];
		}

		public ScansDataTable Scans
		{
			get { return this.tableScans; }
		}

		public AgentScanThreatsDataTable AgentScanThreats
		{
			get { return this.tableAgentScanThreats; }
		}

		public AgentScanTracesDataTable AgentScanTraces
		{
			get { return this.tableAgentScanTraces; }
		}

		public override DataSet Clone()
		{
			// Merge copies rows as well as schema, so unlike DataSet.Clone the clone holds this
			// set's scans, threats and traces.
			AgentScanHistory clone = new AgentScanHistory();
			clone.Merge(this);
			return clone;
		}

		private void InitClass()
		{
			this.DataSetName = "AgentScanHistory";
			// All three tables must be in this set before the relations are made, since a
			// relation's columns must belong to tables of the same DataSet.
			this.tableScans = new ScansDataTable();
			base.Tables.Add(this.tableScans);
			this.tableAgentScanThreats = new AgentScanThreatsDataTable();
			base.Tables.Add(this.tableAgentScanThreats);
			this.tableAgentScanTraces = new AgentScanTracesDataTable();
			base.Tables.Add(this.tableAgentScanTraces);
			// Passing false creates no unique or foreign-key constraints, so duplicate ScanID
			// values and threats whose ScanID matches no scan are accepted. The relation only
			// serves navigation, such as GetChildRows. Parent and child columns must keep the same
			// data type, long here, or creating the relation throws.
			this.Relations.Add(new DataRelation("Scans_Threats", this.tableScans.ScanIDColumn, this.tableAgentScanThreats.ScanIDColumn, false));
			// Threats link to their traces by FoundThreatID, both long. As above, no constraints
			// are created, so a trace whose FoundThreatID matches no threat can still be added.
			this.Relations.Add(new DataRelation("Threats_Traces", this.tableAgentScanThreats.FoundThreatIDColumn, this.tableAgentScanTraces.FoundThreatIDColumn, false));
		}

		[Serializable]
		public partial class ScansDataTable : TypedTableBase<ScansRow>
		{
			private DataColumn columnScanID;
			private DataColumn columnScanAt;
			private DataColumn columnAgentVersion;
			private DataColumn columnThreatVersion;
			private DataColumn columnFoundThreats;
			private DataColumn columnFoundCookies;
			private DataColumn columnFoundReg;
			private DataColumn columnFoundFiles;
			private DataColumn columnFoundMem;
			private DataColumn columnDeleted;
			private DataColumn columnReportOnly;
			private DataColumn columnQuarantined;
			private DataColumn columnTypeDesc;
			private DataColumn columnScanElapse;

			public ScansDataTable()
			{
				// The owning set's InitVars and the Scans_Threats relation depend on this name and
				// on ScanIDColumn.
				this.TableName = "Scans";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected ScansDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				// InitClass does not run here, so the column fields are rebound to the restored
				// columns by name.
				this.InitVars();
			}

			public DataColumn ScanIDColumn
			{
				get { return this.columnScanID; }
			}

			public DataColumn ScanAtColumn
			{
				get { return this.columnScanAt; }
			}

			public DataColumn AgentVersionColumn
			{
				get { return this.columnAgentVersion; }
			}

			public DataColumn ThreatVersionColumn
			{
				get { return this.columnThreatVersion; }
			}

			public DataColumn FoundThreatsColumn
			{
				get { return this.columnFoundThreats; }
			}

			public DataColumn FoundCookiesColumn
			{
				get { return this.columnFoundCookies; }
			}

			public DataColumn FoundRegColumn
			{
				get { return this.columnFoundReg; }
			}

			public DataColumn FoundFilesColumn
			{
				get { return this.columnFoundFiles; }
			}

			public DataColumn FoundMemColumn
			{
				get { return this.columnFoundMem; }
			}

			public DataColumn DeletedColumn
			{
				get { return this.columnDeleted; }
			}

			public DataColumn ReportOnlyColumn
			{
				get { return this.columnReportOnly; }
			}

			public DataColumn QuarantinedColumn
			{
				get { return this.columnQuarantined; }
			}

			public DataColumn TypeDescColumn
			{
				get { return this.columnTypeDesc; }
			}

			public DataColumn ScanElapseColumn
			{
				get { return this.columnScanElapse; }
			}

			/// <summary>
			/// Count includes rows marked Deleted until AcceptChanges.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public ScansRow this[int index]
			{
				get { return (ScansRow)this.Rows[index]; }
			}

			public void AddScansRow(ScansRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Values are positional and follow InitClass. For example, FoundThreats goes to column
			/// 4, Deleted to column 9 and ScanElapse to column 13. The int and DateTime parameters
			/// cannot carry null; use the SetXNull methods afterwards. A null string stays DBNull.
			/// </summary>
			public ScansRow AddScansRow(long ScanID, DateTime ScanAt, string AgentVersion, string ThreatVersion, int FoundThreats, int FoundCookies, int FoundReg, int FoundFiles, int FoundMem, int Deleted, string ReportOnly, string Quarantined, string TypeDesc, string ScanElapse)
			{
				ScansRow row = (ScansRow)this.NewRow();
				row.ItemArray = new object[] { ScanID, ScanAt, AgentVersion, ThreatVersion, FoundThreats, FoundCookies, FoundReg, FoundFiles, FoundMem, Deleted, ReportOnly, Quarantined, TypeDesc, ScanElapse };
				this.Rows.Add(row);
				return row;
			}

			public ScansRow NewScansRow()
			{
				return (ScansRow)this.NewRow();
			}

			public void RemoveScansRow(ScansRow row)
			{
				// This is Delete followed by AcceptChanges. With no constraints on the relation,
				// matching threats are neither removed nor checked.
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				// The copy comes from CreateInstance, and InitVars binds its fields to its own
				// columns by name.
				ScansDataTable clone = (ScansDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new ScansDataTable();
			}

			/// <summary>
			/// Typed rows here make the casts to ScansRow valid, including in row arrays the base
			/// builds.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ScansRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(ScansRow);
			}

			internal void InitVars()
			{
				// These names must match InitClass exactly, or the field stays null and that
				// column's accessors fail.
				this.columnScanID = base.Columns["ScanID"];
				this.columnScanAt = base.Columns["ScanAt"];
				this.columnAgentVersion = base.Columns["AgentVersion"];
				this.columnThreatVersion = base.Columns["ThreatVersion"];
				this.columnFoundThreats = base.Columns["FoundThreats"];
				this.columnFoundCookies = base.Columns["FoundCookies"];
				this.columnFoundReg = base.Columns["FoundReg"];
				this.columnFoundFiles = base.Columns["FoundFiles"];
				this.columnFoundMem = base.Columns["FoundMem"];
				this.columnDeleted = base.Columns["Deleted"];
				this.columnReportOnly = base.Columns["ReportOnly"];
				this.columnQuarantined = base.Columns["Quarantined"];
				this.columnTypeDesc = base.Columns["TypeDesc"];
				this.columnScanElapse = base.Columns["ScanElapse"];
			}

			private void InitClass()
			{
				// This order is the ItemArray order AddScansRow uses. No column sets AllowDBNull
				// false or a default, so new rows start all DBNull. ScanID must stay long to match
				// AgentScanThreats.ScanID in Scans_Threats.
				this.columnScanID = new DataColumn("ScanID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnScanID);
				this.columnScanAt = new DataColumn("ScanAt", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(this.columnScanAt);
				this.columnAgentVersion = new DataColumn("AgentVersion", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAgentVersion);
				this.columnThreatVersion = new DataColumn("ThreatVersion", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnThreatVersion);
				this.columnFoundThreats = new DataColumn("FoundThreats", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnFoundThreats);
				this.columnFoundCookies = new DataColumn("FoundCookies", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnFoundCookies);
				this.columnFoundReg = new DataColumn("FoundReg", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnFoundReg);
				this.columnFoundFiles = new DataColumn("FoundFiles", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnFoundFiles);
				this.columnFoundMem = new DataColumn("FoundMem", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnFoundMem);
				this.columnDeleted = new DataColumn("Deleted", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnDeleted);
				this.columnReportOnly = new DataColumn("ReportOnly", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnReportOnly);
				this.columnQuarantined = new DataColumn("Quarantined", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnQuarantined);
				this.columnTypeDesc = new DataColumn("TypeDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnTypeDesc);
				this.columnScanElapse = new DataColumn("ScanElapse", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnScanElapse);
			}
		}

		public partial class ScansRow : DataRow
		{
			private readonly ScansDataTable tableScans;

			internal ScansRow(DataRowBuilder builder)
				: base(builder)
			{
				// The table is cached once per row.
				this.tableScans = (ScansDataTable)this.Table;
			}

			public long ScanID
			{
				// Throws InvalidCastException on DBNull, so check IsScanIDNull first. The same
				// applies to every property of this row.
				get { return (long)this[this.tableScans.ScanIDColumn]; }
				set { this[this.tableScans.ScanIDColumn] = value; }
			}

			public bool IsScanIDNull()
			{
				return this.IsNull(this.tableScans.ScanIDColumn);
			}

			public void SetScanIDNull()
			{
				// The ScanID setter takes a long, so this method is the typed way to store null.
				this[this.tableScans.ScanIDColumn] = Convert.DBNull;
			}

			public DateTime ScanAt
			{
				get { return (DateTime)this[this.tableScans.ScanAtColumn]; }
				set { this[this.tableScans.ScanAtColumn] = value; }
			}

			public bool IsScanAtNull()
			{
				return this.IsNull(this.tableScans.ScanAtColumn);
			}

			public void SetScanAtNull()
			{
				this[this.tableScans.ScanAtColumn] = Convert.DBNull;
			}

			public string AgentVersion
			{
				get { return (string)this[this.tableScans.AgentVersionColumn]; }
				set { this[this.tableScans.AgentVersionColumn] = value; }
			}

			public bool IsAgentVersionNull()
			{
				return this.IsNull(this.tableScans.AgentVersionColumn);
			}

			public void SetAgentVersionNull()
			{
				this[this.tableScans.AgentVersionColumn] = Convert.DBNull;
			}

			public string ThreatVersion
			{
				get { return (string)this[this.tableScans.ThreatVersionColumn]; }
				set { this[this.tableScans.ThreatVersionColumn] = value; }
			}

			public bool IsThreatVersionNull()
			{
				return this.IsNull(this.tableScans.ThreatVersionColumn);
			}

			public void SetThreatVersionNull()
			{
				this[this.tableScans.ThreatVersionColumn] = Convert.DBNull;
			}

			public int FoundThreats
			{
				get { return (int)this[this.tableScans.FoundThreatsColumn]; }
				set { this[this.tableScans.FoundThreatsColumn] = value; }
			}

			public bool IsFoundThreatsNull()
			{
				return this.IsNull(this.tableScans.FoundThreatsColumn);
			}

			public void SetFoundThreatsNull()
			{
				this[this.tableScans.FoundThreatsColumn] = Convert.DBNull;
			}

			public int FoundCookies
			{
				get { return (int)this[this.tableScans.FoundCookiesColumn]; }
				set { this[this.tableScans.FoundCookiesColumn] = value; }
			}

			public bool IsFoundCookiesNull()
			{
				return this.IsNull(this.tableScans.FoundCookiesColumn);
			}

			public void SetFoundCookiesNull()
			{
				this[this.tableScans.FoundCookiesColumn] = Convert.DBNull;
			}

			public int FoundReg
			{
				get { return (int)this[this.tableScans.FoundRegColumn]; }
				set { this[this.tableScans.FoundRegColumn] = value; }
			}

			public bool IsFoundRegNull()
			{
				return this.IsNull(this.tableScans.FoundRegColumn);
			}

			public void SetFoundRegNull()
			{
				this[this.tableScans.FoundRegColumn] = Convert.DBNull;
			}

			public int FoundFiles
			{
				get { return (int)this[this.tableScans.FoundFilesColumn]; }
				set { this[this.tableScans.FoundFilesColumn] = value; }
			}

			public bool IsFoundFilesNull()
			{
				return this.IsNull(this.tableScans.FoundFilesColumn);
			}

			public void SetFoundFilesNull()
			{
				this[this.tableScans.FoundFilesColumn] = Convert.DBNull;
			}

			public int FoundMem
			{
				get { return (int)this[this.tableScans.FoundMemColumn]; }
				set { this[this.tableScans.FoundMemColumn] = value; }
			}

			public bool IsFoundMemNull()
			{
				return this.IsNull(this.tableScans.FoundMemColumn);
			}

			public void SetFoundMemNull()
			{
				this[this.tableScans.FoundMemColumn] = Convert.DBNull;
			}

			public int Deleted
			{
				get { return (int)this[this.tableScans.DeletedColumn]; }
				set { this[this.tableScans.DeletedColumn] = value; }
			}

			public bool IsDeletedNull()
			{
				return this.IsNull(this.tableScans.DeletedColumn);
			}

			public void SetDeletedNull()
			{
				this[this.tableScans.DeletedColumn] = Convert.DBNull;
			}

			public string ReportOnly
			{
				get { return (string)this[this.tableScans.ReportOnlyColumn]; }
				set { this[this.tableScans.ReportOnlyColumn] = value; }
			}

			public bool IsReportOnlyNull()
			{
				return this.IsNull(this.tableScans.ReportOnlyColumn);
			}

			public void SetReportOnlyNull()
			{
				this[this.tableScans.ReportOnlyColumn] = Convert.DBNull;
			}

			public string Quarantined
			{
				get { return (string)this[this.tableScans.QuarantinedColumn]; }
				set { this[this.tableScans.QuarantinedColumn] = value; }
			}

			public bool IsQuarantinedNull()
			{
				return this.IsNull(this.tableScans.QuarantinedColumn);
			}

			public void SetQuarantinedNull()
			{
				this[this.tableScans.QuarantinedColumn] = Convert.DBNull;
			}

			public string TypeDesc
			{
				get { return (string)this[this.tableScans.TypeDescColumn]; }
				set { this[this.tableScans.TypeDescColumn] = value; }
			}

			public bool IsTypeDescNull()
			{
				return this.IsNull(this.tableScans.TypeDescColumn);
			}

			public void SetTypeDescNull()
			{
				this[this.tableScans.TypeDescColumn] = Convert.DBNull;
			}

			public string ScanElapse
			{
				get { return (string)this[this.tableScans.ScanElapseColumn]; }
				set { this[this.tableScans.ScanElapseColumn] = value; }
			}

			public bool IsScanElapseNull()
			{
				return this.IsNull(this.tableScans.ScanElapseColumn);
			}

			public void SetScanElapseNull()
			{
				this[this.tableScans.ScanElapseColumn] = Convert.DBNull;
			}
		}

		[Serializable]
		public partial class AgentScanThreatsDataTable : TypedTableBase<AgentScanThreatsRow>
		{
			private DataColumn columnFoundThreatID;
			private DataColumn columnScanID;
			private DataColumn columnThreatName;
			private DataColumn columnCategoryName;
			private DataColumn columnActionDesc;
			private DataColumn columnThreatSeverityDesc;
			private DataColumn columnThreatID;
			private DataColumn columnThreatType;

			public AgentScanThreatsDataTable()
			{
				// The owning set looks this table up by this name.
				this.TableName = "AgentScanThreats";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected AgentScanThreatsDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				// InitClass does not run here, so the fields are rebound by name.
				this.InitVars();
			}

			public DataColumn FoundThreatIDColumn
			{
				get { return this.columnFoundThreatID; }
			}

			public DataColumn ScanIDColumn
			{
				get { return this.columnScanID; }
			}

			public DataColumn ThreatNameColumn
			{
				get { return this.columnThreatName; }
			}

			public DataColumn CategoryNameColumn
			{
				get { return this.columnCategoryName; }
			}

			public DataColumn ActionDescColumn
			{
				get { return this.columnActionDesc; }
			}

			public DataColumn ThreatSeverityDescColumn
			{
				get { return this.columnThreatSeverityDesc; }
			}

			public DataColumn ThreatIDColumn
			{
				get { return this.columnThreatID; }
			}

			public DataColumn ThreatTypeColumn
			{
				get { return this.columnThreatType; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public AgentScanThreatsRow this[int index]
			{
				get { return (AgentScanThreatsRow)this.Rows[index]; }
			}

			public void AddAgentScanThreatsRow(AgentScanThreatsRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Values follow the InitClass order: FoundThreatID at 0, ScanID at 1, ThreatID at 6.
			/// FoundThreatID and ScanID are the keys the two relations match on.
			/// </summary>
			public AgentScanThreatsRow AddAgentScanThreatsRow(long FoundThreatID, long ScanID, string ThreatName, string CategoryName, string ActionDesc, string ThreatSeverityDesc, int ThreatID, string ThreatType)
			{
				AgentScanThreatsRow row = (AgentScanThreatsRow)this.NewRow();
				row.ItemArray = new object[] { FoundThreatID, ScanID, ThreatName, CategoryName, ActionDesc, ThreatSeverityDesc, ThreatID, ThreatType };
				this.Rows.Add(row);
				return row;
			}

			public AgentScanThreatsRow NewAgentScanThreatsRow()
			{
				return (AgentScanThreatsRow)this.NewRow();
			}

			public void RemoveAgentScanThreatsRow(AgentScanThreatsRow row)
			{
				// This is Delete followed by AcceptChanges, and it leaves the threat's traces in
				// place.
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				// InitVars binds the copy's fields to its own columns.
				AgentScanThreatsDataTable clone = (AgentScanThreatsDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new AgentScanThreatsDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AgentScanThreatsRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(AgentScanThreatsRow);
			}

			internal void InitVars()
			{
				// These names must match InitClass, or the field stays null.
				this.columnFoundThreatID = base.Columns["FoundThreatID"];
				this.columnScanID = base.Columns["ScanID"];
				this.columnThreatName = base.Columns["ThreatName"];
				this.columnCategoryName = base.Columns["CategoryName"];
				this.columnActionDesc = base.Columns["ActionDesc"];
				this.columnThreatSeverityDesc = base.Columns["ThreatSeverityDesc"];
				this.columnThreatID = base.Columns["ThreatID"];
				this.columnThreatType = base.Columns["ThreatType"];
			}

			private void InitClass()
			{
				// FoundThreatID must stay long to match AgentScanTracesDataTable.FoundThreatID in
				// Threats_Traces, and ScanID long to match Scans.ScanID.
				this.columnFoundThreatID = new DataColumn("FoundThreatID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnFoundThreatID);
				this.columnScanID = new DataColumn("ScanID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnScanID);
				this.columnThreatName = new DataColumn("ThreatName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnThreatName);
				this.columnCategoryName = new DataColumn("CategoryName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnCategoryName);
				this.columnActionDesc = new DataColumn("ActionDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnActionDesc);
				this.columnThreatSeverityDesc = new DataColumn("ThreatSeverityDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnThreatSeverityDesc);
				this.columnThreatID = new DataColumn("ThreatID", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnThreatID);
				this.columnThreatType = new DataColumn("ThreatType", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnThreatType);
			}
		}

		public partial class AgentScanThreatsRow : DataRow
		{
			private readonly AgentScanThreatsDataTable tableAgentScanThreats;

			internal AgentScanThreatsRow(DataRowBuilder builder)
				: base(builder)
			{
				// The table is cached once per row.
				this.tableAgentScanThreats = (AgentScanThreatsDataTable)this.Table;
			}

			public long FoundThreatID
			{
				// Throws InvalidCastException on DBNull, so check IsFoundThreatIDNull first. The
				// same applies to every property of this row.
				get { return (long)this[this.tableAgentScanThreats.FoundThreatIDColumn]; }
				set { this[this.tableAgentScanThreats.FoundThreatIDColumn] = value; }
			}

			public bool IsFoundThreatIDNull()
			{
				return this.IsNull(this.tableAgentScanThreats.FoundThreatIDColumn);
			}

			public void SetFoundThreatIDNull()
			{
				this[this.tableAgentScanThreats.FoundThreatIDColumn] = Convert.DBNull;
			}

			public long ScanID
			{
				get { return (long)this[this.tableAgentScanThreats.ScanIDColumn]; }
				set { this[this.tableAgentScanThreats.ScanIDColumn] = value; }
			}

			public bool IsScanIDNull()
			{
				return this.IsNull(this.tableAgentScanThreats.ScanIDColumn);
			}

			public void SetScanIDNull()
			{
				this[this.tableAgentScanThreats.ScanIDColumn] = Convert.DBNull;
			}

			public string ThreatName
			{
				get { return (string)this[this.tableAgentScanThreats.ThreatNameColumn]; }
				set { this[this.tableAgentScanThreats.ThreatNameColumn] = value; }
			}

			public bool IsThreatNameNull()
			{
				return this.IsNull(this.tableAgentScanThreats.ThreatNameColumn);
			}

			public void SetThreatNameNull()
			{
				this[this.tableAgentScanThreats.ThreatNameColumn] = Convert.DBNull;
			}

			public string CategoryName
			{
				get { return (string)this[this.tableAgentScanThreats.CategoryNameColumn]; }
				set { this[this.tableAgentScanThreats.CategoryNameColumn] = value; }
			}

			public bool IsCategoryNameNull()
			{
				return this.IsNull(this.tableAgentScanThreats.CategoryNameColumn);
			}

			public void SetCategoryNameNull()
			{
				this[this.tableAgentScanThreats.CategoryNameColumn] = Convert.DBNull;
			}

			public string ActionDesc
			{
				get { return (string)this[this.tableAgentScanThreats.ActionDescColumn]; }
				set { this[this.tableAgentScanThreats.ActionDescColumn] = value; }
			}

			public bool IsActionDescNull()
			{
				return this.IsNull(this.tableAgentScanThreats.ActionDescColumn);
			}

			public void SetActionDescNull()
			{
				this[this.tableAgentScanThreats.ActionDescColumn] = Convert.DBNull;
			}

			public string ThreatSeverityDesc
			{
				get { return (string)this[this.tableAgentScanThreats.ThreatSeverityDescColumn]; }
				set { this[this.tableAgentScanThreats.ThreatSeverityDescColumn] = value; }
			}

			public bool IsThreatSeverityDescNull()
			{
				return this.IsNull(this.tableAgentScanThreats.ThreatSeverityDescColumn);
			}

			public void SetThreatSeverityDescNull()
			{
				this[this.tableAgentScanThreats.ThreatSeverityDescColumn] = Convert.DBNull;
			}

			public int ThreatID
			{
				get { return (int)this[this.tableAgentScanThreats.ThreatIDColumn]; }
				set { this[this.tableAgentScanThreats.ThreatIDColumn] = value; }
			}

			public bool IsThreatIDNull()
			{
				return this.IsNull(this.tableAgentScanThreats.ThreatIDColumn);
			}

			public void SetThreatIDNull()
			{
				this[this.tableAgentScanThreats.ThreatIDColumn] = Convert.DBNull;
			}

			public string ThreatType
			{
				get { return (string)this[this.tableAgentScanThreats.ThreatTypeColumn]; }
				set { this[this.tableAgentScanThreats.ThreatTypeColumn] = value; }
			}

			public bool IsThreatTypeNull()
			{
				return this.IsNull(this.tableAgentScanThreats.ThreatTypeColumn);
			}

			public void SetThreatTypeNull()
			{
				this[this.tableAgentScanThreats.ThreatTypeColumn] = Convert.DBNull;
			}
		}

		[Serializable]
		public partial class AgentScanTracesDataTable : TypedTableBase<AgentScanTracesRow>
		{
			private DataColumn columnFoundThreatID;
			private DataColumn columnTraceTypeDesc;
			private DataColumn columnData;

			public AgentScanTracesDataTable()
			{
				// The owning set looks this table up by this name.
				this.TableName = "AgentScanTraces";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected AgentScanTracesDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				// InitClass does not run here, so the fields are rebound by name.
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

			/// <summary>
			/// This property has the same name as its type. In type positions inside this class the
			/// name still means System.Data.DataColumn, but in expressions it refers to this
			/// property.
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

			public AgentScanTracesRow this[int index]
			{
				get { return (AgentScanTracesRow)this.Rows[index]; }
			}

			public void AddAgentScanTracesRow(AgentScanTracesRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Values follow the InitClass order: FoundThreatID at 0, TraceTypeDesc at 1, Data at
			/// 2.
			/// </summary>
			public AgentScanTracesRow AddAgentScanTracesRow(long FoundThreatID, string TraceTypeDesc, string Data)
			{
				AgentScanTracesRow row = (AgentScanTracesRow)this.NewRow();
				row.ItemArray = new object[] { FoundThreatID, TraceTypeDesc, Data };
				this.Rows.Add(row);
				return row;
			}

			public AgentScanTracesRow NewAgentScanTracesRow()
			{
				return (AgentScanTracesRow)this.NewRow();
			}

			public void RemoveAgentScanTracesRow(AgentScanTracesRow row)
			{
				// This is Delete followed by AcceptChanges.
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				// InitVars binds the copy's fields to its own columns.
				AgentScanTracesDataTable clone = (AgentScanTracesDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new AgentScanTracesDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AgentScanTracesRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(AgentScanTracesRow);
			}

			internal void InitVars()
			{
				// These names must match InitClass, or the field stays null.
				this.columnFoundThreatID = base.Columns["FoundThreatID"];
				this.columnTraceTypeDesc = base.Columns["TraceTypeDesc"];
				this.columnData = base.Columns["Data"];
			}

			private void InitClass()
			{
				// FoundThreatID must stay long to match the parent column in Threats_Traces.
				this.columnFoundThreatID = new DataColumn("FoundThreatID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnFoundThreatID);
				this.columnTraceTypeDesc = new DataColumn("TraceTypeDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnTraceTypeDesc);
				this.columnData = new DataColumn("Data", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnData);
			}
		}

		public partial class AgentScanTracesRow : DataRow
		{
			private readonly AgentScanTracesDataTable tableAgentScanTraces;

			internal AgentScanTracesRow(DataRowBuilder builder)
				: base(builder)
			{
				// The table is cached once per row.
				this.tableAgentScanTraces = (AgentScanTracesDataTable)this.Table;
			}

			public long FoundThreatID
			{
				// Throws InvalidCastException on DBNull, so check IsFoundThreatIDNull first. The
				// same applies to every property of this row.
				get { return (long)this[this.tableAgentScanTraces.FoundThreatIDColumn]; }
				set { this[this.tableAgentScanTraces.FoundThreatIDColumn] = value; }
			}

			public bool IsFoundThreatIDNull()
			{
				return this.IsNull(this.tableAgentScanTraces.FoundThreatIDColumn);
			}

			public void SetFoundThreatIDNull()
			{
				this[this.tableAgentScanTraces.FoundThreatIDColumn] = Convert.DBNull;
			}

			public string TraceTypeDesc
			{
				get { return (string)this[this.tableAgentScanTraces.TraceTypeDescColumn]; }
				set { this[this.tableAgentScanTraces.TraceTypeDescColumn] = value; }
			}

			public bool IsTraceTypeDescNull()
			{
				return this.IsNull(this.tableAgentScanTraces.TraceTypeDescColumn);
			}

			public void SetTraceTypeDescNull()
			{
				this[this.tableAgentScanTraces.TraceTypeDescColumn] = Convert.DBNull;
			}

			public string Data
			{
				get { return (string)this[this.tableAgentScanTraces.DataColumn]; }
				set { this[this.tableAgentScanTraces.DataColumn] = value; }
			}

			public bool IsDataNull()
			{
				return this.IsNull(this.tableAgentScanTraces.DataColumn);
			}

			public void SetDataNull()
			{
				this[this.tableAgentScanTraces.DataColumn] = Convert.DBNull;
			}
		}
	}
}
