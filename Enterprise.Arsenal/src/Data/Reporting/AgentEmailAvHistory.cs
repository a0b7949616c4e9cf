using System;
using System.Data;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Data.Reporting
{
	/// <summary>
	/// An agent's email protection events.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("code")]
	public partial class AgentEmailAvHistory : DataSet
	{
		private EmailAvEventsDataTable tableEmailAvEvents;

		public AgentEmailAvHistory()
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Remoting and binary serialization: the tables are made here, only their rows are read.
		/// </summary>
		protected AgentEmailAvHistory(SerializationInfo info, StreamingContext context)
			: base(info, context, false)
		{
			// In binary format the base constructor has already restored the tables and rows, so
			// only the table field needs rebinding. With no tables, the schema is built below.
			if (this.IsBinarySerialized(info, context) && this.Tables.Count > 0)
			{
				this.InitVars();
				return;
			}
			// The schema must exist before GetSerializationData reads rows into it.
			this.InitClass();
			this.GetSerializationData(info, context);
		}

		private void InitVars()
		{
			// "EmailAvEvents" must match the TableName set in EmailAvEventsDataTable. An unknown
			// name leaves the field null.
			this.tableEmailAvEvents = (EmailAvEventsDataTable)base.Tables["EmailAvEvents"];
		}

		public EmailAvEventsDataTable EmailAvEvents
		{
			get { return this.tableEmailAvEvents; }
		}

		public override DataSet Clone()
		{
			// Merge copies rows as well as schema, so unlike DataSet.Clone the clone holds this
			// set's data.
			AgentEmailAvHistory clone = new AgentEmailAvHistory();
			clone.Merge(this);
			return clone;
		}

		private void InitClass()
		{
			this.DataSetName = "AgentEmailAvHistory";
			this.tableEmailAvEvents = new EmailAvEventsDataTable();
			base.Tables.Add(this.tableEmailAvEvents);
		}

		[Serializable]
		public partial class EmailAvEventsDataTable : TypedTableBase<EmailAvEventsRow>
		{
			private DataColumn columnAgentEventGuid;
			private DataColumn columnAttachmentName;
			private DataColumn columnDescription;
			private DataColumn columnThreatID;
			private DataColumn columnScanAt;

			public EmailAvEventsDataTable()
			{
				// The owning set's InitVars finds this table by this name.
				this.TableName = "EmailAvEvents";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected EmailAvEventsDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				// InitClass does not run here, so the column fields are rebound to the restored
				// columns by name.
				this.InitVars();
			}

			public DataColumn AgentEventGuidColumn
			{
				get { return this.columnAgentEventGuid; }
			}

			public DataColumn AttachmentNameColumn
			{
				get { return this.columnAttachmentName; }
			}

			public DataColumn DescriptionColumn
			{
				get { return this.columnDescription; }
			}

			public DataColumn ThreatIDColumn
			{
				get { return this.columnThreatID; }
			}

			public DataColumn ScanAtColumn
			{
				get { return this.columnScanAt; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public EmailAvEventsRow this[int index]
			{
				get { return (EmailAvEventsRow)this.Rows[index]; }
			}

			/// <summary>
			/// Throws if the row already belongs to a table.
			/// </summary>
			public void AddEmailAvEventsRow(EmailAvEventsRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Values are positional and follow InitClass, so ThreatID lands in column 3. A null
			/// string stays DBNull. ThreatID and ScanAt can be nulled only afterwards through their
			/// SetXNull methods.
			/// </summary>
			public EmailAvEventsRow AddEmailAvEventsRow(string AgentEventGuid, string AttachmentName, string Description, int ThreatID, DateTime ScanAt)
			{
				EmailAvEventsRow row = (EmailAvEventsRow)this.NewRow();
				row.ItemArray = new object[] { AgentEventGuid, AttachmentName, Description, ThreatID, ScanAt };
				this.Rows.Add(row);
				return row;
			}

			public EmailAvEventsRow NewEmailAvEventsRow()
			{
				return (EmailAvEventsRow)this.NewRow();
			}

			public void RemoveEmailAvEventsRow(EmailAvEventsRow row)
			{
				// This is Delete followed by AcceptChanges, so no pending deletion remains.
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				EmailAvEventsDataTable clone = (EmailAvEventsDataTable)base.Clone();
				// The copy comes from CreateInstance, and InitVars points its fields at its own
				// columns.
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new EmailAvEventsDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// Typed rows here make the casts to EmailAvEventsRow valid.
				return new EmailAvEventsRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(EmailAvEventsRow);
			}

			internal void InitVars()
			{
				// These names must match InitClass, or the field stays null.
				this.columnAgentEventGuid = base.Columns["AgentEventGuid"];
				this.columnAttachmentName = base.Columns["AttachmentName"];
				this.columnDescription = base.Columns["Description"];
				this.columnThreatID = base.Columns["ThreatID"];
				this.columnScanAt = base.Columns["ScanAt"];
			}

			private void InitClass()
			{
				// AgentEventGuid is a string column, so its values are stored as given and never
				// parsed as GUIDs. Every column accepts DBNull.
				this.columnAgentEventGuid = new DataColumn("AgentEventGuid", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAgentEventGuid);
				this.columnAttachmentName = new DataColumn("AttachmentName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnAttachmentName);
				this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnDescription);
				this.columnThreatID = new DataColumn("ThreatID", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnThreatID);
				this.columnScanAt = new DataColumn("ScanAt", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(this.columnScanAt);
			}
		}

		public partial class EmailAvEventsRow : DataRow
		{
			private readonly EmailAvEventsDataTable tableEmailAvEvents;

			internal EmailAvEventsRow(DataRowBuilder builder)
				: base(builder)
			{
				this.tableEmailAvEvents = (EmailAvEventsDataTable)this.Table;
			}

			public string AgentEventGuid
			{
				// Throws InvalidCastException on DBNull, so check IsAgentEventGuidNull first. The
				// same applies to every property of this row.
				get { return (string)this[this.tableEmailAvEvents.AgentEventGuidColumn]; }
				set { this[this.tableEmailAvEvents.AgentEventGuidColumn] = value; }
			}

			public bool IsAgentEventGuidNull()
			{
				return this.IsNull(this.tableEmailAvEvents.AgentEventGuidColumn);
			}

			public void SetAgentEventGuidNull()
			{
				this[this.tableEmailAvEvents.AgentEventGuidColumn] = Convert.DBNull;
			}

			public string AttachmentName
			{
				get { return (string)this[this.tableEmailAvEvents.AttachmentNameColumn]; }
				set { this[this.tableEmailAvEvents.AttachmentNameColumn] = value; }
			}

			public bool IsAttachmentNameNull()
			{
				return this.IsNull(this.tableEmailAvEvents.AttachmentNameColumn);
			}

			public void SetAttachmentNameNull()
			{
				this[this.tableEmailAvEvents.AttachmentNameColumn] = Convert.DBNull;
			}

			public string Description
			{
				get { return (string)this[this.tableEmailAvEvents.DescriptionColumn]; }
				set { this[this.tableEmailAvEvents.DescriptionColumn] = value; }
			}

			public bool IsDescriptionNull()
			{
				return this.IsNull(this.tableEmailAvEvents.DescriptionColumn);
			}

			public void SetDescriptionNull()
			{
				this[this.tableEmailAvEvents.DescriptionColumn] = Convert.DBNull;
			}

			public int ThreatID
			{
				get { return (int)this[this.tableEmailAvEvents.ThreatIDColumn]; }
				set { this[this.tableEmailAvEvents.ThreatIDColumn] = value; }
			}

			public bool IsThreatIDNull()
			{
				return this.IsNull(this.tableEmailAvEvents.ThreatIDColumn);
			}

			public void SetThreatIDNull()
			{
				this[this.tableEmailAvEvents.ThreatIDColumn] = Convert.DBNull;
			}

			public DateTime ScanAt
			{
				get { return (DateTime)this[this.tableEmailAvEvents.ScanAtColumn]; }
				set { this[this.tableEmailAvEvents.ScanAtColumn] = value; }
			}

			public bool IsScanAtNull()
			{
				return this.IsNull(this.tableEmailAvEvents.ScanAtColumn);
			}

			public void SetScanAtNull()
			{
				this[this.tableEmailAvEvents.ScanAtColumn] = Convert.DBNull;
			}
		}
	}
}
