/*
 * Holds one scan schedule's settings as XML attributes for XmlSerializer, with its scan paths as a
 * nested element. The full constructor checks scan type, files-to-scan and thread priority before
 * assigning anything, while the property setters accept any int. Start and stop times are parsed
 * from strings into DateTime fields and written back as time-only text in de-DE format. Clone
 * builds a separate copy that gets its own cloned locations, whereas Update overwrites this object
 * from another and shares that object's ScanLocations. Several getters work out their text on each
 * read from other state, such as ScanName and TypeDesc from Type.
 */
using System;
using System.Globalization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;
using Enterprise.Logging;
using EnumExtensions = ZENVIVIO.Foundation.EnumExtensions;

namespace Enterprise.Arsenal
{
	//Serialization and Deserialization done using .NET XMLSerializer Wrappers
	[Serializable()]
	public sealed class ScanXmlData
	{
		/// <summary>
		/// Plain int rather than the enum, so any value can be stored; ScanName and TypeDesc both
		/// read it to choose their output.
		/// </summary>
		private int _type;
		private string _scanName;

        /// <summary>
        /// No initializer, so it stays at DateTime.MinValue until StartTime is set, and StartTime
        /// then reads "00:00:00".
        /// </summary>
        private DateTime _startTime;
        /// <summary>
        /// MinValue until a stop time is set; serialises as midnight.
        /// </summary>
        private DateTime _stopTime = DateTime.MinValue;
		/// <summary>
		/// Holds whatever int FilesToScan was given, cast to the enum, whether or not the enum
		/// defines that value.
		/// </summary>
		private FilesToScanTypesEnum _filesToScan;
		private ScanThreadPriorityTypesEnum _scanThreadPriority;
        /// <summary>
        /// Default 1, the same value the RandomizeWindow setter falls back to.
        /// </summary>
        private int _randomizeWindow = 1;

		public ScanXmlData()
		{
			// Type 0 is taken here as the quick scan.
			Type = 0; //Quick
			ScanLocations = new ScanLocationsXmlData();
		}

