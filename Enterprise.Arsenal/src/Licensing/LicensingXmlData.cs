/*
 * Maps licensing and telemetry data to and from XML with XmlSerializer. LicensingXmlData is the
 * root object: scalar site, OS and product values become attributes, and child objects for agent
 * versions, agent operating systems, Hyper-V counts, policies, CART removals, patches, errors and
 * other telemetry become nested elements. The list wrappers defined here create their lists in
 * their constructors and expose them through a List property, which the serializer writes as
 * repeated elements. Several classes have a ToXmlString that strips both the namespace
 * declarations and the XML declaration. The FromXmlString methods on LicensingXmlData,
 * PatchesTelemetryXmlData and CARTsXmlData prepend a bare declaration before parsing, so their
 * input must not carry its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Enterprise.Logging;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Telemetry.Agent;
using Enterprise.Arsenal.Licensing;

namespace Enterprise.Arsenal.Licensing
{
    /// <summary>
    /// Root of the licensing XML, written as a LicensingData element with the scalar properties as
    /// attributes and the child objects as nested elements. The explicit backing fields start at
    /// empty strings, zeros, false or new child objects. A new instance, or one read from XML that
    /// omits some parts, therefore has non-null children unless a setter assigns null.
    /// </summary>
    [Serializable, XmlRootAttribute("LicensingData")]
    public class LicensingXmlData
    {

        #region private_data

        private string _licenseKey = "";
        private string _siteGuid = "";
        private string _productCode = "";
        private string _vssVersion = "";
        private int _osMajor = 0;
        private int _osMinor = 0;
        private int _osBuild = 0;
        private int _spMajor = 0;
        private int _spMinor = 0;
        private int _spBuild = 0;
        private int _productType = 0;
        private int _installedSeats = 0;
        private string _xmlVersion = "";
        private string _ipAddress = "";
        /// <summary>
        /// The child objects are created in the field initializers rather than in the constructor.
        /// Both the serializer, which calls the parameterless constructor, and direct callers
        /// therefore get existing children to add rows to.
        /// </summary>
        private AgentVersionsXmlData _agentVersionsXmlData = new AgentVersionsXmlData();
        private AgentOssXmlData _agentOssXmlData = new AgentOssXmlData();
        private HyperVHostsAndVMsXmlData _hyperVHostsAndVMs = new HyperVHostsAndVMsXmlData();
        private PoliciesXmlData _policiesXmlData = new PoliciesXmlData();
        private Arsenal.Configuration.VssConfig _vssConfigXmlData = new Arsenal.Configuration.VssConfig();
        private ErrorsXmlData _errorsXmlData = new ErrorsXmlData();
        private CARTsXmlData _cartsXmlData = new CARTsXmlData();
        private PatchesTelemetryXmlData _patchInstallationsXmlData = new PatchesTelemetryXmlData();
        private AgentsTelemetryXmlData _agentInstallationsXmlData = new AgentsTelemetryXmlData();
        private List<AgentsNETVersionDTO> _agentNETVErsionXmlData = new List<AgentsNETVersionDTO>();
        private LicenseUsageBySKUList _licensingBySKU = new LicenseUsageBySKUList();
        private bool _optedIntoAutomaticErrorReporting;
        #endregion

        #region ctor_zone

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the instance before
        /// it fills in the properties from the XML.
        /// </summary>
        public LicensingXmlData() { }

        #endregion

        #region properties_zone

        [XmlAttribute("LicenseKey", DataType = "string")]
        public string LicenseKey {
            get { return _licenseKey; }
            set { _licenseKey = value; }
        }
        /// <summary>
        /// Both the getter and the setter upper-case the value, so a SiteGuid set as "abc-def"
        /// reads back and serializes as "ABC-DEF". Assigning null throws, because ToUpper is called
        /// on the value in the setter.
        /// </summary>
        [XmlAttribute("SiteGuid", DataType = "string")]
        public string SiteGuid {
            get { return _siteGuid.ToUpper(); }
            set { _siteGuid = value.ToUpper(); }
        }
        [XmlAttribute("ProductCode", DataType = "string")]
        public string ProductCode {
            get { return _productCode; }
            set { _productCode = value; }
        }
        [XmlAttribute("VssVersion", DataType = "string")]
        public string VssVersion {
            get { return _vssVersion; }
            set { _vssVersion = value; }
        }
        /// <summary>
        /// The OS and service-pack parts are plain ints defaulting to 0. Value-type attributes are
        /// always written, so an unset part appears as "0" rather than being left out.
        /// </summary>
        [XmlAttribute("OSMajor", DataType="int")]
        public int OSMajor {
            get { return _osMajor; }
            set { _osMajor = value; }
        }
        [XmlAttribute("OSMinor", DataType = "int")]
        public int OSMinor {
            get { return _osMinor; }
            set { _osMinor = value; }
        }
        [XmlAttribute("OSBuild", DataType = "int")]
        public int OSBuild {
            get { return _osBuild; }
            set { _osBuild = value; }
        }
        [XmlAttribute("SPMajor", DataType = "int")]
        public int SPMajor {
            get { return _spMajor; }
            set { _spMajor = value; }
        }
        [XmlAttribute("SPMinor", DataType = "int")]
        public int SPMinor {
            get { return _spMinor; }
            set { _spMinor = value; }
        }
        [XmlAttribute("SPBuild", DataType = "int")]
        public int SPBuild {
            get { return _spBuild; }
            set { _spBuild = value; }
        }
        [XmlAttribute("ProductType", DataType = "int")]
        public int ProductType {
            get { return _productType; }
            set { _productType = value; }
        }
        [XmlAttribute("InstalledSeats", DataType = "int")]
        public int InstalledSeats {
            get { return _installedSeats; }
            set { _installedSeats = value; }
        }
        [XmlAttribute("XmlVersion", DataType = "string")]
        public string XmlVersion {
            get { return _xmlVersion; }
            set { _xmlVersion = value; }
        }
        /// <summary>
        /// The XML attribute name is IpAddres, which differs from the property name. Load and
        /// FromXmlString fill this property only from an attribute spelled exactly that way.
        /// </summary>
        [XmlAttribute("IpAddres", DataType = "string")]
        public string IpAddress {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }
        /// <summary>
        /// The four auto-properties from here on start as null, and XmlSerializer omits an
        /// attribute whose value is null. They appear in the XML only once assigned, and they stay
        /// null after loading XML without them, unlike the string fields above, which default to
        /// empty.
        /// </summary>
        [XmlAttribute("LanguageCode", DataType = "string")]
        public string LanguageCode {
            get;
            set;
        }
        [XmlAttribute("EmailAddress", DataType = "string")]
        public string EmailAddress {
            get;
            set;
        }
        [XmlAttribute("CompanyName", DataType = "string")]
        public string CompanyName {
            get;
            set;
        }
        [XmlAttribute("VSSOperatingSystem", DataType = "string")]
        public string VSSOperatingSystem {
            get;
            set;
        }
        /// <summary>
        /// Written as an AgentVersionsData element whose AgentVersionXmlData rows sit directly
        /// inside it.
        /// </summary>
        [XmlElement("AgentVersionsData")]
        public AgentVersionsXmlData AgentVersionsData {
            get { return _agentVersionsXmlData; }
            set { _agentVersionsXmlData = value; }
        }
        [XmlElement("AgentOssData")]
        public AgentOssXmlData AgentOssData {
            get { return _agentOssXmlData; }
            set { _agentOssXmlData = value; }
        }
        [XmlElement("HyperVHostsAndVMs")]
        public HyperVHostsAndVMsXmlData HyperVHostsAndVMs
        {
            get { return _hyperVHostsAndVMs; }
            set { _hyperVHostsAndVMs = value; }
        }
        [XmlElement("Policies")]
        public PoliciesXmlData Policies {
            get { return _policiesXmlData; }
            set { _policiesXmlData = value; }
        }
        [XmlElement("VssConfig")]
        public Arsenal.Configuration.VssConfig VssConfig
        {
            get { return _vssConfigXmlData; }
            set { _vssConfigXmlData = value; }
        }
        [XmlElement("ErrorsXmlData")]
        public ErrorsXmlData Errors
        {
            get { return _errorsXmlData; }
            set { _errorsXmlData = value; }
        }
        [XmlElement("CARTsXmlData")]
        public CARTsXmlData CARTs
        {
            get { return _cartsXmlData; }
            set { _cartsXmlData = value; }
        }
        [XmlElement("PatchesTelemetryXmlData")]
        public PatchesTelemetryXmlData PatchesTelemetry
        {
            get { return _patchInstallationsXmlData; }
            set { _patchInstallationsXmlData = value; }
        }
        [XmlElement("AgentsTelemetryXmlData")]
        public AgentsTelemetryXmlData AgentsTelemetry
        {
            get { return _agentInstallationsXmlData; }
            set { _agentInstallationsXmlData = value; }
        }
        /// <summary>
        /// XmlElement on a list property makes each item a separate AgentsNETVErsionTelemetry
        /// element directly under the root, with no wrapping element around the group.
        /// </summary>
        [XmlElement("AgentsNETVErsionTelemetry")]
        public List<AgentsNETVersionDTO> AgentsNETVErsionTelemetry
        {
            get { return _agentNETVErsionXmlData; }
            set { _agentNETVErsionXmlData = value; }
        }
        [XmlElement("LicenseUsageBySKUData")]
        public LicenseUsageBySKUList LicenseUsageBySKUData
        {
            get { return _licensingBySKU; }
            set { _licensingBySKU = value; }
        }
        /// <summary>
        /// Written as "true" or "false"; the flag is false until it is set or read from XML.
        /// </summary>
        [XmlAttribute("OptedIntoAutomaticErrorReporting", DataType = "boolean")]
        public bool OptedIntoAutomaticErrorReporting
        {
            get { return _optedIntoAutomaticErrorReporting; }
            set { _optedIntoAutomaticErrorReporting = value; }
        }
        #endregion

        #region public_zone

        /// <summary>
        /// Builds a new instance from the scalar values and the two agent collections. Policies,
        /// VssConfig, errors, CARTs, patch and agent telemetry, .NET version and SKU data, Hyper-V
        /// counts, the four auto-properties and the error-reporting flag keep the defaults of a
        /// fresh instance.
        /// </summary>
        public LicensingXmlData Clone(bool createNewGuid)
        {
            // The agent collections are assigned by reference, so rows added to either object's
            // lists appear in both. SiteGuid passes through the upper-casing getter and setter and
            // arrives unchanged in upper case.
            LicensingXmlData c = new LicensingXmlData() {
                AgentOssData = this.AgentOssData,
                AgentVersionsData = this.AgentVersionsData,
                InstalledSeats = this.InstalledSeats,
                IpAddress = this.IpAddress,
                LicenseKey = this.LicenseKey,
                ProductCode = this.ProductCode,
                SiteGuid = this.SiteGuid,
                VssVersion = this.VssVersion,
                OSMajor = this.OSMajor,
                OSMinor = this.OSMinor,
                OSBuild = this.OSBuild,
                SPMajor = this.SPMajor,
                SPMinor = this.SPMinor,
                SPBuild = this.SPBuild,
                ProductType = this.ProductType,
                XmlVersion = this.XmlVersion
            };

            return c;
        }
        /// <summary>
        /// Transfers the data from another LicensingXmlData object into this Object
        /// </summary>
        /// <param name="chgData"></param>
        public void Update(LicensingXmlData chgData)
        {
            // Writes the backing fields directly instead of going through the setters. Only the
            // scalar values and the two agent lists are taken over; every other member keeps this
            // instance's value. chgData must not be null.
            _licenseKey = chgData.LicenseKey;
            // Although the setter is skipped, the stored value is still upper case, because it is
            // read through chgData's upper-casing getter.
            _siteGuid = chgData.SiteGuid;
            _productCode = chgData.ProductCode;
            _vssVersion = chgData.VssVersion;
            _osMajor = chgData.OSMajor;
            _osMinor = chgData.OSMinor;
            _osBuild = chgData.OSBuild;
            _spMajor = chgData.SPMajor;
            _spMinor = chgData.SPMinor;
            _spBuild = chgData.SPBuild;
            _productType = chgData.ProductType;
            _installedSeats = chgData.InstalledSeats;
            _xmlVersion = chgData.XmlVersion;
            _ipAddress = chgData.IpAddress;
            // The agent lists are deep-copied through their Clone methods, so later changes to
            // chgData's lists do not reach this instance. The row clones carry version or OS and
            // count but leave AgentLanguage at its empty default.
            _agentOssXmlData = chgData.AgentOssData.Clone();
            _agentVersionsXmlData = chgData.AgentVersionsData.Clone();
        }

        /// <summary>
        /// Save the object to a file
        /// </summary>
        /// <param name="pathNameStr"></param>
        public void Save(string pathNameStr)
        {
            // Clear xml namespace tags from output..
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            // File.Create truncates an existing file or creates a new one. An exception during
            // serialization can therefore leave a partly written file in place of the old content.
            using (FileStream fs = File.Create(pathNameStr)) {
                XmlSerializer xs = new XmlSerializer(typeof(LicensingXmlData));
                xs.Serialize(fs, this, ns);
                fs.Close();
            }
        }

        /// <summary>
        /// Load object from a file
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static LicensingXmlData Load(string FileName)
        {
            // File.OpenRead throws if the file is missing. Malformed or mismatched XML makes
            // Deserialize throw InvalidOperationException, which reaches the caller. Attributes
            // and elements absent from the file leave the field-initializer defaults in place.
            using (FileStream fs = File.OpenRead(FileName)) {
                XmlSerializer xs = new XmlSerializer(typeof(LicensingXmlData));
                LicensingXmlData c = (LicensingXmlData)xs.Deserialize(fs);
                fs.Close();
                return c;
            }
        }

        /// <summary>
        /// Serialize to an xml string
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            // Clear xml namespace tags from output..
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            using (StringWriter sw = new StringWriter()) {
                XmlSerializer xs = new XmlSerializer(typeof(LicensingXmlData));
                xs.Serialize(sw, this, ns);
                string xmlStr = sw.ToString();
                sw.Close();
                // StringWriter reports UTF-16 as its encoding, so the serializer writes a
                // declaration with encoding="utf-16". The second Replace removes that form and the
                // first removes one without an encoding. What remains is the LicensingData
                // element, ready to embed in other text or to pass to FromXmlString.
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\"?>", "");
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                return (xmlStr);
            }
        }

        public static LicensingXmlData FromXmlString(string licenseDataXml)
        {
            // Because a declaration is prepended, the input must not start with its own. The
            // output of Save begins with a declaration, so passing it here gives two, and
            // Deserialize throws InvalidOperationException. A null input becomes just the
            // declaration with no root element and also fails. Output from ToXmlString parses as
            // expected.
            licenseDataXml = "<?xml version=\"1.0\"?>" + licenseDataXml;
            using (StringReader sr = new StringReader(licenseDataXml)) {
                XmlSerializer xs = new XmlSerializer(typeof(LicensingXmlData));
                LicensingXmlData c = null;
                c = (LicensingXmlData)xs.Deserialize(sr);
                sr.Close();
                return c;
            }
        }

        /// <summary>
        /// Reads Errors.xml from the folder returned by Utility.GetLogsPath into a fresh
        /// XmlDocument. It uses no state of this instance.
        /// </summary>
        public XmlDocument LoadErrorsXml()
        {
            string errorFileName = string.Format("Errors.xml");
            errorFileName = Path.Combine( Utility.GetLogsPath(), errorFileName );
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps Load from fetching DTDs or external entities that the file
            // refers to.
            doc.XmlResolver = null;
            // Only XmlException is caught: a parse error is logged and the document is still
            // returned rather than thrown. A missing file or folder raises an IO exception that
            // reaches the caller.
            try {
                doc.Load(errorFileName);
            }
            catch (XmlException xse) {
                Logger.Instance.Error(xse, "Failed to load Errors.xml");
            }
            return doc;
        }
        #endregion
    }

    /// <summary>
    /// Holds one row per agent version, serialized as repeated AgentVersionXmlData elements
    /// directly inside the parent element, with no extra wrapper.
    /// </summary>
    [Serializable]
    public sealed class AgentVersionsXmlData
    {
        private List<AgentVersionXmlData> _agentVersions;
        public AgentVersionsXmlData()
        {
            _agentVersions = new List<AgentVersionXmlData>();
        }
        [XmlElement("AgentVersionXmlData", Type = typeof(AgentVersionXmlData))]
        public List<AgentVersionXmlData> List
        {
            get { return _agentVersions; }
            set { _agentVersions = value; }
        }
        /// <summary>
        /// Rows are unique by AgentVersion alone, and the first call for a version wins. After
        /// Add("5.1","EN",3), a later Add("5.1","DE",7) returns without change, and the row keeps
        /// count 3 and language EN. Counts are not summed.
        /// </summary>
        public void Add(string agentVersion, string agentLanguage, int agentCount)
        {
            foreach (AgentVersionXmlData ag in _agentVersions) {
                if (ag.AgentVersion == agentVersion) {
                    return;
                }
            }
            AgentVersionXmlData ag1 = new AgentVersionXmlData() { 
                AgentVersion = agentVersion, 
                AgentLanguage = agentLanguage, 
                AgentCount = agentCount 
            };
            _agentVersions.Add(ag1);
        }

        /// <summary>
        /// Builds a new wrapper holding a clone of each row, so the two lists share no row objects.
        /// Each cloned row has an empty AgentLanguage.
        /// </summary>
        public AgentVersionsXmlData Clone()
        {
            AgentVersionsXmlData versions = new AgentVersionsXmlData();

            foreach (AgentVersionXmlData ag in this._agentVersions)
            {
                versions.List.Add(ag.Clone());
            }
            return versions;
        }
        public void Update(AgentVersionsXmlData chgData)
        {
            // The list is cleared before chgData's rows are read, so chgData must be a different
            // instance. Passing this same object clears the list the loop then walks, leaving it
            // empty.
            _agentVersions.Clear();
            foreach (AgentVersionXmlData ag in chgData._agentVersions)
            {
                _agentVersions.Add(ag.Clone());
            }
        }
    }

    /// <summary>
    /// One agent-version row. A new instance reports version "4.0", count 0 and an empty language,
    /// and those values also stay when the XML omits the matching attribute.
    /// </summary>
    [Serializable]
    public sealed class AgentVersionXmlData
    {	
        [XmlAttribute("AgentVersion", DataType = "string")]
        public  string AgentVersion {
            get { return _agentVersion; }
            set { _agentVersion = value; }
        }
        [XmlAttribute("AgentCount", DataType = "int")]
        public  int AgentCount {
            get { return _agentCount; }
            set { _agentCount = value; }
        }
        [XmlAttribute("AgentLanguage", DataType = "string")]
        public string AgentLanguage {
            get { return _agentLanguage; }
            set { _agentLanguage = value; }
        }
        #region private_data
        private string _agentVersion = "4.0";
        private int _agentCount = 0;
        private string _agentLanguage = "";
        #endregion

        #region ctor_zone
        public AgentVersionXmlData() { }
        #endregion

        #region public_zone

        /// <summary>
        /// The object initializer sets the private fields of the new instance directly, which is
        /// allowed within the same class. Only version and count are copied, so the clone's
        /// AgentLanguage is the empty default.
        /// </summary>
        public AgentVersionXmlData Clone()
        {
            return new AgentVersionXmlData {
                _agentVersion = this._agentVersion,
                _agentCount = this._agentCount
            };
        }
        /// <summary>
        /// Takes over version and count only; this row's AgentLanguage keeps its current value.
        /// </summary>
        public void Update(AgentVersionXmlData chgData)
        {
            _agentVersion = chgData._agentVersion;
            _agentCount = chgData._agentCount;
        }
        #endregion
    }

	/// <summary>
	/// Four Hyper-V counters written as attributes on the HyperVHostsAndVMs element. As int
	/// auto-properties they start at 0 and are always written.
	/// </summary>
	[Serializable]
	public sealed class HyperVHostsAndVMsXmlData
	{
		[XmlAttribute("InstalledHyperVAgents", DataType = "int")]
		public int InstalledHyperVAgents { get; set; }

		[XmlAttribute("ProtectedVMs", DataType = "int")]
		public int ProtectedVMs { get; set; }

		[XmlAttribute("TotalVMs", DataType = "int")]
		public int TotalVMs { get; set; }

		[XmlAttribute("IgnoredHosts", DataType = "int")]
		public int IgnoredHosts { get; set; }
	}

    /// <summary>
    /// Holds one row per agent operating system, serialized as repeated AgentOsXmlData elements
    /// inside the parent's AgentOssData element.
    /// </summary>
    [Serializable]
    public sealed class AgentOssXmlData
    {
        private List<AgentOsXmlData> _agentOss;

        public AgentOssXmlData()
        {
            _agentOss = new List<AgentOsXmlData>();
        }

        [XmlElement("AgentOsXmlData", Type = typeof(AgentOsXmlData))]
        public List<AgentOsXmlData> List
        {
            get { return _agentOss; }
            set { _agentOss = value; }
        }

        /// <summary>
        /// Rows are unique by the pair of OsName and OsType, and the first call wins. After
        /// Add("Win","Server","EN",4), Add("Win","Server","EN",9) changes nothing, while
        /// Add("Win","Client","EN",9) adds a second row.
        /// </summary>
        public void Add(string osName, string osType, string agentLanguage, int agentCount)
        {
            foreach (AgentOsXmlData ag in _agentOss)
            {
                if (ag.OsName == osName && ag.OsType == osType)
                {
                    return;
                }
            }
            AgentOsXmlData ag1 = new AgentOsXmlData();
                ag1.OsName = osName;
                ag1.OsType = osType;
                ag1.AgentCount = agentCount;
                ag1.AgentLanguage = agentLanguage;

            _agentOss.Add(ag1);
        }

        /// <summary>
        /// Builds a new wrapper with a clone of each row. Since AgentOsXmlData.Clone omits the
        /// language, every cloned row has an empty AgentLanguage.
        /// </summary>
        public AgentOssXmlData Clone()
        {
            AgentOssXmlData oss = new AgentOssXmlData();

            foreach (AgentOsXmlData ag in this._agentOss)
            {
                oss.List.Add(ag.Clone());
            }
            return oss;
        }

        public void Update(AgentOssXmlData chgData)
        {
            // Cleared before copying, so chgData must be another instance; passing this same
            // object leaves the list empty.
            _agentOss.Clear();
            foreach (AgentOsXmlData ag in chgData._agentOss)
            {
                _agentOss.Add(ag.Clone());
            }
        }
    }

    /// <summary>
    /// One agent-OS row; its strings default to empty, so the serializer writes all four attributes
    /// even when unset.
    /// </summary>
    [Serializable]
    public sealed class AgentOsXmlData
    {
        [XmlAttribute("OsType", DataType = "string")]
        public string OsType
        {
            get { return _osType; }
            set { _osType = value; }
        }
        [XmlAttribute("OsName", DataType = "string")]
        public string OsName
        {
            get { return _osName; }
            set { _osName = value; }
        }
        [XmlAttribute("AgentCount", DataType = "int")]
        public int AgentCount
        {
            get { return _agentCount; }
            set { _agentCount = value; }
        }
        [XmlAttribute("AgentLanguage", DataType = "string")]
        public string AgentLanguage
        {
            get { return _agentLanguage; }
            set { _agentLanguage = value; }
        }
        #region private_data

        private string _osType = "";
        private string _osName = "";
        private int _agentCount = 0;
        private string _agentLanguage = "";
        #endregion

        #region ctor_zone
        public AgentOsXmlData() { }
        #endregion

        #region public_zone

        /// <summary>
        /// OsName goes through its setter while the other two use fields; both are plain
        /// assignments. AgentLanguage is not copied, so the clone keeps the empty default.
        /// </summary>
        public AgentOsXmlData Clone()
        {
            return new AgentOsXmlData {
                _osType = this._osType,
                OsName = this._osName,
                _agentCount = this._agentCount
            };
        }

        /// <summary>
        /// Copies type, name and count; this row's AgentLanguage keeps its current value.
        /// </summary>
        public void Update(AgentOsXmlData chgData)
        {
            _osType = chgData._osType;
            _osName = chgData._osName;
            _agentCount = chgData._agentCount;
        }
        #endregion
    }

    /// <summary>
    /// List of policies serialized as repeated Policy elements inside the wrapper element.
    /// </summary>
    [Serializable]
    public sealed class PoliciesXmlData
    {
        private List<PolicyXmlData> _list;

        public PoliciesXmlData()
        {
            _list = new List<PolicyXmlData>();
        }

        [System.Xml.Serialization.XmlElement("Policy", Type = typeof(PolicyXmlData))]
        public List<PolicyXmlData> List
        {
            get { return _list; }
            set { _list = value; }
        }

        /// <summary>
        /// Appends without checking for duplicates, so the same policy added twice is written
        /// twice.
        /// </summary>
        public void Add(PolicyXmlData policyXmlData)
		{
			_list.Add(policyXmlData);             
        }

        /// <summary>
        /// The root element is PoliciesXmlData, because the class carries no XmlRoot attribute.
        /// Both XML declaration forms are stripped, as in LicensingXmlData.ToXmlString.
        /// </summary>
        public string ToXmlString()
        {
            // Clear xml namespace tags from output..
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            using (StringWriter sw = new StringWriter()) {
                XmlSerializer xs = new XmlSerializer(typeof(PoliciesXmlData));
                xs.Serialize(sw, this, ns);
                string xmlStr = sw.ToString();
                sw.Close();
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\"?>", "");
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                return (xmlStr);
            }
        }

        /// <summary>
        /// No declaration is prepended here, unlike the other FromXmlString methods. Input is
        /// accepted with or without its own declaration, since the reader does not require one.
        /// </summary>
        public static PoliciesXmlData FromXmlString(string xmlStr)
        {
            using (StringReader sr = new StringReader(xmlStr)) {
                XmlSerializer xs = new XmlSerializer(typeof(PoliciesXmlData));
                PoliciesXmlData c = (PoliciesXmlData)xs.Deserialize(sr);
                sr.Close();
                return c;
            }
        }
    }

    /// <summary>
    /// List of per-patch rows written as repeated PatchTelemetryXmlData elements; its constructor
    /// is at the end of the class.
    /// </summary>
    [Serializable]
    public class PatchesTelemetryXmlData
    {
        private List<PatchTelemetryXmlData> _list;

        [System.Xml.Serialization.XmlElement("PatchTelemetryXmlData", Type = typeof(PatchTelemetryXmlData))]
        public List<PatchTelemetryXmlData> List
        {
            get { return _list; }
            set { _list = value; }
        }

        public void Add(PatchTelemetryXmlData patchInstallation)
        {
            // Appends without checking for an existing row with the same PatchID or PatchName.
            _list.Add(patchInstallation);
        }

        public string ToXmlString()
        {
            // Clear xml namespace tags from output..
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            using (StringWriter sw = new StringWriter())
            {
                XmlSerializer xs = new XmlSerializer(typeof(PatchesTelemetryXmlData));
                xs.Serialize(sw, this, ns);
                string xmlStr = sw.ToString();
                sw.Close();
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\"?>", "");
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                return (xmlStr);
            }
        }

        public static PatchesTelemetryXmlData FromXmlString(string patchInstallationDataXml)
        {
            // A declaration is prepended, so input must come without one, such as the result of
            // ToXmlString above. Input that already has a declaration makes Deserialize throw
            // InvalidOperationException.
            patchInstallationDataXml = "<?xml version=\"1.0\"?>" + patchInstallationDataXml;
           
            using (StringReader sr = new StringReader(patchInstallationDataXml))
            {
                XmlSerializer xs = new XmlSerializer(typeof(PatchesTelemetryXmlData));
                PatchesTelemetryXmlData c = null;
                c = (PatchesTelemetryXmlData)xs.Deserialize(sr);
                sr.Close();
                return c;
            }
        }

        /// <summary>
        /// Creating the list here lets Add work on a new instance and gives the serializer an
        /// existing list to fill.
        /// </summary>
        public PatchesTelemetryXmlData()
        {
            _list = new List<PatchTelemetryXmlData>();
        }
    }

    /// <summary>
    /// One patch row. The ints default to 0 and are always written, while PatchName starts as null
    /// and is therefore left out of the XML until set.
    /// </summary>
    [Serializable]
    public class PatchTelemetryXmlData
    {
        private int _patchID;
        private int _patchStatus;
        private string _patchName;
        private int _agentCount;

        [System.Xml.Serialization.XmlAttribute("PatchID", DataType = "int")]
        public int PatchID
        {
            get { return _patchID; }
            set { _patchID = value; }
        }

        [System.Xml.Serialization.XmlAttribute("PatchStatus", DataType = "int")]
        public int PatchStatus
        {
            get { return _patchStatus; }
            set { _patchStatus = value; }
        }

        [System.Xml.Serialization.XmlAttribute("PatchName", DataType = "string")]
        public string PatchName
        {
            get { return _patchName; }
            set { _patchName = value; }
        }

        [System.Xml.Serialization.XmlAttribute("AgentCount", DataType = "int")]
        public int AgentCount
        {
            get { return _agentCount; }
            set { _agentCount = value; }
        }

        /// <summary>
        /// Serializes just this row with a PatchTelemetryXmlData root element; this class has no
        /// matching FromXmlString.
        /// </summary>
        public string ToXmlString()
        {
            // Clear xml namespace tags from output..
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            using (StringWriter sw = new StringWriter())
            {
                XmlSerializer xs = new XmlSerializer(typeof(PatchTelemetryXmlData));
                xs.Serialize(sw, this, ns);
                string xmlStr = sw.ToString();
                sw.Close();
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\"?>", "");
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                return (xmlStr);
            }
        }
    }

    /// <summary>
    /// One CART removal row. Its defaults come from the field initializers and also remain for any
    /// attribute missing from XML that is read in.
    /// </summary>
    [Serializable]
    public class CARTXmlData
    {
        private string _productRemoved = "";
        /// <summary>
        /// DateTime.Today is read when the instance is constructed. A new row, or a deserialized
        /// one without a RemovedOn attribute, carries midnight of the local date at that moment.
        /// </summary>
        private DateTime _removedOn = DateTime.Today;
        /// <summary>
        /// Sku defaults to 401 and AgentLanguage to "EN", so rows built without setting them report
        /// those values.
        /// </summary>
        private int _sku = 401;
        private int _occurrences;
        private string _agentOS = string.Empty;
        private string _agentLanguage = "EN";

        [System.Xml.Serialization.XmlAttribute("Occurrences", DataType = "int")]
        public int Occurrences
        {
            get { return _occurrences; }
            set { _occurrences = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ProductRemoved", DataType = "string")]
        public string ProductRemoved
        {
            get { return _productRemoved; }
            set { _productRemoved = value; }
        }

        /// <summary>
        /// The dateTime data type writes the value in XML Schema dateTime form, which includes the
        /// time part even when only the date was meant.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("RemovedOn", DataType = "dateTime")]
        public DateTime RemovedOn
        {
            get { return _removedOn; }
            set { _removedOn = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Sku", DataType = "int")]
        public int Sku
        {
            get { return _sku; }
            set { _sku = value; }
        }

        [System.Xml.Serialization.XmlAttribute("AgentOS", DataType = "string")]
        public string AgentOS
        {
            get { return _agentOS; }
            set { _agentOS = value; }
        }

        [System.Xml.Serialization.XmlAttribute("AgentLanguage", DataType = "string")]
        public string AgentLanguage
        {
            get { return _agentLanguage; }
            set { _agentLanguage = value; }
        }

        /// <summary>
        /// Serializes just this row with a CARTXmlData root element and no declaration.
        /// </summary>
        public string ToXmlString()
        {
            // Clear xml namespace tags from output..
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            using (StringWriter sw = new StringWriter())
            {
                XmlSerializer xs = new XmlSerializer(typeof(CARTXmlData));
                xs.Serialize(sw, this, ns);
                string xmlStr = sw.ToString();
                sw.Close();
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\"?>", "");
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                return (xmlStr);
            }
        }
    }

    /// <summary>
    /// List of CART rows written as repeated CARTXmlData elements; the constructor creating the
    /// list is at the end of the class.
    /// </summary>
    [Serializable]
    public class CARTsXmlData
    {
        private List<CARTXmlData> _list;

        [System.Xml.Serialization.XmlElement("CARTXmlData", Type = typeof(CARTXmlData))]
        public List<CARTXmlData> List
        {
            get { return _list; }
            set { _list = value; }
        }

        /// <summary>
        /// Appends without merging rows, so repeated removals of one product stay separate unless
        /// the caller adjusts Occurrences.
        /// </summary>
        public void Add(CARTXmlData cart)
        {
            _list.Add(cart);
        }

        public string ToXmlString()
        {
            // Clear xml namespace tags from output..
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            using (StringWriter sw = new StringWriter())
            {
                XmlSerializer xs = new XmlSerializer(typeof(CARTsXmlData));
                xs.Serialize(sw, this, ns);
                string xmlStr = sw.ToString();
                sw.Close();
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\"?>", "");
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                return (xmlStr);
            }
        }

        public static CARTsXmlData FromXmlString(string CARTsDataXml)
        {
            // A declaration is prepended, so the input must not already have one; ToXmlString
            // output meets this rule.
            CARTsDataXml = "<?xml version=\"1.0\"?>" + CARTsDataXml;
            using (StringReader sr = new StringReader(CARTsDataXml))
            {
                XmlSerializer xs = new XmlSerializer(typeof(CARTsXmlData));
                CARTsXmlData c = null;
                c = (CARTsXmlData)xs.Deserialize(sr);
                sr.Close();
                return c;
            }
        }

        /// <summary>
        /// Creating the list in the constructor keeps Add and the serializer from working on a null
        /// list.
        /// </summary>
        public CARTsXmlData()
        {
            _list = new List<CARTXmlData>();
        }
    }

    /// <summary>
    /// One error row with an occurrence count and three strings defaulting to empty, so all four
    /// attributes are written even when unset.
    /// </summary>
    [Serializable]
    public class ErrorXmlData
    {
        private int _occurrences;

        [System.Xml.Serialization.XmlAttribute("Occurrences", DataType = "int")]
        public int Occurrences
        {
            get { return _occurrences; }
            set { _occurrences = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Summary", DataType = "string")]
        public string Summary
        {
            get { return _summary; }
            set { _summary = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Detail", DataType = "string")]
        public string Detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        /// <summary>
        /// The ExceptionType attribute is stored in _exception; the field name differs from the
        /// property.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ExceptionType", DataType = "string")]
        public string ExceptionType
        {
            get { return _exception; }
            set { _exception = value; }
        }

        private string _summary = "";
        private string _detail = "";
        private string _exception = "";

        /// <summary>
        /// Serializes just this row with an ErrorXmlData root element, stripping both declaration
        /// forms.
        /// </summary>
        public string ToXmlString()
        {
            // Clear xml namespace tags from output..
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            using (StringWriter sw = new StringWriter())
            {
                XmlSerializer xs = new XmlSerializer(typeof(ErrorXmlData));
                xs.Serialize(sw, this, ns);
                string xmlStr = sw.ToString();
                sw.Close();
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\"?>", "");
                xmlStr = xmlStr.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                return (xmlStr);
            }
        }
    }
}
