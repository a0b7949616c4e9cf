using System;
using System.Runtime.InteropServices;

namespace Enterprise.Arsenal
{
	/// <summary>
	/// Results of the Windows Installer functions (Win32 error codes).
	/// </summary>
	public enum MsiError : uint
	{
		NoError = 0,
		AccessDenied = 5,
		InvalidHandle = 6,
		InvalidParameter = 87,
		OpenFailed = 110,
		BadPathName = 161,
		MoreData = 234,
		NoMoreItems = 259,
		InvalidHandleState = 1609,
		BadQuerySyntax = 1615,
		InstallPackageOpenFailed = 1619,
		InstallPackageInvalid = 1620,
		FunctionFailed = 1627,
		InvalidTable = 1628,
		DatatypeMismatch = 1629,
		CreateFailed = 1631
	}

	/// <summary>
	/// How MsiOpenDatabase opens a database (the MSIDBOPEN_* values).
	/// </summary>
	public enum MsiDbPersistMode
	{
		ReadOnly = 0,
		Transact = 1,
		Direct = 2,
		Create = 3,
		CreateDirect = 4
	}

	/// <summary>
	/// MsiViewModify modes (MSIMODIFY_*).
	/// </summary>
	public enum MsiModify
	{
		Seek = -1,
		Refresh = 0,
		Insert = 1,
		Update = 2,
		Assign = 3,
		Replace = 4,
		Merge = 5,
		Delete = 6,
		InsertTemporary = 7,
		Validate = 8,
		ValidateNew = 9,
		ValidateField = 10,
		ValidateDelete = 11
	}

	/// <summary>
	/// Errors a transform suppresses when applied (MSITRANSFORM_ERROR_*).
	/// </summary>
	[Flags]
	public enum MsiTransformError
	{
		None = 0,
		AddExistingRow = 0x1,
		DeleteNonExistingRow = 0x2,
		AddExistingTable = 0x4,
		DeleteNonExistingTable = 0x8,
		UpdateNonExistingRow = 0x10,
		ChangeCodePage = 0x20,
		ViewTransform = 0x100
	}

	/// <summary>
	/// Conditions checked when a transform is applied (MSITRANSFORM_VALIDATE_*).
	/// </summary>
	[Flags]
	public enum MsiValidationFlag
	{
		None = 0,
		Language = 0x1,
		Product = 0x2,
		Platform = 0x4,
		MajorVersion = 0x8,
		MinorVersion = 0x10,
		UpdateVersion = 0x20,
		NewLessBaseVersion = 0x40,
		NewLessEqualBaseVersion = 0x80,
		NewEqualBaseVersion = 0x100,
		NewGreaterEqualBaseVersion = 0x200,
		NewGreaterBaseVersion = 0x400,
		UpgradeCode = 0x800
	}

	/// <summary>
	/// The msi.dll functions the product calls to read and change installer databases. Where
	/// there is no msi.dll (not Windows) every call throws DllNotFoundException.
	/// </summary>
	public static class MsiInterop
	{
		private const string MsiDll = "msi.dll";

		public static MsiError MsiOpenDatabase(string databasePath, MsiDbPersistMode persist, out IntPtr handle)
		{
			return MsiOpenDatabase(databasePath, new IntPtr((int)persist), out handle);
		}

		[DllImport(MsiDll, CharSet = CharSet.Unicode, EntryPoint = "MsiOpenDatabaseW")]
		private static extern MsiError MsiOpenDatabase(string databasePath, IntPtr persist, out IntPtr handle);

		[DllImport(MsiDll, CharSet = CharSet.Unicode, EntryPoint = "MsiDatabaseOpenViewW")]
		public static extern MsiError MsiDatabaseOpenView(IntPtr database, string query, out IntPtr view);

		[DllImport(MsiDll)]
		public static extern MsiError MsiDatabaseCommit(IntPtr database);

		[DllImport(MsiDll, CharSet = CharSet.Unicode, EntryPoint = "MsiDatabaseGenerateTransformW")]
		public static extern MsiError MsiDatabaseGenerateTransform(IntPtr database, IntPtr databaseReference, string transformFile, int reserved1, int reserved2);

		[DllImport(MsiDll, CharSet = CharSet.Unicode, EntryPoint = "MsiCreateTransformSummaryInfoW")]
		public static extern MsiError MsiCreateTransformSummaryInfo(IntPtr database, IntPtr databaseReference, string transformFile, MsiTransformError errorConditions, MsiValidationFlag validation);

		[DllImport(MsiDll)]
		public static extern MsiError MsiViewExecute(IntPtr view, IntPtr record);

		[DllImport(MsiDll)]
		public static extern MsiError MsiViewFetch(IntPtr view, ref IntPtr record);

		[DllImport(MsiDll)]
		public static extern MsiError MsiViewModify(IntPtr view, MsiModify modifyMode, IntPtr record);

		[DllImport(MsiDll)]
		public static extern IntPtr MsiCreateRecord(uint fieldCount);

		[DllImport(MsiDll, CharSet = CharSet.Unicode, EntryPoint = "MsiRecordSetStringW")]
		public static extern MsiError MsiRecordSetString(IntPtr record, uint field, string value);

		[DllImport(MsiDll, CharSet = CharSet.Unicode, EntryPoint = "MsiRecordSetStreamW")]
		public static extern MsiError MsiRecordSetStream(IntPtr record, uint field, string filePath);

		/// <summary>
		/// The value is written into the buffer passed; with a buffer too small the result is
		/// MoreData and length holds the length needed (without the terminating 0).
		/// </summary>
		[DllImport(MsiDll, CharSet = CharSet.Unicode, EntryPoint = "MsiRecordGetStringW")]
		public static extern MsiError MsiRecordGetString(IntPtr record, uint field, [MarshalAs(UnmanagedType.LPWStr)] string valueBuffer, ref uint length);

		[DllImport(MsiDll)]
		public static extern int MsiRecordGetInteger(IntPtr record, uint field);

		[DllImport(MsiDll)]
		public static extern MsiError MsiCloseHandle(IntPtr handle);

		[DllImport(MsiDll)]
		public static extern uint MsiCloseAllHandles();
	}
}