        /// <summary>
        /// Each parameter maps to the property of the same name; customScanLocations is stored as
        /// the given reference, not cloned.
        /// </summary>
        public ScanXmlData(int scanType, string scanName,
		                                bool enableScan, bool enableSun, bool enableMon, bool enableTue,
		                                bool enableWed, bool enableThu, bool enableFri, bool enableSat,
		                                int repeatHours, string startTime, 
		                                int filesToScan, 
		                                ScanLocationsXmlData customScanLocations,
		                                bool scanCommonSpywareFileTypesOnly, bool scanRootkits, bool scanCookies, bool scanRegistry, bool scanProcesses, bool scanArchives,
		                                int scanThreadPriority,
                                        string stopTime, 
                                        int randomizeWindow,
                                        bool useRapidScan)
        {
            // The type, files-to-scan and priority checks each log the allowed values and throw
            // before any field is set, so a rejected call leaves nothing half assigned.
            if (scanType != (int) ScanTypesEnum.QuickScan
                && scanType != (int) ScanTypesEnum.DeepScan
                && scanType != (int) ScanTypesEnum.DeepScan)
            {
                Logger.Instance.Error(StringResources.RES_InvalidScanTypes, scanType, ScanTypesEnum.QuickScan, (int) ScanTypesEnum.QuickScan, ScanTypesEnum.DeepScan, (int) ScanTypesEnum.DeepScan);
				// A plain Exception is thrown, so callers cannot catch this case apart from other
				// failures by its type.
				throw new Exception("Invalid Scan Types.");
            }

			if(filesToScan != (int)FilesToScanTypesEnum.AllLocalDrives
                && filesToScan != (int)FilesToScanTypesEnum.MostCommon
                && filesToScan != (int)FilesToScanTypesEnum.None
				&& filesToScan != (int)FilesToScanTypesEnum.SystemDriveOnly)
            {
				Logger.Instance.Error(StringResources.RES_InvalidFilesToScanTypes, filesToScan, FilesToScanTypesEnum.None, (int)FilesToScanTypesEnum.None, FilesToScanTypesEnum.MostCommon, (int)FilesToScanTypesEnum.MostCommon, FilesToScanTypesEnum.SystemDriveOnly, (int)FilesToScanTypesEnum.SystemDriveOnly, FilesToScanTypesEnum.AllLocalDrives, (int)FilesToScanTypesEnum.AllLocalDrives );
				throw new Exception("Invalid FilesToScan type.");
            }

			if(scanThreadPriority != (int)ScanThreadPriorityTypesEnum.Highest
                && scanThreadPriority != (int)ScanThreadPriorityTypesEnum.Normal
                && scanThreadPriority != (int)ScanThreadPriorityTypesEnum.Lowest)
            {
				Logger.Instance.Error(StringResources.RES_InvalidScanThreadPriorityTypes, scanThreadPriority, ScanThreadPriorityTypesEnum.Highest, (int)ScanThreadPriorityTypesEnum.Highest, ScanThreadPriorityTypesEnum.Normal, (int)ScanThreadPriorityTypesEnum.Normal, ScanThreadPriorityTypesEnum.Lowest, (int)ScanThreadPriorityTypesEnum.Lowest);
				throw new Exception("Invalid ScanThreadPriority type.");
            }

			// Assignment starts only after all three checks pass, but the StartTime and StopTime
			// setters can still throw while parsing their strings.
			Type = scanType;
			ScanName = scanName;
			EnableScan = enableScan;
			EnableSun = enableSun;
			EnableMon = enableMon;
			EnableTue = enableTue;
			EnableWed = enableWed;
			EnableThu = enableThu;
			EnableFri = enableFri;
			EnableSat = enableSat;
			RepeatHours = repeatHours;
			// Goes through the parsing setter, so text that DateTime.Parse cannot read makes the
			// constructor throw here.
			StartTime = startTime;
			FilesToScan = filesToScan;
			// A null argument is kept as is, and Clone would then fail when it calls
			// ScanLocations.Clone().
			ScanLocations = customScanLocations;
			ScanCommonSpywareFileTypesOnly = scanCommonSpywareFileTypesOnly;
			ScanRootkits = scanRootkits;
			ScanCookies = scanCookies;
			ScanRegistry = scanRegistry;
			ScanProcesses = scanProcesses;
			ScanArchives = scanArchives;
			ScanThreadPriority = scanThreadPriority;
		    UseRapidScan = useRapidScan;
		    StopTime = stopTime;
            // Goes through the clamping setter, so 0 and 180 are kept while 181 becomes 1.
            RandomizeWindow = randomizeWindow;
		}

		/// <summary>
		/// Private fields are copied directly so the Parse and enum-cast setters are skipped;
		/// ScanLocations is cloned so edits to the copy do not reach this instance.
		/// </summary>
		public ScanXmlData Clone()
		{
			// Starts from the parameterless constructor, whose Type of 0 and new locations object
			// are replaced by the values below. ScanName is copied through its getter, so for a
			// quick or deep scan the copy stores the enum description, not the stored name.
			return new ScanXmlData
			{
				Type = this.Type,
				ScanName = this.ScanName,
				EnableScan = this.EnableScan,
				_startTime = this._startTime,
				EnableSun = this.EnableSun,
				EnableMon = this.EnableMon,
				EnableTue = this.EnableTue,
				EnableWed = this.EnableWed,
				EnableThu = this.EnableThu,
				EnableFri = this.EnableFri,
				EnableSat = this.EnableSat,
				RepeatHours = this.RepeatHours,
				_filesToScan = this._filesToScan,
				ScanLocations = this.ScanLocations.Clone(),
				ScanCommonSpywareFileTypesOnly = this.ScanCommonSpywareFileTypesOnly,
				ScanRootkits = this.ScanRootkits,
				ScanCookies = this.ScanCookies,
				ScanProcesses = this.ScanProcesses,
				ScanRegistry = this.ScanRegistry,
				ScanArchives = this.ScanArchives,
			    UseRapidScan = this.UseRapidScan,
				_scanThreadPriority = this._scanThreadPriority,
                _stopTime = this._stopTime,
                _randomizeWindow = this._randomizeWindow
			};
		}

