using System;
using System.Data;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Data
{
	/// <summary>
	/// The patch management summary: computers by patch level, missing patches by severity and the top ten lists.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("code")]
	public partial class PatchManagementSummaryData : DataSet
	{
		private UnpatchedVsPatchedDataTable tableUnpatchedVsPatched;
		private MissingPatchesBySeverityDataTable tableMissingPatchesBySeverity;
		private Top10UnpatchedMachinesDataTable tableTop10UnpatchedMachines;
		private Top10PatchedProductsDataTable tableTop10PatchedProducts;
		private Top10MissingPatchesDataTable tableTop10MissingPatches;

		public PatchManagementSummaryData()
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Remoting and binary serialization: the tables are made here, only their rows are read.
		/// </summary>
		protected PatchManagementSummaryData(SerializationInfo info, StreamingContext context)
			: base(info, context, false)
		{
			// A binary-format stream has already rebuilt the typed tables inside the base
			// constructor, so only the fields need rebinding. An XML-format stream, or one that
			// holds no tables, leaves the set empty. The schema must then be built first, or
			// GetSerializationData would have no typed tables to load the rows into.
			if (this.IsBinarySerialized(info, context) && this.Tables.Count > 0)
			{
				this.InitVars();
				return;
			}
			this.InitClass();
			this.GetSerializationData(info, context);
		}

		/// <summary>
		/// Rebinds the fields by table name once the base has created the tables. If a name is
		/// missing from Tables, the field stays null and its property returns null. If a table of
		/// another class sits under that name, the cast throws InvalidCastException.
		/// </summary>
		private void InitVars()
		{
			this.tableUnpatchedVsPatched = (UnpatchedVsPatchedDataTable)base.Tables["UnpatchedVsPatched"];
			this.tableMissingPatchesBySeverity = (MissingPatchesBySeverityDataTable)base.Tables["MissingPatchesBySeverity"];
			this.tableTop10UnpatchedMachines = (Top10UnpatchedMachinesDataTable)base.Tables["Top10UnpatchedMachines"];
			this.tableTop10PatchedProducts = (Top10PatchedProductsDataTable)base.Tables["Top10PatchedProducts"];
			this.tableTop10MissingPatches = (Top10MissingPatchesDataTable)base.Tables["Top10MissingPatches"];
		}

		public UnpatchedVsPatchedDataTable UnpatchedVsPatched
		{
			get { return this.tableUnpatchedVsPatched; }
		}

		public MissingPatchesBySeverityDataTable MissingPatchesBySeverity
		{
			get { return this.tableMissingPatchesBySeverity; }
		}

		public Top10UnpatchedMachinesDataTable Top10UnpatchedMachines
		{
			get { return this.tableTop10UnpatchedMachines; }
		}

		public Top10PatchedProductsDataTable Top10PatchedProducts
		{
			get { return this.tableTop10PatchedProducts; }
		}

		public Top10MissingPatchesDataTable Top10MissingPatches
		{
			get { return this.tableTop10MissingPatches; }
		}

		/// <summary>
		/// Builds a new instance with the full schema, then Merge copies every table's rows into
		/// it. The result therefore carries data as well as structure, and its typed properties
		/// point at its own tables, not at this set's.
		/// </summary>
		public override DataSet Clone()
		{
			PatchManagementSummaryData clone = new PatchManagementSummaryData();
			clone.Merge(this);
			return clone;
		}

		/// <summary>
		/// Each table's constructor sets the name that InitVars later looks up. Renaming a table in
		/// one place but not the other breaks rebinding after binary deserialization.
		/// </summary>
		private void InitClass()
		{
			// This name is also the root element when the set is written as XML.
			this.DataSetName = "PatchManagementSummaryData";
			this.tableUnpatchedVsPatched = new UnpatchedVsPatchedDataTable();
			base.Tables.Add(this.tableUnpatchedVsPatched);
			this.tableMissingPatchesBySeverity = new MissingPatchesBySeverityDataTable();
			base.Tables.Add(this.tableMissingPatchesBySeverity);
			this.tableTop10UnpatchedMachines = new Top10UnpatchedMachinesDataTable();
			base.Tables.Add(this.tableTop10UnpatchedMachines);
			this.tableTop10PatchedProducts = new Top10PatchedProductsDataTable();
			base.Tables.Add(this.tableTop10PatchedProducts);
			this.tableTop10MissingPatches = new Top10MissingPatchesDataTable();
			base.Tables.Add(this.tableTop10MissingPatches);
		}

		[Serializable]
		public partial class UnpatchedVsPatchedDataTable : TypedTableBase<UnpatchedVsPatchedRow>
		{
			private DataColumn columnPatchLevel;
			private DataColumn columnPatchLevelDesc;
			private DataColumn columnComputersCount;

			public UnpatchedVsPatchedDataTable()
			{
				this.TableName = "UnpatchedVsPatched";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			/// <summary>
			/// The table name and columns come from the stream. This only rebinds the column fields
			/// by name.
			/// </summary>
			protected UnpatchedVsPatchedDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			public DataColumn PatchLevelColumn
			{
				get { return this.columnPatchLevel; }
			}

			public DataColumn PatchLevelDescColumn
			{
				get { return this.columnPatchLevelDesc; }
			}

			public DataColumn ComputersCountColumn
			{
				get { return this.columnComputersCount; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			/// <summary>
			/// Throws IndexOutOfRangeException when index is outside 0 to Count - 1.
			/// </summary>
			public UnpatchedVsPatchedRow this[int index]
			{
				get { return (UnpatchedVsPatchedRow)this.Rows[index]; }
			}

			public void AddUnpatchedVsPatchedRow(UnpatchedVsPatchedRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Values are placed by position, so they must follow the column order in InitClass:
			/// PatchLevel, PatchLevelDesc, ComputersCount.
			/// </summary>
			public UnpatchedVsPatchedRow AddUnpatchedVsPatchedRow(int PatchLevel, string PatchLevelDesc, int ComputersCount)
			{
				UnpatchedVsPatchedRow row = (UnpatchedVsPatchedRow)this.NewRow();
				row.ItemArray = new object[] { PatchLevel, PatchLevelDesc, ComputersCount };
				this.Rows.Add(row);
				return row;
			}

			/// <summary>
			/// The new row is detached, and every column holds DBNull until it is set. Reading an
			/// int property before then throws InvalidCastException.
			/// </summary>
			public UnpatchedVsPatchedRow NewUnpatchedVsPatchedRow()
			{
				return (UnpatchedVsPatchedRow)this.NewRow();
			}

			/// <summary>
			/// Remove drops the row outright instead of marking it Deleted, so GetChanges and a
			/// diffgram keep no record of it.
			/// </summary>
			public void RemoveUnpatchedVsPatchedRow(UnpatchedVsPatchedRow row)
			{
				this.Rows.Remove(row);
			}

			/// <summary>
			/// base.Clone copies the columns into a fresh instance made by CreateInstance, but that
			/// instance's column fields are unset until InitVars binds them by name. Skipping that
			/// step would make every typed property on the clone's rows fail.
			/// </summary>
			public override DataTable Clone()
			{
				UnpatchedVsPatchedDataTable clone = (UnpatchedVsPatchedDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			/// <summary>
			/// Makes the base Clone and Copy produce this class. Without it, the cast in Clone
			/// throws.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new UnpatchedVsPatchedDataTable();
			}

			/// <summary>
			/// Makes NewRow, Rows.Add and loading produce UnpatchedVsPatchedRow. Every cast to the
			/// typed row depends on this.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new UnpatchedVsPatchedRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(UnpatchedVsPatchedRow);
			}

			/// <summary>
			/// These names must match the ones in InitClass. A missing name leaves its field null,
			/// and any access through that column then fails.
			/// </summary>
			internal void InitVars()
			{
				this.columnPatchLevel = base.Columns["PatchLevel"];
				this.columnPatchLevelDesc = base.Columns["PatchLevelDesc"];
				this.columnComputersCount = base.Columns["ComputersCount"];
			}

			/// <summary>
			/// The order of Columns.Add sets the column positions that the ItemArray in
			/// AddUnpatchedVsPatchedRow depends on.
			/// </summary>
			private void InitClass()
			{
				this.columnPatchLevel = new DataColumn("PatchLevel", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnPatchLevel);
				this.columnPatchLevelDesc = new DataColumn("PatchLevelDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnPatchLevelDesc);
				this.columnComputersCount = new DataColumn("ComputersCount", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnComputersCount);
			}
		}

		public partial class UnpatchedVsPatchedRow : DataRow
		{
			private readonly UnpatchedVsPatchedDataTable tableUnpatchedVsPatched;

			/// <summary>
			/// The builder has already attached the row to its table. Caching the typed table here
			/// lets each property reach its column without a name lookup.
			/// </summary>
			internal UnpatchedVsPatchedRow(DataRowBuilder builder)
				: base(builder)
			{
				this.tableUnpatchedVsPatched = (UnpatchedVsPatchedDataTable)this.Table;
			}

			public int PatchLevel
			{
				// A DBNull value makes this cast throw InvalidCastException, so check
				// IsPatchLevelNull first.
				get { return (int)this[this.tableUnpatchedVsPatched.PatchLevelColumn]; }
				set { this[this.tableUnpatchedVsPatched.PatchLevelColumn] = value; }
			}

			public bool IsPatchLevelNull()
			{
				return this.IsNull(this.tableUnpatchedVsPatched.PatchLevelColumn);
			}

			public void SetPatchLevelNull()
			{
				// DBNull is how the column stores "no value". The int property cannot return it.
				this[this.tableUnpatchedVsPatched.PatchLevelColumn] = Convert.DBNull;
			}

			public string PatchLevelDesc
			{
				get { return (string)this[this.tableUnpatchedVsPatched.PatchLevelDescColumn]; }
				set { this[this.tableUnpatchedVsPatched.PatchLevelDescColumn] = value; }
			}

			public bool IsPatchLevelDescNull()
			{
				return this.IsNull(this.tableUnpatchedVsPatched.PatchLevelDescColumn);
			}

			public void SetPatchLevelDescNull()
			{
				this[this.tableUnpatchedVsPatched.PatchLevelDescColumn] = Convert.DBNull;
			}

			public int ComputersCount
			{
				// Throws InvalidCastException on DBNull, so check IsComputersCountNull first.
				get { return (int)this[this.tableUnpatchedVsPatched.ComputersCountColumn]; }
				set { this[this.tableUnpatchedVsPatched.ComputersCountColumn] = value; }
			}

			public bool IsComputersCountNull()
			{
				return this.IsNull(this.tableUnpatchedVsPatched.ComputersCountColumn);
			}

			public void SetComputersCountNull()
			{
				this[this.tableUnpatchedVsPatched.ComputersCountColumn] = Convert.DBNull;
			}
		}

		[Serializable]
		public partial class MissingPatchesBySeverityDataTable : TypedTableBase<MissingPatchesBySeverityRow>
		{
			private DataColumn columnPatchSeverity;
			private DataColumn columnSeverityDesc;
			private DataColumn columnPatchCount;

			public MissingPatchesBySeverityDataTable()
			{
				this.TableName = "MissingPatchesBySeverity";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected MissingPatchesBySeverityDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			public DataColumn PatchSeverityColumn
			{
				get { return this.columnPatchSeverity; }
			}

			public DataColumn SeverityDescColumn
			{
				get { return this.columnSeverityDesc; }
			}

			public DataColumn PatchCountColumn
			{
				get { return this.columnPatchCount; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public MissingPatchesBySeverityRow this[int index]
			{
				get { return (MissingPatchesBySeverityRow)this.Rows[index]; }
			}

			public void AddMissingPatchesBySeverityRow(MissingPatchesBySeverityRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Values are placed by position: PatchSeverity, SeverityDesc, PatchCount, matching the
			/// order of Columns.Add below.
			/// </summary>
			public MissingPatchesBySeverityRow AddMissingPatchesBySeverityRow(int PatchSeverity, string SeverityDesc, int PatchCount)
			{
				MissingPatchesBySeverityRow row = (MissingPatchesBySeverityRow)this.NewRow();
				row.ItemArray = new object[] { PatchSeverity, SeverityDesc, PatchCount };
				this.Rows.Add(row);
				return row;
			}

			public MissingPatchesBySeverityRow NewMissingPatchesBySeverityRow()
			{
				return (MissingPatchesBySeverityRow)this.NewRow();
			}

			public void RemoveMissingPatchesBySeverityRow(MissingPatchesBySeverityRow row)
			{
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				MissingPatchesBySeverityDataTable clone = (MissingPatchesBySeverityDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new MissingPatchesBySeverityDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MissingPatchesBySeverityRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(MissingPatchesBySeverityRow);
			}

			internal void InitVars()
			{
				this.columnPatchSeverity = base.Columns["PatchSeverity"];
				this.columnSeverityDesc = base.Columns["SeverityDesc"];
				this.columnPatchCount = base.Columns["PatchCount"];
			}

			private void InitClass()
			{
				this.columnPatchSeverity = new DataColumn("PatchSeverity", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnPatchSeverity);
				this.columnSeverityDesc = new DataColumn("SeverityDesc", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnSeverityDesc);
				this.columnPatchCount = new DataColumn("PatchCount", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnPatchCount);
			}
		}

		public partial class MissingPatchesBySeverityRow : DataRow
		{
			private readonly MissingPatchesBySeverityDataTable tableMissingPatchesBySeverity;

			internal MissingPatchesBySeverityRow(DataRowBuilder builder)
				: base(builder)
			{
				this.tableMissingPatchesBySeverity = (MissingPatchesBySeverityDataTable)this.Table;
			}

			public int PatchSeverity
			{
				get { return (int)this[this.tableMissingPatchesBySeverity.PatchSeverityColumn]; }
				set { this[this.tableMissingPatchesBySeverity.PatchSeverityColumn] = value; }
			}

			public bool IsPatchSeverityNull()
			{
				return this.IsNull(this.tableMissingPatchesBySeverity.PatchSeverityColumn);
			}

			public void SetPatchSeverityNull()
			{
				this[this.tableMissingPatchesBySeverity.PatchSeverityColumn] = Convert.DBNull;
			}

			public string SeverityDesc
			{
				get { return (string)this[this.tableMissingPatchesBySeverity.SeverityDescColumn]; }
				set { this[this.tableMissingPatchesBySeverity.SeverityDescColumn] = value; }
			}

			public bool IsSeverityDescNull()
			{
				return this.IsNull(this.tableMissingPatchesBySeverity.SeverityDescColumn);
			}

			public void SetSeverityDescNull()
			{
				this[this.tableMissingPatchesBySeverity.SeverityDescColumn] = Convert.DBNull;
			}

			public int PatchCount
			{
				// Throws InvalidCastException on DBNull, so check IsPatchCountNull first.
				get { return (int)this[this.tableMissingPatchesBySeverity.PatchCountColumn]; }
				set { this[this.tableMissingPatchesBySeverity.PatchCountColumn] = value; }
			}

			public bool IsPatchCountNull()
			{
				return this.IsNull(this.tableMissingPatchesBySeverity.PatchCountColumn);
			}

			public void SetPatchCountNull()
			{
				this[this.tableMissingPatchesBySeverity.PatchCountColumn] = Convert.DBNull;
			}
		}

		[Serializable]
		public partial class Top10UnpatchedMachinesDataTable : TypedTableBase<Top10UnpatchedMachinesRow>
		{
			private DataColumn columnComputerName;
			/// <summary>
			/// Top10MissingPatches also has a MissingPatchesCount column. Column names only have to
			/// be unique within one table.
			/// </summary>
			private DataColumn columnMissingPatchesCount;

			public Top10UnpatchedMachinesDataTable()
			{
				this.TableName = "Top10UnpatchedMachines";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected Top10UnpatchedMachinesDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			public DataColumn ComputerNameColumn
			{
				get { return this.columnComputerName; }
			}

			public DataColumn MissingPatchesCountColumn
			{
				get { return this.columnMissingPatchesCount; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public Top10UnpatchedMachinesRow this[int index]
			{
				get { return (Top10UnpatchedMachinesRow)this.Rows[index]; }
			}

			public void AddTop10UnpatchedMachinesRow(Top10UnpatchedMachinesRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Values are placed by position: ComputerName, MissingPatchesCount. Nothing in this
			/// method limits the table to ten rows.
			/// </summary>
			public Top10UnpatchedMachinesRow AddTop10UnpatchedMachinesRow(string ComputerName, int MissingPatchesCount)
			{
				Top10UnpatchedMachinesRow row = (Top10UnpatchedMachinesRow)this.NewRow();
				row.ItemArray = new object[] { ComputerName, MissingPatchesCount };
				this.Rows.Add(row);
				return row;
			}

			public Top10UnpatchedMachinesRow NewTop10UnpatchedMachinesRow()
			{
				return (Top10UnpatchedMachinesRow)this.NewRow();
			}

			public void RemoveTop10UnpatchedMachinesRow(Top10UnpatchedMachinesRow row)
			{
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				Top10UnpatchedMachinesDataTable clone = (Top10UnpatchedMachinesDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new Top10UnpatchedMachinesDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new Top10UnpatchedMachinesRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(Top10UnpatchedMachinesRow);
			}

			internal void InitVars()
			{
				this.columnComputerName = base.Columns["ComputerName"];
				this.columnMissingPatchesCount = base.Columns["MissingPatchesCount"];
			}

			private void InitClass()
			{
				this.columnComputerName = new DataColumn("ComputerName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnComputerName);
				this.columnMissingPatchesCount = new DataColumn("MissingPatchesCount", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnMissingPatchesCount);
			}
		}

		public partial class Top10UnpatchedMachinesRow : DataRow
		{
			private readonly Top10UnpatchedMachinesDataTable tableTop10UnpatchedMachines;

			internal Top10UnpatchedMachinesRow(DataRowBuilder builder)
				: base(builder)
			{
				this.tableTop10UnpatchedMachines = (Top10UnpatchedMachinesDataTable)this.Table;
			}

			public string ComputerName
			{
				get { return (string)this[this.tableTop10UnpatchedMachines.ComputerNameColumn]; }
				set { this[this.tableTop10UnpatchedMachines.ComputerNameColumn] = value; }
			}

			public bool IsComputerNameNull()
			{
				return this.IsNull(this.tableTop10UnpatchedMachines.ComputerNameColumn);
			}

			public void SetComputerNameNull()
			{
				this[this.tableTop10UnpatchedMachines.ComputerNameColumn] = Convert.DBNull;
			}

			public int MissingPatchesCount
			{
				// Throws InvalidCastException on DBNull, so check IsMissingPatchesCountNull first.
				get { return (int)this[this.tableTop10UnpatchedMachines.MissingPatchesCountColumn]; }
				set { this[this.tableTop10UnpatchedMachines.MissingPatchesCountColumn] = value; }
			}

			public bool IsMissingPatchesCountNull()
			{
				return this.IsNull(this.tableTop10UnpatchedMachines.MissingPatchesCountColumn);
			}

			public void SetMissingPatchesCountNull()
			{
				this[this.tableTop10UnpatchedMachines.MissingPatchesCountColumn] = Convert.DBNull;
			}
		}

		[Serializable]
		public partial class Top10PatchedProductsDataTable : TypedTableBase<Top10PatchedProductsRow>
		{
			private DataColumn columnProductInfo;
			private DataColumn columnInstalledPatchesCount;

			public Top10PatchedProductsDataTable()
			{
				this.TableName = "Top10PatchedProducts";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected Top10PatchedProductsDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			public DataColumn ProductInfoColumn
			{
				get { return this.columnProductInfo; }
			}

			public DataColumn InstalledPatchesCountColumn
			{
				get { return this.columnInstalledPatchesCount; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public Top10PatchedProductsRow this[int index]
			{
				get { return (Top10PatchedProductsRow)this.Rows[index]; }
			}

			public void AddTop10PatchedProductsRow(Top10PatchedProductsRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Values are placed by position: ProductInfo, InstalledPatchesCount. Nothing in this
			/// method limits the table to ten rows.
			/// </summary>
			public Top10PatchedProductsRow AddTop10PatchedProductsRow(string ProductInfo, int InstalledPatchesCount)
			{
				Top10PatchedProductsRow row = (Top10PatchedProductsRow)this.NewRow();
				row.ItemArray = new object[] { ProductInfo, InstalledPatchesCount };
				this.Rows.Add(row);
				return row;
			}

			public Top10PatchedProductsRow NewTop10PatchedProductsRow()
			{
				return (Top10PatchedProductsRow)this.NewRow();
			}

			public void RemoveTop10PatchedProductsRow(Top10PatchedProductsRow row)
			{
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				Top10PatchedProductsDataTable clone = (Top10PatchedProductsDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new Top10PatchedProductsDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new Top10PatchedProductsRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(Top10PatchedProductsRow);
			}

			internal void InitVars()
			{
				this.columnProductInfo = base.Columns["ProductInfo"];
				this.columnInstalledPatchesCount = base.Columns["InstalledPatchesCount"];
			}

			private void InitClass()
			{
				this.columnProductInfo = new DataColumn("ProductInfo", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnProductInfo);
				this.columnInstalledPatchesCount = new DataColumn("InstalledPatchesCount", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnInstalledPatchesCount);
			}
		}

		public partial class Top10PatchedProductsRow : DataRow
		{
			private readonly Top10PatchedProductsDataTable tableTop10PatchedProducts;

			internal Top10PatchedProductsRow(DataRowBuilder builder)
				: base(builder)
			{
				this.tableTop10PatchedProducts = (Top10PatchedProductsDataTable)this.Table;
			}

			public string ProductInfo
			{
				get { return (string)this[this.tableTop10PatchedProducts.ProductInfoColumn]; }
				set { this[this.tableTop10PatchedProducts.ProductInfoColumn] = value; }
			}

			public bool IsProductInfoNull()
			{
				return this.IsNull(this.tableTop10PatchedProducts.ProductInfoColumn);
			}

			public void SetProductInfoNull()
			{
				this[this.tableTop10PatchedProducts.ProductInfoColumn] = Convert.DBNull;
			}

			public int InstalledPatchesCount
			{
				get { return (int)this[this.tableTop10PatchedProducts.InstalledPatchesCountColumn]; }
				set { this[this.tableTop10PatchedProducts.InstalledPatchesCountColumn] = value; }
			}

			public bool IsInstalledPatchesCountNull()
			{
				return this.IsNull(this.tableTop10PatchedProducts.InstalledPatchesCountColumn);
			}

			public void SetInstalledPatchesCountNull()
			{
				this[this.tableTop10PatchedProducts.InstalledPatchesCountColumn] = Convert.DBNull;
			}
		}

		[Serializable]
		public partial class Top10MissingPatchesDataTable : TypedTableBase<Top10MissingPatchesRow>
		{
			private DataColumn columnPatchInformation;
			private DataColumn columnMissingPatchesCount;

			public Top10MissingPatchesDataTable()
			{
				this.TableName = "Top10MissingPatches";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			protected Top10MissingPatchesDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			public DataColumn PatchInformationColumn
			{
				get { return this.columnPatchInformation; }
			}

			public DataColumn MissingPatchesCountColumn
			{
				get { return this.columnMissingPatchesCount; }
			}

			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get { return this.Rows.Count; }
			}

			public Top10MissingPatchesRow this[int index]
			{
				get { return (Top10MissingPatchesRow)this.Rows[index]; }
			}

			public void AddTop10MissingPatchesRow(Top10MissingPatchesRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Values are placed by position: PatchInformation, MissingPatchesCount. Nothing in
			/// this method limits the table to ten rows.
			/// </summary>
			public Top10MissingPatchesRow AddTop10MissingPatchesRow(string PatchInformation, int MissingPatchesCount)
			{
				Top10MissingPatchesRow row = (Top10MissingPatchesRow)this.NewRow();
				row.ItemArray = new object[] { PatchInformation, MissingPatchesCount };
				this.Rows.Add(row);
				return row;
			}

			public Top10MissingPatchesRow NewTop10MissingPatchesRow()
			{
				return (Top10MissingPatchesRow)this.NewRow();
			}

			public void RemoveTop10MissingPatchesRow(Top10MissingPatchesRow row)
			{
				this.Rows.Remove(row);
			}

			public override DataTable Clone()
			{
				Top10MissingPatchesDataTable clone = (Top10MissingPatchesDataTable)base.Clone();
				clone.InitVars();
				return clone;
			}

			protected override DataTable CreateInstance()
			{
				return new Top10MissingPatchesDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new Top10MissingPatchesRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(Top10MissingPatchesRow);
			}

			internal void InitVars()
			{
				this.columnPatchInformation = base.Columns["PatchInformation"];
				this.columnMissingPatchesCount = base.Columns["MissingPatchesCount"];
			}

			private void InitClass()
			{
				this.columnPatchInformation = new DataColumn("PatchInformation", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnPatchInformation);
				this.columnMissingPatchesCount = new DataColumn("MissingPatchesCount", typeof(int), null, MappingType.Element);
				base.Columns.Add(this.columnMissingPatchesCount);
			}
		}

		public partial class Top10MissingPatchesRow : DataRow
		{
			private readonly Top10MissingPatchesDataTable tableTop10MissingPatches;

			internal Top10MissingPatchesRow(DataRowBuilder builder)
				: base(builder)
			{
				this.tableTop10MissingPatches = (Top10MissingPatchesDataTable)this.Table;
			}

			public string PatchInformation
			{
				get { return (string)this[this.tableTop10MissingPatches.PatchInformationColumn]; }
				set { this[this.tableTop10MissingPatches.PatchInformationColumn] = value; }
			}

			public bool IsPatchInformationNull()
			{
				return this.IsNull(this.tableTop10MissingPatches.PatchInformationColumn);
			}

			public void SetPatchInformationNull()
			{
				this[this.tableTop10MissingPatches.PatchInformationColumn] = Convert.DBNull;
			}

			public int MissingPatchesCount
			{
				get { return (int)this[this.tableTop10MissingPatches.MissingPatchesCountColumn]; }
				set { this[this.tableTop10MissingPatches.MissingPatchesCountColumn] = value; }
			}

			public bool IsMissingPatchesCountNull()
			{
				return this.IsNull(this.tableTop10MissingPatches.MissingPatchesCountColumn);
			}

			public void SetMissingPatchesCountNull()
			{
				this[this.tableTop10MissingPatches.MissingPatchesCountColumn] = Convert.DBNull;
			}
		}
	}
}
