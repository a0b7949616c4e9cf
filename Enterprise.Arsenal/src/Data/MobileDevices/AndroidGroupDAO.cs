/*
 * Android group record whose date strings are parsed on each read into UTC DateTime values.
 */
using System;

namespace Enterprise.Arsenal.Data.MobileDevices
{
	public class AndroidGroupDAO
	{
		private DateTime _createdOnDate;
		private DateTime _updatedOnDate;
		public int account_id;
		public string created_at;	//Need to convert
		public int id;
		public string name;
		public string updated_at;	//Need to convert


		public DateTime CreatedOnDate
		{
			// TryParse overwrites the field on every read, storing MinValue when the string is
			// missing or unparsable, so a value given to the setter is replaced.
			get { DateTime.TryParse(created_at, out _createdOnDate); 
				return _createdOnDate.ToUniversalTime(); }
			set { _createdOnDate = value; }
		}

		public DateTime UpdatedOnDate
		{
			get { DateTime.TryParse(updated_at, out _updatedOnDate); 
				return _updatedOnDate.ToUniversalTime(); }
			set { _updatedOnDate = value; }
		}
	}

}
