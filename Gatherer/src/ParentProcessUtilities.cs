using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Gatherer
{
	/// <summary>
	/// Finds the process that started this one, from the basic information ntdll keeps for a
	/// process (PROCESS_BASIC_INFORMATION).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ParentProcessUtilities
	{
		internal IntPtr Reserved1;
		internal IntPtr PebBaseAddress;
		internal IntPtr Reserved2_0;
		internal IntPtr Reserved2_1;
		internal IntPtr UniqueProcessId;
		internal IntPtr InheritedFromUniqueProcessId;

		[DllImport("ntdll.dll")]
		private static extern int NtQueryInformationProcess(IntPtr processHandle, int processInformationClass, ref ParentProcessUtilities processInformation, int processInformationLength, out int returnLength);

		/// <summary>
		/// The parent of the current process, or null when it has exited or cannot be read (ntdll
		/// is absent off Windows).
		/// </summary>
		public static Process GetParentProcess()
		{
			try
			{
				return GetParentProcess(Process.GetCurrentProcess().Handle);
			}
			catch (DllNotFoundException)
			{
				return null;
			}
			catch (EntryPointNotFoundException)
			{
				return null;
			}
		}

		public static Process GetParentProcess(IntPtr handle)
		{
			ParentProcessUtilities pbi = new ParentProcessUtilities();
			int returnLength;
			int status = NtQueryInformationProcess(handle, 0, ref pbi, Marshal.SizeOf(pbi), out returnLength);
			if (status != 0)
				return null;

			try
			{
				return Process.GetProcessById(pbi.InheritedFromUniqueProcessId.ToInt32());
			}
			catch (ArgumentException)
			{
				// the parent has exited
				return null;
			}
		}
	}
}
