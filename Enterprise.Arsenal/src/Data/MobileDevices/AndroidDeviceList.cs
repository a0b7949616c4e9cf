/*
 * Response wrapper holding a device list plus the request's success flag, code and message.
 */
using System.Collections.Generic;

namespace Enterprise.Arsenal.Data.MobileDevices
{
	public class AndroidDeviceList : IMobileResponse
	{
		public List<MobileDeviceDAO> devices;
		public bool SuccessfulRequest { get; set; }

		public int code { get; set; }
		public string message { get; set; }
	}
}