		/// <summary>
		/// ScanLocations is taken by reference here, unlike Clone, so later edits to chgData's
		/// locations show up in this object.
		/// </summary>
		public void Update(ScanXmlData chgData)
		{
			Type = chgData.Type;
			// Reads through the getter, so for a quick or deep scan the stored name here becomes
			// the type's description.
			ScanName = chgData.ScanName;
			EnableScan = chgData.EnableScan;
			// Copied as a field so the time is not formatted to text and parsed again.
			_startTime = chgData._startTime;
			EnableSun = chgData.EnableSun;
			EnableMon = chgData.EnableMon;
			EnableTue = chgData.EnableTue;
			EnableWed = chgData.EnableWed;
			EnableThu = chgData.EnableThu;
			EnableFri = chgData.EnableFri;
			EnableSat = chgData.EnableSat;
			RepeatHours = chgData.RepeatHours;
			_filesToScan = chgData._filesToScan;
			ScanLocations = chgData.ScanLocations;
			ScanCommonSpywareFileTypesOnly = chgData.ScanCommonSpywareFileTypesOnly;
			ScanRootkits = chgData.ScanRootkits;
			ScanCookies = chgData.ScanCookies;
			ScanProcesses = chgData.ScanProcesses ;
			ScanRegistry = chgData.ScanRegistry;
			ScanArchives = chgData.ScanArchives;
			UseRapidScan = chgData.UseRapidScan;
            _scanThreadPriority = chgData._scanThreadPriority;
            _stopTime = chgData._stopTime;
            // Copied as a field with no clamping; the value is already in range because the
            // source's setter limited it.
            _randomizeWindow = chgData._randomizeWindow;
        }

		public override string ToString()
		{
			// Uses the ScanName getter, so quick and deep scans show their type description, not a
			// stored name.
			return ScanName;
		}

