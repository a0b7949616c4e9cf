/*
 * Mobile device record whose accessors normalize raw values: null strings read as empty, an unset
 * os_type reads as "android", an unset defs_version reads as 0, and app_version and model are cut
 * to 12 and 20 characters. Each timestamp is kept as a string and parsed on every read by a paired
 * DateTime property. A string that is missing or fails to parse yields MinValue, which is replaced
 * by Utility.NEVER before conversion to UTC.
 */
using System;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Data.MobileDevices
{

	public class MobileDeviceDAO : IMobileResponse
	{
		private DateTime _defsUpdatedAt;
		private DateTime _createdAt;
		private DateTime _updatedAt;
		private DateTime _lastContactAt;
		private DateTime _lastScannedAt;
		private string _macAddress;
		private string _name;
		private int _deviceID;
		private string _licenseType;
		/// <summary>
		/// Stays null until set; the getter maps that to 0.
		/// </summary>
		private int? _defs_version;
		private string _signupKey;
		private string _username;
		private string _release;
		private string _manufacture;
		private string _model;
		private string _modelName;

        private string osType;
        private string osVersion;

		private string _productName;
		private string _appVersion = string.Empty;


		public string name
		{
			get { return _name ?? string.Empty; }
			set { _name = value; }
		}

		public bool active { get; set; }

		public string app_version
		{
			get
			{
				if(_appVersion == null) return string.Empty;

				// Example: a 15-character value returns its first 12 characters; a value of 12 or
				// fewer comes back unchanged.
				if(_appVersion.Length >= 12)
				{
					return _appVersion.Substring(0, 12);
				}
				else
				{
					return _appVersion;
				}
			}
			set { _appVersion = value; }
		}
		public int device_id
		{
			get { return _deviceID; }
			set { _deviceID = value; }
		}
		public string license_type
		{
			get { return _licenseType ?? string.Empty; }
			set { _licenseType = value; }
		}

		public int defs_version
		{
			get { return _defs_version.HasValue ? _defs_version.Value : 0; }
			set { _defs_version = value; }
		}
		public string signup_key
		{
			get { return _signupKey ?? string.Empty; }
			set { _signupKey = value; }
		}
		public string username
		{
			get { return _username ?? string.Empty; }
			set { _username = value; }
		}
		public string release
		{
			get { return _release ?? string.Empty; }
			set { _release = value; }
		}
		public string manufacture
		{
			get { return _manufacture ?? string.Empty; }
			set { _manufacture = value; }
		}

		public string model
		{
			get
			{
				if(_model == null) return string.Empty;

				// Example: a 25-character model returns its first 20 characters; shorter values
				// are returned whole.
				if(_model.Length >= 20)
				{
					return _model.Substring(0, 20);
				}
				else
				{
					return _model;
				}
			}
			set { _model = value; }
		}
		public string model_name
		{
			get { return _modelName ?? string.Empty; }
			set { _modelName = value; }
		}

		public string os_type
		{
            // Unlike the other strings, an unset value reads as "android" rather than empty.
            get { return osType ?? "android"; }
            set { osType = value; }
		}

		public string os_version
		{
            get { return osVersion ?? string.Empty; }
            set { osVersion = value; }
		}

		public string product_name
		{
			get { return _productName ?? string.Empty; }
			set { _productName = value; }
		}

		public string defs_updated_at { get; set; }
		public DateTime DefsUpdatedAt
		{
			get
			{
				// TryParse replaces the backing field on every read whether or not it succeeds;
				// failure stores MinValue, which the next check maps to NEVER.
				DateTime.TryParse(defs_updated_at, out _defsUpdatedAt);
				if(_defsUpdatedAt == DateTime.MinValue)
				{
					_defsUpdatedAt = Utility.NEVER;
				}
				return _defsUpdatedAt.ToUniversalTime();
			}
		}

		public string created_at { get; set; }
		public DateTime CreatedAt
		{
			get
			{
				DateTime.TryParse(created_at, out _createdAt);
				if(_createdAt == DateTime.MinValue)
				{
					_createdAt = Utility.NEVER;
				}
				return _createdAt.ToUniversalTime();
			}
		}

		public string updated_at { get; set; }
		public DateTime UpdatedAt
		{
			get
			{
				DateTime.TryParse(updated_at, out _updatedAt);
				if(_updatedAt == DateTime.MinValue)
				{
					_updatedAt = Utility.NEVER;
				}
				return _updatedAt.ToUniversalTime();
			}
		}

		public string last_contact_at { get; set; }
		public DateTime LastContactAt
		{
			get
			{
				DateTime.TryParse(last_contact_at, out _lastContactAt);
				if(_lastContactAt == DateTime.MinValue)
				{
					_lastContactAt = Utility.NEVER;
				}
				return _lastContactAt.ToUniversalTime();
			}
		}

		public string last_scanned_at { get; set; }
		public DateTime LastScannedAt
		{
			get
			{
				// The setter below stores into _lastScannedAt, but this getter overwrites that
				// field from last_scanned_at on every read, so the string alone decides what is
				// returned.
				DateTime.TryParse(last_scanned_at, out _lastScannedAt);
				if(_lastScannedAt == DateTime.MinValue)
				{
					_lastScannedAt = Utility.NEVER;
				}
				return _lastScannedAt.ToUniversalTime();
			}
			set { _lastScannedAt = value; }
		}

		public string mac_address
		{
			get { return _macAddress ?? string.Empty; }
			set { _macAddress = value; }
		}

		/// <summary>
		/// Request outcome fields shared with the other response types in this namespace.
		/// </summary>
		public bool SuccessfulRequest { get; set; }

		public int code { get; set; }
		public string message { get; set; }
	}
}
