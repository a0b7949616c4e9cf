/*
 * Holds an Android device configuration together with the success flag, code and message of the
 * request that carried it. Antivirus, active scanning and device admin default to on and the scan
 * frequency to one day, so those stay enabled unless a caller or deserializer sets them. The
 * passcode fields and device_id default to false or zero.
 */
using System.Collections.Generic;

namespace Enterprise.Arsenal.Data.MobileDevices
{
	public class AndroidConfigurationDAO : IMobileResponse
	{
		private bool _successfulRequest;
		private bool _device_admin = true;
		private int _antivirus_scan_frequency_in_days = 1;
		private bool _antivirus_enabled = true;
		private bool _active_av_scan_enabled = true;

        public AndroidConfigurationDAO()
        {
            // The Wi-Fi list starts empty rather than null, so callers can add entries without
            // checking for null first.
            wifi_configs = new List<AndroidWiFiConfiguration>();
        }
        public List<AndroidWiFiConfiguration> wifi_configs { get; set; }
        
        
        public bool enable_passcode { get; set; }
		public bool require_alpha_passcode { get; set; }
		public int min_passcode_length { get; set; }
		public int min_nonalpha_passcode { get; set; }
		public int max_passcode_age { get; set; }
		public int max_attempts_passcode { get; set; }
		public int device_id { get; set; }
		public bool active_av_scan_enabled
		{
			get { return _active_av_scan_enabled; }
			set { _active_av_scan_enabled = value; }
		}
		public bool antivirus_enabled
		{
			get { return _antivirus_enabled; }
			set { _antivirus_enabled = value; }
		}
		public int antivirus_scan_frequency_in_days
		{
			get { return _antivirus_scan_frequency_in_days; }
			set { _antivirus_scan_frequency_in_days = value; }
		}
		public bool device_admin
		{
			get { return _device_admin; }
			set { _device_admin = value; }
		}

		public bool SuccessfulRequest
		{
			get { return _successfulRequest; }
			set { _successfulRequest = value; }
		}

		public int code { get; set; }
		public string message { get; set; }
	}
}
