/*
 * Serializable row giving one computer's GUID, name, note and patch status.
 */
using System;

namespace Enterprise.Arsenal.Data
{
	[Serializable]
	public class ComputerByPatchData
	{
		#region Properties
		public string Guid { get; set; }
		public string Name { get; set; }
		public string Note { get; set; }
		public int PatchStatus { get; set; }
		#endregion
	}
}
