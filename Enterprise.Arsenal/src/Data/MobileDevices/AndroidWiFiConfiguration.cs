/*
 * One Wi-Fi network entry of an Android configuration: SSID, encryption and password, hidden and
 * auto-connect flags, and proxy settings given as a URL or as address, port and credentials.
 */
namespace Enterprise.Arsenal.Data.MobileDevices
{
	public class AndroidWiFiConfiguration
	{
		public bool auto_connect { get; set; }
		public bool network_hidden { get; set; }
		public string encryption_type { get; set; }
		public string password { get; set; }
		public string ssid { get; set; }
		public bool use_proxy { get; set; }
		public string auto_proxy_url { get; set; }
		public string proxy_address { get; set; }
		public int proxy_port { get; set; }
		public string proxy_username { get; set; }
		public string proxy_password { get; set; }
	}
}
