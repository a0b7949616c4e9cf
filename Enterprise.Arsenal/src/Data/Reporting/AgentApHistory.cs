using System;
using System.Data;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Data.Reporting
{
	/// <summary>
	/// An agent's active protection events.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("code")]
	public partial class AgentApHistory : DataSet
	{
		private ApEventsDataTable tableApEvents;

		public AgentApHistory()
		{
			// BeginInit and EndInit bracket InitClass so the table is added during one
			// initialization pass, and EndInit completes it.
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Remoting and binary serialization: the tables are made here, only their rows are read.
		/// </summary>
		protected AgentApHistory(SerializationInfo info, StreamingContext context)
			: base(info, context, false)
		{
			// In binary format the base constructor has already restored the tables and their
			// rows, so only the cached table field needs rebinding. If no tables came back, this
			// branch is skipped and the schema is built below.
			if (this.IsBinarySerialized(info, context) && this.Tables.Count > 0)
			{
				this.InitVars();
				return;
			}
			// The schema must exist before GetSerializationData runs, because that call reads the
			// serialized rows into the table InitClass creates. Swapping the two leaves no table
			// to receive them.
			this.InitClass();
			this.GetSerializationData(info, context);
		}

		/// <summary>
		/// "ApEvents" must match the TableName set in ApEventsDataTable. The collection indexer
		/// returns null for an unknown name, so a mismatch leaves ApEvents null.
		/// </summary>
		private void InitVars()
		{
			this.tableApEvents = (ApEventsDataTable)base.Tables["ApEvents"];
		}

		public ApEventsDataTable ApEvents
		{
			get { return this.tableApEvents; }
		}

		/// <summary>
		/// DataSet.Clone copies only the schema, but Merge also copies this set's rows, so the
		/// clone starts with the same data.
		/// </summary>
		public override DataSet Clone()
		{
			AgentApHistory clone = new AgentApHistory();
			clone.Merge(this);
			return clone;
		}

		private void InitClass()
		{
			this.DataSetName = "AgentApHistory";
			this.tableApEvents = new ApEventsDataTable();
			base.Tables.Add(this.tableApEvents);
		}

		[Serializable]
		public partial class ApEventsDataTable : TypedTableBase<ApEventsRow>
		{
			private DataColumn columnApEventID;
			private DataColumn columnScanAt;
			private DataColumn columnMonitorName;
			private DataColumn columnMonitorTypeDescription;
			private DataColumn columnExecutable;
			private DataColumn columnKnownAsDescription;
			private DataColumn columnEventTypeName;
			private DataColumn columnDispositionDescription;
			private DataColumn columnUserName;
			private DataColumn columnAuthorityDescription;
			private DataColumn columnRemoteClientAddress;

			public ApEventsDataTable()
			{
				// TableName is set before InitClass, and the owning set's InitVars finds this
				// table by this exact name.
				this.TableName = "ApEvents";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected ApEventsDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				// InitClass does not run on this path; the base constructor restores the columns,
				// and InitVars binds the fields to them by name.
				this.InitVars();
			}

			public DataColumn ApEventIDColumn
			{
				get { return this.columnApEventID; }
			}

			public DataColumn ScanAtColumn
			{
				get { return this.columnScanAt; }
			}

			public DataColumn MonitorNameColumn
			{
				get { return this.columnMonitorName; }
			}

			public DataColumn MonitorTypeDescriptionColumn
			{
				get { return this.columnMonitorTypeDescription; }
			}

			public DataColumn ExecutableColumn
			{
				get { return this.columnExecutable; }
			}

			public DataColumn KnownAsDescriptionColumn
			{
				get { return this.columnKnownAsDescription; }
			}

			public DataColumn EventTypeNameColumn
			{
				get { return this.columnEventTypeName; }
			}

			public DataColumn DispositionDescriptionColumn
			{
				get { return this.columnDispositionDescription; }
			}

			public DataColumn UserNameColumn
			{
				get { return this.columnUserName; }
			}

			public DataColumn AuthorityDescriptionColumn
			{
				get { return this.columnAuthorityDescription; }
			}

			public DataColumn RemoteClientAddressColumn
			{
				get { return this.columnRemoteClientAddress; }
			}

			/// <summary>
			/// Browsable(false) keeps Count out of designer property lists. It counts rows marked
			/// Deleted that are not yet accepted.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			/// <summary>
			/// Throws IndexOutOfRangeException outside 0 to Count - 1.
			/// </summary>
			public ApEventsRow this[int index]
			{
				get { return (ApEventsRow)this.Rows[index]; }
			}

			/// <summary>
			/// Throws if the row already belongs to this or another table.
			/// </summary>
			public void AddApEventsRow(ApEventsRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// ItemArray is positional, so the parameter order must match the column order in
			/// InitClass. For example, ApEventID goes to column 0 and RemoteClientAddress to column
			/// 10. A null string leaves that column at its default, DBNull. ApEventID and ScanAt
			/// cannot be passed as null; null them afterwards with the SetXNull methods.
			/// </summary>
			public ApEventsRow AddApEventsRow(long ApEventID, DateTime ScanAt, string MonitorName, string MonitorTypeDescription, string Executable, string KnownAsDescription, string EventTypeName, string DispositionDescription, string UserName, string AuthorityDescription, string RemoteClientAddress)
			{
				ApEventsRow row = (ApEventsRow)this.NewRow();
				row.ItemArray = new object[] { ApEventID, ScanAt, MonitorName, MonitorTypeDescription, Executable, KnownAsDescription, EventTypeName, DispositionDescription, UserName, AuthorityDescription, RemoteClientAddress };
				this.Rows.Add(row);
				return row;
			}

			public ApEventsRow NewApEventsRow()
			{
				return (ApEventsRow)this.NewRow();
			}

			public void RemoveApEventsRow(ApEventsRow row)
			{
				// Remove is Delete followed by AcceptChanges, so the row is gone at once and
				// leaves no pending deletion.
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				// base.Clone builds the copy through CreateInstance, so the cast holds. InitVars
				// then binds the copy's fields to the columns the copy actually holds.
				ApEventsDataTable clone = (ApEventsDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			/// <summary>
			/// The base calls this whenever it needs an empty table, as in Clone and Copy, so
			/// copies keep this type.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new ApEventsDataTable();
			}

			/// <summary>
			/// This makes NewRow and loaded or merged rows ApEventsRow instances, which every cast
			/// to ApEventsRow here relies on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ApEventsRow(builder);
			}

			/// <summary>
			/// Row arrays the base builds, such as the result of Select, get ApEventsRow as their
			/// element type.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(ApEventsRow);
			}

			internal void InitVars()
			{
				// These names must match InitClass. An unknown name yields a null field, and the
				// row accessors for that column then fail.
				this.columnApEventID = base.Columns["ApEventID"];
				this.columnScanAt = base.Columns["ScanAt"];
				this.columnMonitorName = base.Columns["MonitorName"];
				this.columnMonitorTypeDescription = base.Columns["MonitorTypeDescription"];
				this.columnExecutable = base.Columns["Executable"];
				this.columnKnownAsDescription = base.Columns["KnownAsDescription"];
				this.columnEventTypeName = base.Columns["EventTypeName"];
				this.columnDispositionDescription = base.Columns["DispositionDescription"];
				this.columnUserName = base.Columns["UserName"];
				this.columnAuthorityDescription = base.Columns["AuthorityDescription"];
				this.columnRemoteClientAddress = base.Columns["RemoteClientAddress"];
			}

			private void InitClass()
			{
				// This order is the ItemArray order AddApEventsRow relies on. No column sets
				// AllowDBNull false or a default value, so every column accepts DBNull and a new
				// row starts all null. MappingType.Element writes each value as a child element in
				// XML.
				this.columnApEventID = new DataColumn("ApEventID", typeof(long), null, MappingType.Element);
				base.Columns.Add(this.columnApEventID);
				this.columnScanAt = new DataColumn("ScanAt", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(this.columnScanAt);
				this.columnMonitorName = new DataColumn("MonitorName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnMonitorName);
				this.columnMonitorTypeDescription = new DataColumn("MonitorTypeDescription", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnMonitorTypeDescription);
				this.columnExecutable = new DataColumn("Executable", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnExecutable);
				this.columnKnownAsDescription = new DataColumn("KnownAsDescription", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnKnownAsDescription);
				this.columnEventTypeName = new DataColumn("EventTypeName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnEventTypeName);
				this.columnDispositionDescription = new DataColumn("DispositionDescription", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnDispositionDescription);
				this.columnUserName = new DataColumn("UserName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnUserName);
				this.columnAuthorityDescription = new DataColumn("AuthorityDescription", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAuthorityDescription);
				this.columnRemoteClientAddress = new DataColumn("RemoteClientAddress", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnRemoteClientAddress);
			}
		}

		public partial class ApEventsRow : DataRow
		{
			private readonly ApEventsDataTable tableApEvents;

			internal ApEventsRow(DataRowBuilder builder)
				: base(builder)
			{
				// The table is cached once per row, so each accessor avoids a cast.
				this.tableApEvents = (ApEventsDataTable)this.Table;
			}

			public long ApEventID
			{
				// Throws InvalidCastException when the column holds DBNull, so check
				// IsApEventIDNull first. The same applies to every property of this row.
				get { return (long)this[this.tableApEvents.ApEventIDColumn]; }
				set { this[this.tableApEvents.ApEventIDColumn] = value; }
			}

			public bool IsApEventIDNull()
			{
				return this.IsNull(this.tableApEvents.ApEventIDColumn);
			}

			public void SetApEventIDNull()
			{
				// The ApEventID setter takes a long, so this method is the typed way to store
				// null.
				this[this.tableApEvents.ApEventIDColumn] = Convert.DBNull;
			}

			public DateTime ScanAt
			{
				get { return (DateTime)this[this.tableApEvents.ScanAtColumn]; }
				set { this[this.tableApEvents.ScanAtColumn] = value; }
			}

			public bool IsScanAtNull()
			{
				return this.IsNull(this.tableApEvents.ScanAtColumn);
			}

			public void SetScanAtNull()
			{
				this[this.tableApEvents.ScanAtColumn] = Convert.DBNull;
			}

			public string MonitorName
			{
				get { return (string)this[this.tableApEvents.MonitorNameColumn]; }
				set { this[this.tableApEvents.MonitorNameColumn] = value; }
			}

			public bool IsMonitorNameNull()
			{
				return this.IsNull(this.tableApEvents.MonitorNameColumn);
			}

			public void SetMonitorNameNull()
			{
				this[this.tableApEvents.MonitorNameColumn] = Convert.DBNull;
			}

			public string MonitorTypeDescription
			{
				get { return (string)this[this.tableApEvents.MonitorTypeDescriptionColumn]; }
				set { this[this.tableApEvents.MonitorTypeDescriptionColumn] = value; }
			}

			public bool IsMonitorTypeDescriptionNull()
			{
				return this.IsNull(this.tableApEvents.MonitorTypeDescriptionColumn);
			}

			public void SetMonitorTypeDescriptionNull()
			{
				this[this.tableApEvents.MonitorTypeDescriptionColumn] = Convert.DBNull;
			}

			public string Executable
			{
				get { return (string)this[this.tableApEvents.ExecutableColumn]; }
				set { this[this.tableApEvents.ExecutableColumn] = value; }
			}

			public bool IsExecutableNull()
			{
				return this.IsNull(this.tableApEvents.ExecutableColumn);
			}

			public void SetExecutableNull()
			{
				this[this.tableApEvents.ExecutableColumn] = Convert.DBNull;
			}

			public string KnownAsDescription
			{
				get { return (string)this[this.tableApEvents.KnownAsDescriptionColumn]; }
				set { this[this.tableApEvents.KnownAsDescriptionColumn] = value; }
			}

			public bool IsKnownAsDescriptionNull()
			{
				return this.IsNull(this.tableApEvents.KnownAsDescriptionColumn);
			}

			public void SetKnownAsDescriptionNull()
			{
				this[this.tableApEvents.KnownAsDescriptionColumn] = Convert.DBNull;
			}

			public string EventTypeName
			{
				get { return (string)this[this.tableApEvents.EventTypeNameColumn]; }
				set { this[this.tableApEvents.EventTypeNameColumn] = value; }
			}

			public bool IsEventTypeNameNull()
			{
				return this.IsNull(this.tableApEvents.EventTypeNameColumn);
			}

			public void SetEventTypeNameNull()
			{
				this[this.tableApEvents.EventTypeNameColumn] = Convert.DBNull;
			}

			public string DispositionDescription
			{
				get { return (string)this[this.tableApEvents.DispositionDescriptionColumn]; }
				set { this[this.tableApEvents.DispositionDescriptionColumn] = value; }
			}

			public bool IsDispositionDescriptionNull()
			{
				return this.IsNull(this.tableApEvents.DispositionDescriptionColumn);
			}

			public void SetDispositionDescriptionNull()
			{
				this[this.tableApEvents.DispositionDescriptionColumn] = Convert.DBNull;
			}

			public string UserName
			{
				get { return (string)this[this.tableApEvents.UserNameColumn]; }
				set { this[this.tableApEvents.UserNameColumn] = value; }
			}

			public bool IsUserNameNull()
			{
				return this.IsNull(this.tableApEvents.UserNameColumn);
			}

			public void SetUserNameNull()
			{
				this[this.tableApEvents.UserNameColumn] = Convert.DBNull;
			}

			public string AuthorityDescription
			{
				get { return (string)this[this.tableApEvents.AuthorityDescriptionColumn]; }
				set { this[this.tableApEvents.AuthorityDescriptionColumn] = value; }
			}

			public bool IsAuthorityDescriptionNull()
			{
				return this.IsNull(this.tableApEvents.AuthorityDescriptionColumn);
			}

			public void SetAuthorityDescriptionNull()
			{
				this[this.tableApEvents.AuthorityDescriptionColumn] = Convert.DBNull;
			}

			public string RemoteClientAddress
			{
				get { return (string)this[this.tableApEvents.RemoteClientAddressColumn]; }
				set { this[this.tableApEvents.RemoteClientAddressColumn] = value; }
			}

			public bool IsRemoteClientAddressNull()
			{
				return this.IsNull(this.tableApEvents.RemoteClientAddressColumn);
			}

			public void SetRemoteClientAddressNull()
			{
				this[this.tableApEvents.RemoteClientAddressColumn] = Convert.DBNull;
			}
		}
	}
}
