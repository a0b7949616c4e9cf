/*
 * Account reply mapped by DataContract; email and password carry no DataMember, so the data
 * contract serializer neither reads nor writes them. ExpirationDate is derived from the
 * expiration_date string on each read.
 */
using System;
using System.Runtime.Serialization;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Data.MobileDevices
{
	[Serializable]
	[DataContract]
	public class MobileDeviceAccountDAO : IMobileResponse
	{
		private DateTime _expirationDate;
		private bool _successfulRequest;

		[DataMember]
		public int account_id { get; set; }

		public string email { get; set; }
		public string password { get; set; }

		[DataMember]
		public int code { get; set; }

		[DataMember]
		public string message { get; set; }

		[DataMember]
		public string os_type { get; set; }

		[DataMember]
		public string signup_key { get; set; }

		[DataMember]
		public string expiration_date { get; set; }
		public DateTime ExpirationDate
		{
			get
			{
				// A missing or unparsable string leaves MinValue; only a parsed DateTime.MaxValue
				// is replaced by Utility.NEVER before conversion to UTC.
				DateTime.TryParse(expiration_date, out _expirationDate);
				if(_expirationDate == DateTime.MaxValue)
				{
					_expirationDate = Utility.NEVER;
				}
				return _expirationDate.ToUniversalTime();
			}
		}

		[DataMember]
		public int group_id { get; set; }

		[DataMember]
		public string group_name { get; set; }

		[DataMember]
		public string access_token { get; set; }

		public bool SuccessfulRequest
		{
			get { return _successfulRequest; }
			set { _successfulRequest = value; }
		}
	}
}
