/*
 * Holds one site's license state and works out an effective status from the stored status, install
 * date, site product code and license brand. Every change made through a public setter that raises
 * a change event sends the old and new values as strings, and only when the value actually
 * differs. The lock-down flags, LicenseAllowsUpdates and ToString all read the derived
 * LicenseStatus rather than the stored field. The license round-trips through XmlSerializer, and
 * Clone is built on that round trip. A second pair of types records agent counts per SKU and
 * writes them as XML with no declaration and no namespaces.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Audit;
using ZENVIVIO.Business.CommonSDK.Enums;
using System.Xml.Serialization;

namespace Enterprise.Arsenal.Licensing
{
    #region CseLicense

	/// <summary>
	/// A freshly built instance has stored status NoKeyEvaluationExpired, 5 seats, an expiration of
	/// yesterday and an install date of today, so it reports an expired evaluation until real
	/// values are assigned.
	/// </summary>
	[Serializable]
	public class CseLicense : System.MarshalByRefObject, ICseLicense
	{
		public const string SKMSBYPASSCODE				= "YOUR-SKMS-BYPASS-CODE";
		public const string ENTERPRISELICENSECODE		= "YOUR-ENTERPRISE-LICENSE-CODE";

		string					_licenseKey					= String.Empty;
		LicenseStatusEnum		_licenseStatus				= LicenseStatusEnum.NoKeyEvaluationExpired;
		int						_numberOfLicensedSeats		= 5;
        DateTime                _expirationDate             = DateTime.Today.AddDays(-1);
        DateTime                _hyperVHostExpirationDate   = Utility.NEVER;
        DateTime                _installationDate           = DateTime.Today;
		bool					_isBypassKeyActive			= false;
		bool					_isBypassKey				= false;
		bool					_isAutoRenew				= false;
		string					_skmsString					= "";
		LicenseBrandEnum		_licenseBrand				= LicenseBrandEnum.VEP;
        int                     _numberOfSeatsInUse         = 0;
        ProductCodeEnum         _siteProductCode            = ProductCodeEnum.VPE;
        int			            _numberOfLicensedHyperVSeats    = 0;
        int                     _numberOfHyperVSeatsInUse       = 0;
        /// <summary>
        /// Excluded from XML and exposed only as a live reference, so callers add GUIDs to this
        /// list directly and a clone always starts with an empty list.
        /// </summary>
        List<string>            _sentEmailForHyperVHostGUIDs    = new List<string>();
        /// <summary>
        /// Cleared by the HyperVHostExpirationDate setter when that date moves from the past to now
        /// or later.
        /// </summary>
        bool		            _sentEmailForExpiredHyperVLicense = false;

		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when there is a subscriber, and always passes this as the sender
		/// whatever sender argument it was given.
		/// </summary>
		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, e);
			}
		}

		/// <summary>
		/// Updates are allowed only when the derived status is KeyedEvaluation, NoKeyEvaluation or
		/// Valid; a Valid status also needs a brand that matches the site product code.
		/// </summary>
		public bool LicenseAllowsUpdates
		{
			get
			{
				if (LicenseStatusEnum.Valid == LicenseStatus)
				{
					if ((_siteProductCode == ProductCodeEnum.VPE && LicenseBrandEnum.SVE != _licenseBrand && LicenseBrandEnum.VEP != _licenseBrand)
						|| (_siteProductCode == ProductCodeEnum.VEP && LicenseBrandEnum.VEP != _licenseBrand))
						return false;
				}

				if ((LicenseStatus != LicenseStatusEnum.KeyedEvaluation) && (LicenseStatus != LicenseStatusEnum.NoKeyEvaluation) && (LicenseStatus != LicenseStatusEnum.Valid))
					return false;

				return true;
			}
		}

		public string LicenseKey
		{
			get
			{
				return _licenseKey;
			}
			// Assigning null throws NullReferenceException at value.ToString() before the field
			// changes, and ToString's prefix checks also need a non-null key.
			set
			{
				if (_licenseKey != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
					eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_LicenseKey;
					eventArgs.OldValue = _licenseKey.ToString();
					eventArgs.Value = value.ToString();

				
					_licenseKey = value;

					OnPropertyChanged(this, eventArgs);
					
				}
			}
		}

		public bool IsBypassKeyActive
		{
			get
			{
				return _isBypassKeyActive;
			}
			set
			{
				if (_isBypassKeyActive != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
					eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_IsBypassKeyActive;
					eventArgs.OldValue = _isBypassKeyActive.ToString();
					eventArgs.Value = value.ToString();

				
					_isBypassKeyActive = value;

					OnPropertyChanged(this, eventArgs);
					
				}
			}
		}

		public bool IsBypassKey
		{
			get
			{
				return _isBypassKey;
			}
			set
			{
				if (_isBypassKey != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
					eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_IsBypassKey;
					eventArgs.OldValue = _isBypassKey.ToString();
					eventArgs.Value = value.ToString();

				
					_isBypassKey = value;

					OnPropertyChanged(this, eventArgs);
					
				}
			}
		}

		/// <summary>
		/// The checks run in a fixed order, and the first match wins: a future install date, then
		/// the 30-day no-key limit, then a stored expired evaluation, then the one allowed mix,
		/// then brand and product mismatches. For example, a stored Valid on a VEP site with SVE
		/// brand reports Invalid, but a stored KeyedEvaluation with that same pair reports
		/// KeyedEvaluation.
		/// </summary>
		public LicenseStatusEnum LicenseStatus   //null safe
		{
			get
			{
                if (_installationDate > DateTime.Now)
                {
                    return LicenseStatusEnum.Disabled;
                }

                // Uses the full time of day. An install at midnight on day 0 reports expired as
                // soon as DateTime.Now passes midnight on day 30.
                if ((_licenseStatus == LicenseStatusEnum.NoKeyEvaluation) && (_installationDate.AddDays(30) < DateTime.Now))
				{
					return LicenseStatusEnum.NoKeyEvaluationExpired;
				}

				// Returned before the brand checks, so a default instance (VPE site, VEP brand)
				// reports NoKeyEvaluationExpired rather than Invalid.
				if (_licenseStatus == LicenseStatusEnum.NoKeyEvaluationExpired)
				{
					return LicenseStatusEnum.NoKeyEvaluationExpired;
				}

				if (_licenseStatus == LicenseStatusEnum.KeyedEvaluation && _siteProductCode == ProductCodeEnum.VEP && _licenseBrand == LicenseBrandEnum.SVE)
				{
					return LicenseStatusEnum.KeyedEvaluation;
				}

				if (_siteProductCode == ProductCodeEnum.VPE && _licenseBrand != LicenseBrandEnum.SVE)
				{
					return LicenseStatusEnum.Invalid;
				}

				if (_siteProductCode == ProductCodeEnum.VEP && _licenseBrand != LicenseBrandEnum.VEP)
				{
					return LicenseStatusEnum.Invalid;
				}

				if (_siteProductCode == ProductCodeEnum.VES && _licenseBrand != LicenseBrandEnum.VES)
				{
					return LicenseStatusEnum.Invalid;
				}

				return _licenseStatus;
			}
			// Compares against and stores the raw field, not the derived value. Setting Valid on a
			// mismatched brand stores Valid and raises the event, but the getter still returns
			// Invalid.
			set
			{
				if (_licenseStatus != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
					eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_LicenseStatus;
					eventArgs.OldValue = _licenseStatus.ToString();
					eventArgs.Value = value.ToString();

				
					_licenseStatus = value;

					OnPropertyChanged(this, eventArgs);
					
				}
			}
		}

		/// <summary>
		/// No range check: zero, negative or any other int is stored and announced. ToString
		/// compares this against NumberOfSeatsInUse to add an over-usage note.
		/// </summary>
		public int NumberOfLicensedSeats   
		{
			get
			{
				return _numberOfLicensedSeats;
			}
			set
			{
				if (_numberOfLicensedSeats != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
					eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_NumberOfLicensedSeats;
					eventArgs.OldValue = _numberOfLicensedSeats.ToString();
					eventArgs.Value = value.ToString();

				
					_numberOfLicensedSeats = value;

					OnPropertyChanged(this, eventArgs);
					
				}
			}
		}

        public int NumberOfSeatsInUse   
        {
            get
            {
                return _numberOfSeatsInUse;
            }
            set
            {
                if (_numberOfSeatsInUse != value)
                {
                    PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
                    eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_NumberOfSeatsInUse;
                    eventArgs.OldValue = _numberOfSeatsInUse.ToString();
                    eventArgs.Value = value.ToString();

                    _numberOfSeatsInUse = value;

                    OnPropertyChanged(this, eventArgs);

                }
            }
        }
        
        /// <summary>
        /// The Hyper-V seat counts are stored and announced here, but no logic in this class reads
        /// them.
        /// </summary>
        public int NumberOfLicensedHyperVSeats
        {
            get
            {
                return _numberOfLicensedHyperVSeats;
            }
            set
            {
                if (_numberOfLicensedHyperVSeats != value)
                {
                    PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
                    eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_NumberOfLicensedHyperVSeats;
                    eventArgs.OldValue = _numberOfLicensedHyperVSeats.ToString();
                    eventArgs.Value = value.ToString();

                    _numberOfLicensedHyperVSeats = value;

                    OnPropertyChanged(this, eventArgs);

                }
            }
        }

        public int NumberOfHyperVSeatsInUse
        {
            get
            {
                return _numberOfHyperVSeatsInUse;
            }
            set
            {
                if (_numberOfHyperVSeatsInUse != value)
                {
                    PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
                    eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_NumberOfHyperVSeatsInUse;
                    eventArgs.OldValue = _numberOfHyperVSeatsInUse.ToString();
                    eventArgs.Value = value.ToString();

                    _numberOfHyperVSeatsInUse = value;

                    OnPropertyChanged(this, eventArgs);

                }
            }
        }

		/// <summary>
		/// ToString derives the remaining days from this date: inclusive of today for evaluations,
		/// exclusive for Valid licenses.
		/// </summary>
		public DateTime ExpirationDate
		{
			get
			{
				return _expirationDate;
			}
			set
			{
				if (_expirationDate != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
					eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_ExpirationDate;
					eventArgs.OldValue = _expirationDate.ToString();
					eventArgs.Value = value.ToString();

				
					_expirationDate = value;

					OnPropertyChanged(this, eventArgs);
					
				}
			}
		}

        public DateTime HyperVHostExpirationDate
        {
            get
            {
                return _hyperVHostExpirationDate;
            }
            set
            {
                if (_hyperVHostExpirationDate != value)
                {
                    PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
                    eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_HyperVHostExpirationDate;
                    eventArgs.OldValue = _hyperVHostExpirationDate.ToString();
                    eventArgs.Value = value.ToString();

                    //If the HyperV license was expired, but is now valid...then we need to notify all the HyperV hosts that they are good to go now.
                    if (_hyperVHostExpirationDate < DateTime.Now && value >= DateTime.Now)
                    {
                        _sentEmailForExpiredHyperVLicense = false;
                    }

                    // The past-to-current test above must read the old field, so it has to run
                    // before this assignment.
                    _hyperVHostExpirationDate = value;

                    OnPropertyChanged(this, eventArgs);

                }
            }
        }
        
        /// <summary>
        /// A date later than DateTime.Now makes LicenseStatus return Disabled and makes ToString
        /// report an invalid future install date.
        /// </summary>
        public DateTime InstallDate
		{
			get
			{
                return _installationDate;
			}
			set
			{
                if (_installationDate != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
					eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_InstallationDate;
                    eventArgs.OldValue = _installationDate.ToString();
					eventArgs.Value = value.ToString();

				
                    _installationDate = value;

					OnPropertyChanged(this, eventArgs);
					
				}
			}
		}

        public ProductCodeEnum SiteProductCode
        {
            get
            {
                return _siteProductCode;
            }
            set
            {
                if (_siteProductCode != value)
                {
                    PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
                    eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_SiteProductCode;
                    eventArgs.OldValue = _siteProductCode.ToString();
                    eventArgs.Value = value.ToString();


                    _siteProductCode = value;

                    OnPropertyChanged(this, eventArgs);

                }
            }
        }
        
        public string SkmsString
		{
			get
			{
				return _skmsString;
			}
			// As with LicenseKey, a null value throws at value.ToString(), and SkmsStatus and
			// ToString read Length on this field.
			set
			{
				if (_skmsString != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
					eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_SkmsString;
					eventArgs.OldValue = _skmsString.ToString();
					eventArgs.Value = value.ToString();

				
					_skmsString = value;

					OnPropertyChanged(this, eventArgs);
					
				}
			}
		}

		/// <summary>
		/// Returns the ninth character (index 8) when the string is longer than 8 characters,
		/// otherwise "5". For example, "ABCDEFGHI" gives "I", and an empty string gives "5".
		/// </summary>
		public string SkmsStatus
		{
			get
			{
				string skmsStatusFile = "5";
				if (_skmsString.Length > 8)
					skmsStatusFile = _skmsString.Substring (8, 1);
				return skmsStatusFile;
			}
		}

		public LicenseBrandEnum LicenseBrand
		{
			get
			{
				return _licenseBrand;
			}
			set
			{
				if (_licenseBrand != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
					eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_LicenseBrand;
					eventArgs.OldValue = _licenseBrand.ToString();
					eventArgs.Value = value.ToString();

				
					_licenseBrand = value;

					OnPropertyChanged(this, eventArgs);
					
				}
			}
		}
		
		public bool IsAutoRenew
		{
			get
			{
				return _isAutoRenew;
			}
			set
			{
				if (_isAutoRenew != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs();
					eventArgs.PropertyNameEnum = PropertyNameEnum.CseLicense_IsAutoRenew;
					eventArgs.OldValue = _isAutoRenew.ToString();
					eventArgs.Value = value.ToString();

				
					_isAutoRenew = value;

					OnPropertyChanged(this, eventArgs);
					
				}
			}
		}

		/// <summary>
		/// Differs from NotLockedDown only for ValidExpired, which is semi-locked-down but still
		/// counts as locked down.
		/// </summary>
		public bool NotSemiLockedDown
		{
			get
			{
				switch(LicenseStatus)
				{
					case LicenseStatusEnum.NoKeyEvaluationExpired:
					case LicenseStatusEnum.KeyedEvaluationExpired:
					case LicenseStatusEnum.Invalid:
					case LicenseStatusEnum.Unreserved:
                    case LicenseStatusEnum.Disabled:
						return false;
					default:
						return true;
				}
			}
		}

		public bool NotLockedDown
		{
			get
			{
				switch(LicenseStatus)
				{
					case LicenseStatusEnum.NoKeyEvaluationExpired:
					case LicenseStatusEnum.KeyedEvaluationExpired:
					case LicenseStatusEnum.ValidExpired:
					case LicenseStatusEnum.Invalid:
					case LicenseStatusEnum.Unreserved:
                    case LicenseStatusEnum.Disabled:
						return false;
					default:
						return true;
				}
			}
		}

		/// <summary>
		/// Only Invalid, Unreserved and Disabled count as junk; every expired status still passes.
		/// </summary>
		public bool NotJunkLicense
		{
			get
			{
				switch(LicenseStatus)
				{
					case LicenseStatusEnum.Invalid:
					case LicenseStatusEnum.Unreserved:
                    case LicenseStatusEnum.Disabled:
						return false;
					default:
						return true;
				}
			}
		}

		/// <summary>
		/// Returns an empty string when the key does not match, and a null key makes Regex.IsMatch
		/// throw ArgumentNullException. For example, "abcde fghij-klmno pqrstuvwxy" matches,
		/// because each separator is optional, and comes back as "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY".
		/// </summary>
		public string ValidateFormat(string licenseKey)
		{
			string returnVal = "";
			//ignore "-" and " ".
			string pattern = @"^[A-Za-z0-9]{5}[-| ]{0,1}[A-Za-z0-9]{5}[-| ]{0,1}[A-Za-z0-9]{5}[-| ]{0,1}[A-Za-z0-9]{5}[-| ]{0,1}[A-Za-z0-9]{5}$";

            if (System.Text.RegularExpressions.Regex.IsMatch(licenseKey, pattern))
			{
				returnVal = this.Format(licenseKey);
			}
			return returnVal;
		}


		/// <summary>
		/// Expects exactly 25 characters once spaces and hyphens are removed; any shorter result
		/// makes Substring throw, so it is only called after the pattern check.
		/// </summary>
		private string Format(string licenseKey)
		{			
			string newStr = licenseKey.ToUpper();

			newStr = newStr.Replace(" ","").Replace("-","");

			newStr = string.Format("{0}-{1}-{2}-{3}-{4}",
				newStr.Substring(0,5), newStr.Substring(5,5), newStr.Substring(10,5), newStr.Substring(15,5), newStr.Substring(20,5));

			return newStr;
		}


		/// <summary>
		/// Builds the text from the derived status, then lets certain key prefixes replace it
		/// entirely, and always prefixes the product name at the end.
		/// </summary>
		public override string ToString()
		{
			string strDescription = "";
            int daystemp, days;
			
			if (this.InstallDate > DateTime.Now)
			{
				strDescription = String.Format(StringResources.RES_CseLicense_InvalidFutureInstallDate, InstallDate.ToLongDateString());
			}
			else
			{
				switch(LicenseStatus)
				{
					case LicenseStatusEnum.NoKeyEvaluation:
						
						// Counts installed days inclusively, so a key installed today gives 1. The
						// days value also counts today, so an expiration of tomorrow gives 2.
						daystemp = DateTime.Today.Subtract(this._installationDate).Days+1;
						days = this._expirationDate.Subtract(DateTime.Today).Days+1;

						if (daystemp > 30)
						{
							strDescription = String.Format(StringResources.RegistrationStatus_ExpiredEval,Brand.ProductName);
						}
						else
						{
                            strDescription = String.Format(StringResources.RegistrationStatus_EvalMode, daystemp, days, Brand.ProductName);
						}
						break;
					case LicenseStatusEnum.NoKeyEvaluationExpired:
						
						strDescription = String.Format(StringResources.RegistrationStatus_ExpiredEval,Brand.ProductName);
						break;
					case LicenseStatusEnum.KeyedEvaluation:
						daystemp = DateTime.Today.Subtract(this._installationDate).Days + 1;
						days = this._expirationDate.Subtract(DateTime.Today).Days+1;

                        strDescription = String.Format(StringResources.RegistrationStatus_EvalMode, daystemp, days, Brand.ProductName);

						// Over-usage text is added after a blank line only when seats in use
						// strictly exceed licensed seats; equal counts add nothing.
						if (_numberOfSeatsInUse > _numberOfLicensedSeats)
						{
							strDescription = strDescription + Environment.NewLine + Environment.NewLine;
							strDescription += String.Format(StringResources.RegistrationStatus_OverUsage ,_numberOfLicensedSeats, Brand.ProductName);
						}
						break;
					case LicenseStatusEnum.KeyedEvaluationExpired:
						
						strDescription = String.Format(StringResources.RegistrationStatus_ExpiredEval,Brand.ProductName);
						break;
					case LicenseStatusEnum.Valid:
						// A Valid status with an empty SKMS string is reported as an internal
						// error instead of showing days remaining.
						if (_skmsString.Length == 0)
						{
							strDescription = String.Format(StringResources.RegistrationStatus_InternalError,Brand.ProductName);
						}
						else
						{
							// Unlike the evaluation cases, there is no +1 here, so an expiration
							// of tomorrow shows 1 day.
							days = this._expirationDate.Subtract(DateTime.Today).Days;

							strDescription = (IsAutoRenew ? 
								String.Format(StringResources.RegistrationStatus_NormalMode_AutoRenew, days, Brand.ProductName)
								: String.Format(StringResources.RegistrationStatus_NormalMode, days, Brand.ProductName));

							if (_numberOfSeatsInUse > _numberOfLicensedSeats)
							{
								strDescription = strDescription + Environment.NewLine + Environment.NewLine;
								strDescription += String.Format(StringResources.RegistrationStatus_OverUsage, _numberOfLicensedSeats, Brand.ProductName);
							}

							if (_siteProductCode == ProductCodeEnum.VPE && LicenseBrandEnum.VEP == _licenseBrand)
							{
								strDescription = StringResources.RES_CseLicense_MixLicensePromptIII + Environment.NewLine + Environment.NewLine + strDescription;
							}
						}
						break;
					case LicenseStatusEnum.Invalid:
					case LicenseStatusEnum.Unreserved:
                    case LicenseStatusEnum.Disabled:
						strDescription = String.Format(StringResources.RegistrationStatus_Revoked,Brand.ProductName);
						break;
					case LicenseStatusEnum.ValidExpired:
						strDescription = String.Format(StringResources.RegistrationStatus_ExpiredUpdates,Brand.ProductName);
						break;
				}

				// description for some specific user cases
				if(_licenseKey.StartsWith("410") || _licenseKey.StartsWith("411")|| _licenseKey.StartsWith("405"))
				{
                    // The prefix checks test the stored key as it is and override whatever the
                    // status switch produced, including revoked or expired text. Consumer prefixes
                    // are checked first, whatever the product code.
                    strDescription = StringResources.RES_CseLicense_ConsumerLiscensePartI + " " + Brand.ProductName + " " + StringResources.RES_CseLicense_ConsumerLiscensePartI; 
				}
				else if(_siteProductCode == ProductCodeEnum.VPE && _licenseKey.StartsWith("400"))
				{
					strDescription = StringResources.RES_CseLicense_UpgradeLicensePromptI; 
				}
				else if(_siteProductCode == ProductCodeEnum.VEP && _licenseKey.StartsWith("400"))
				{
                    strDescription = StringResources.RES_CseLicense_UpgradeLicensePromptII; 
				}
				else if(_siteProductCode == ProductCodeEnum.VEP && _licenseKey.StartsWith("401"))
				{
					strDescription = StringResources.RES_CseLicense_UpgradeLicensePromptIII; 
				}
				else if(_siteProductCode == ProductCodeEnum.VES && _licenseKey.StartsWith("401"))
				{
					strDescription =  StringResources.RES_CseLicense_UpgradeLicensePromptIV; 
				}
				else if(_siteProductCode == ProductCodeEnum.VES && _licenseKey.StartsWith("402"))
				{
					strDescription = StringResources.RES_CseLicense_UpgradeLicensePromptV;
				}
			}

			// preappend the product name
			strDescription = String.Format("{0}: {1}", Brand.ProductName, strDescription);

			return strDescription;
		}

        /// <summary>
        /// Writes public read/write properties, so LicenseStatus is written as its derived value,
        /// and read-only properties and the two XmlIgnore members are left out.
        /// </summary>
        public string ToXmlString()
        {
            using (StringWriter sw = new StringWriter())
            {
                XmlSerializer xSer = new XmlSerializer(typeof(CseLicense), "CseLicense");

                xSer.Serialize(sw, this);

                string returnStr = sw.ToString();
                sw.Close();

                return returnStr;
            }
        }

        /// <summary>
        /// XmlSerializer builds the object with the parameterless constructor, so field defaults
        /// apply to any element missing from the XML. The default namespace must match the one
        /// ToXmlString uses.
        /// </summary>
        public static CseLicense FromXmlString(string xmlStr)
        {
            using (StringReader sr = new StringReader(xmlStr))
            {
                XmlSerializer xSer = new XmlSerializer(typeof(CseLicense), "CseLicense");

                CseLicense returnStr = (CseLicense)xSer.Deserialize(sr);
                sr.Close();

                return returnStr;
            }
        }

        /// <summary>
        /// Makes a deep copy through XML, so event subscribers and Hyper-V email tracking are not
        /// copied. The clone also stores the derived status: a stored NoKeyEvaluation installed 40
        /// days ago becomes a stored NoKeyEvaluationExpired.
        /// </summary>
        public CseLicense Clone()
        {
            return CseLicense.FromXmlString(this.ToXmlString());
        }
        [System.Xml.Serialization.XmlIgnore]
        public List<string> SentEmailForHyperVHostGUIDs
        {
            get
            {
                return _sentEmailForHyperVHostGUIDs;
            }
        }

        /// <summary>
        /// Unlike the other properties, this setter raises no PropertyChanged event.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool SentEmailForExpiredHyperVLicense
        {
            get
            {
                return _sentEmailForExpiredHyperVLicense;
            }
            set
            {
                _sentEmailForExpiredHyperVLicense = value;
            }
        }
    }

    #endregion

    #region licensebysku

    /// <summary>
    /// Holds one row of usage data: a SKU's name, its number and how many agents use it.
    /// </summary>
    [Serializable]
    public class LicenseUsageBySKU
    {
        public string SKUName { get; set; }

        public int SKUNumber { get; set; }

        public int NumberOfAgents { get; set; }
    }

    [Serializable]
    public class LicenseUsageBySKUList
    {
        private List<LicenseUsageBySKU> _list;
        
        /// <summary>
        /// Makes each item serialize as a repeated LicenseUsageBySKU element directly under the
        /// root, with no wrapping List element.
        /// </summary>
        [XmlElement("LicenseUsageBySKU", Type = typeof(LicenseUsageBySKU))]
        public List<LicenseUsageBySKU> List 
        { 
            get
            {
                return _list;
            }
            // Accepts null, after which Add throws NullReferenceException.
            set
            {
                _list = value;
            }
        }

        public LicenseUsageBySKUList()
        {
            _list = new List<LicenseUsageBySKU>();
        }
        
        public void Add(LicenseUsageBySKU licenseUsageItem)
        {
            _list.Add(licenseUsageItem);
        }

        public string ToXmlString()
        {
            // The "" namespace is used in the result as we are creating something compatible with the schema version defined by the root element in the document.
            // That root element can either redefine (<xs:schema targetNamespace="" xmlns="" ...>) or include (<xs:include schemaLocation="LicenseUsageBySKUList.xsd"/>)
            // the schema version in the document, but the implied <xmlns:xs="http://www.w3.org/2001/XMLSchema"> namespace definition for the schema means it will not be ignored.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

            // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding the
            // xsi and xsd declarations to the root element.
            ns.Add("", "");
            
            using (StringWriter sw = new StringWriter())
            {
                XmlSerializer xSer = new XmlSerializer(typeof(LicenseUsageBySKUList));

                xSer.Serialize(sw, this, ns);

                string returnStr = sw.ToString();

                sw.Close();

                // StringWriter reports UTF-16, so the serializer writes the utf-16 declaration
                // removed below. Both forms are stripped so the result can be embedded in another
                // document.
                returnStr = returnStr.Replace("<?xml version=\"1.0\"?>", "");
                returnStr = returnStr.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");

                return returnStr;
            }
        }

        public static LicenseUsageBySKUList FromXmlString(string licenseUsageBySKUXml)
        {
            // A declaration is always prepended, so input that already starts with one has two
            // declarations and fails to deserialize.
            licenseUsageBySKUXml = "<?xml version=\"1.0\"?>" + licenseUsageBySKUXml;

            using (StringReader sr = new StringReader(licenseUsageBySKUXml))
            {
                XmlSerializer xSer = new XmlSerializer(typeof(LicenseUsageBySKUList));

                LicenseUsageBySKUList results = null;

                results = (LicenseUsageBySKUList)xSer.Deserialize(sr);

                sr.Close();

                return results;
            }
        }
        
    }
    #endregion
}
