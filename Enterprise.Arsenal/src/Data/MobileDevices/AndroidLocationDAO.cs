/*
 * Device location reply mapped by DataContract: only members marked DataMember are read or written
 * by the data contract serializer. As a result, DateLocated, AgentGuid, LocateInProgress,
 * SuccessfulRequest and CreateAt are never filled from the reply and must be set in code.
 * DateLocated parses located_at on each read and converts the result to UTC.
 */
using System;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Data.MobileDevices
{
	[Serializable]
	[DataContract]
	public class AndroidLocationDAO : IMobileResponse
	{
		private DateTime _dateLocated;
		private string _agentGuid;

		[DataMember]
		public string longitude { get; set; }

		[DataMember]
		public string latitude { get; set; }

		[DataMember]
		public string located_at { get; set; }
		public DateTime DateLocated
		{
			get
			{
				// TryParse uses the current culture; a null or unparsable located_at leaves
				// DateTime.MinValue.
				DateTime.TryParse(located_at, out _dateLocated);
				return _dateLocated.ToUniversalTime();
			}
		}

		[DataMember]
		public int accuracy { get; set; }

		[DataMember]
		public string street { get; set; }

		[DataMember]
		public string city { get; set; }

		[DataMember]
		public string state { get; set; }

		[DataMember]
		public string state_code { get; set; }

		[DataMember]
		public string country { get; set; }

		[DataMember]
		public string country_code { get; set; }

		[DataMember]
		public string zip { get; set; }

		[DataMember]
		public int code { get; set; }

		[DataMember]
		public string message { get; set; }

		[DataMember]
		public int location_id { get; set; }
		public string AgentGuid
		{
			get { return _agentGuid; }
			set { _agentGuid = value; }
		}

		/// <summary>
		/// Not a DataMember, so its value comes only from code that sets it, never from a
		/// deserialized reply.
		/// </summary>
		public bool LocateInProgress
		{
			get { return _locateInProgress; }
			set { _locateInProgress = value; }
		}

		public bool SuccessfulRequest
		{
			get { return _successfulRequest; }
			set { _successfulRequest = value; }
		}

		public DateTime CreateAt { get; set; }
		private bool _locateInProgress;
		private bool _successfulRequest;
	}
}
