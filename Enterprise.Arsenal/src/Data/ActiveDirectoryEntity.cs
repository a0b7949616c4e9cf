/*
 * Serializable Active Directory entry holding a numeric type, name and SID, with the display text
 * and image index derived from the type.
 */
using System;
using System.Xml.Serialization;

namespace Enterprise.Arsenal.Data
{
	[Serializable]
	public class ActiveDirectoryEntity
	{
		#region Properties
		public int Type { get; set; }
		public string TypeDescription { get { return Utility.GetEnumDescription(((ADEntityTypeEnum)Type)); } }
		public string Name { get; set; }
		public string SID { get; set; }
		#endregion

		#region Overrides
		public override string ToString()
		{
			return Name;
		}
		#endregion

		[XmlIgnore]
		public int ImageIndex
		{
			get
			{
				// Type 1 yields image index 0, and Type 3 yields 2.
				return Type - 1;
			}
		}
	}
}