		/// <summary>
		/// The setter does no range check. Changing Type also changes what ScanName and TypeDesc
		/// return, because both derive their value from it.
		/// </summary>
		[ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("Type", DataType = "int")]
		public int Type
		{ 
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		/// <summary>
		/// Read-only; the XML serializer writes it but ignores it on reading.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("TypeDesc", DataType = "string")]
		public string TypeDesc
		{
			get
			{
                // Worked out from Type on every read, so it always follows the current Type.
                return Utility.GetEnumDescription((ScanTypesEnum) Type);
			}
		}

		[System.Xml.Serialization.XmlAttribute("ScanScheduleName", DataType = "string")]
		[ShouldCopyProperty]
		public string ScanName
		{
			get
			{
                // For deep and quick scans the name is always the enum description, and a stored
                // name is ignored.
                if (Type == (int) ScanTypesEnum.DeepScan || Type == (int) ScanTypesEnum.QuickScan)
				{
                    return Utility.GetEnumDescription((ScanTypesEnum) Type);
				}

				return _scanName;
			}

			// The name is stored even for quick and deep scans. It only shows once Type is changed
			// to some other value.
			set { _scanName = value; }
		}

		[System.Xml.Serialization.XmlElement("PathsToScan", Type = typeof(ScanLocationsXmlData))]
		public ScanLocationsXmlData ScanLocations { get; set; }

		[ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("EnableScan", DataType = "boolean")]
		public bool EnableScan { get; set; }

		[System.Xml.Serialization.XmlAttribute("EnableSun", DataType = "boolean")]
		[ShouldCopyProperty]
		public bool EnableSun { get; set; }

		[ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("EnableMon", DataType = "boolean")]
		public bool EnableMon { get; set; }

		[System.Xml.Serialization.XmlAttribute("EnableTue", DataType = "boolean")]
		[ShouldCopyProperty]
		public bool EnableTue { get; set; }

		[ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("EnableWed", DataType = "boolean")]
		public bool EnableWed { get; set; }

		[ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("EnableThu", DataType = "boolean")]
		public bool EnableThu { get; set; }

		[System.Xml.Serialization.XmlAttribute("EnableFri", DataType = "boolean")]
		[ShouldCopyProperty]
		public bool EnableFri { get; set; }

		[System.Xml.Serialization.XmlAttribute("EnableSat", DataType = "boolean")]
		[ShouldCopyProperty]
		public bool EnableSat { get; set; }

		[ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("RepeatHours", DataType = "int")]
		public int RepeatHours { get; set; }

		[System.Xml.Serialization.XmlAttribute("StartTime")]
		[ShouldCopyProperty]
		public string StartTime
		{
			get
			{
				// Written as a time with no date, in the fixed de-DE culture, so the XML does not
				// depend on the server culture; for example 14:30 gives "14:30:00".
				return _startTime.ToString("T", CultureInfo.CreateSpecificCulture("De-de"));
			}

			set
			{
				// Parsed with the current culture, so a value that does not match it throws
				// FormatException; the date part is not kept when written back out.
				_startTime = DateTime.Parse(value);
			}
		}

        [ShouldCopyProperty]
        [System.Xml.Serialization.XmlAttribute("StopTime")]
        public string StopTime
        {
            // Uses the same time-only de-DE format as StartTime, so a time of 09:05 reads
            // "09:05:00".
            get
            {
                return _stopTime.ToString("T", CultureInfo.CreateSpecificCulture("De-de"));
            }

            set
            {
                // The date part is dropped when this is written back out, and a null value makes
                // DateTime.Parse throw.
                _stopTime = DateTime.Parse(value);
            }
        }

	    [System.Xml.Serialization.XmlAttribute("RandomizeWindow", DataType = "int")]
	    public int RandomizeWindow
	    {
	        // Always returns a value from 0 to 180, because every setter path except Clone and
	        // Update clamps it.
	        get { return _randomizeWindow; }
	        // Values outside 0 to 180, such as -5 or 200, become 1 instead of throwing.
	        set { _randomizeWindow = (value < 0 || value > 180) ? 1 : value; }
	    }

        [System.Xml.Serialization.XmlAttribute("ScanCookies", DataType = "boolean")]
		[ShouldCopyProperty]
        public bool ScanCookies { get; set; }

		[System.Xml.Serialization.XmlAttribute("ScanRootkits", DataType = "boolean")]
	    [ShouldCopyProperty]
		public bool ScanRootkits { get; set; }

		[System.Xml.Serialization.XmlAttribute("ScanCommonSpywareFileTypesOnly", DataType = "boolean")]
	    [ShouldCopyProperty]
		public bool ScanCommonSpywareFileTypesOnly { get; set; }

		[System.Xml.Serialization.XmlAttribute("ScanProcesses", DataType = "boolean")]
	    [ShouldCopyProperty]
		public bool ScanProcesses { get; set; }

		[ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("ScanArchives", DataType = "boolean")]
		public bool ScanArchives { get; set; }

		[ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("ScanRegistry", DataType = "boolean")]
		public bool ScanRegistry { get; set; }

		[ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("UseRapidScan", DataType = "boolean")]
		public bool UseRapidScan { get; set; }

		[ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("FilesToScan", DataType = "int")]
		public int FilesToScan
		{
			get
			{
				// Returns the stored value unchanged, so an int that the enum does not define
				// reads back exactly as it was set.
				return (int)_filesToScan;
			}
			set
			{
				// Any int is cast without checks; only the full constructor rejects unknown
				// values.
				_filesToScan = (FilesToScanTypesEnum)value;
			}

		}

		[System.Xml.Serialization.XmlAttribute("FilesToScanDesc", DataType = "string")]
		public string FilesToScanDesc
		{
			get
			{
				// Worked out from the stored enum on every read. It has no setter, so its value
				// depends only on FilesToScan.
				return EnumExtensions.Description(_filesToScan);
			}
		}

		[ShouldCopyProperty]
		[System.Xml.Serialization.XmlAttribute("ScanThreadPriority", DataType = "int")]
		public int ScanThreadPriority
		{
			get
			{
				// The int round trips exactly, because the value is only cast and never checked.
				return (int)_scanThreadPriority;
			}
			set
			{
				// Unchecked cast, like FilesToScan.
				_scanThreadPriority = (ScanThreadPriorityTypesEnum)value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("ScanThreadPriorityDesc", DataType = "string")]
		public string ScanThreadPriorityDesc
		{
			get
			{
				// Enum ToString gives the member name, for example "Normal". A number the enum
				// does not define, such as 7, comes back as "7".
				return _scanThreadPriority.ToString();
			}
		}
	}
}
