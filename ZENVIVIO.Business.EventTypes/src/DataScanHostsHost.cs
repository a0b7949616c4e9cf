namespace ZENVIVIO.Business.EventTypes {

    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DataScanHostsHost : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string scanIDField;
        
        private string hostnameField;
        
        private string ipField;
        
        private string ttlField;
        
        private string real_ttlField;
        
        private string usageField;
        
        private string domainField;
        
        private string languageField;
        
        private string iswindowsField;
        
        private string respondedToPingField;
        
        private string timestampField;
        
        private string osField;
        
        private string servpackField;
        
        private string startTimeField;
        
        private DataScanHostsHostTable[] tablesField;
        
        private DataScanHostsHostName[] namesField;
        
        private DataScanHostsHostDomains domainsField;
        
        private DataScanHostsHostShare[] sharesField;
        
        private DataScanHostsHostGroup[] groupsField;
        
        private DataScanHostsHostUser[] usersField;
        
        private DataScanHostsHostSessions sessionsField;
        
        private DataScanHostsHostServices servicesField;
        
        private DataScanHostsHostTransports transportsField;
        
        private DataScanHostsHostUsb usbField;
        
        private DataScanHostsHostProcess[] processesField;
        
        private DataScanHostsHostDrive[] drivesField;
        
        private DataScanHostsHostTod todField;
        
        private DataScanHostsHostPolicy policyField;
        
        private DataScanHostsHostReg[] registryField;
        
        private DataScanHostsHostProduct[] hotfixesField;
        
        private DataScanHostsHostSec_audit_events sec_audit_eventsField;
        
        private DataScanHostsHostPort[] portsField;
        
        private DataScanHostsHostPort1[] udp_portsField;

        private DataScanHostsHostAlerts alertsField;

        private DataScanHostsHostUser1[] users_logged_onField;
        
        private DataScanHostsHostApp[] apps_installedField;
        
        private DataScanHostsHostProcessor[] processorsField;
        
        private string pdcField;
        
        private string bdcField;
        
        private string maskField;
        
        private string regField;
        
        private string informationField;
        
        private string wwwField;
        
        private string wwwkindField;
        
        private string smbhostnameField;
        
        private string usernameField;
        
        private string sNMPField;
        
        private string sMBField;
        
        private string nMBField;
        
        private string mac_vendorField;
        
        private string macField;
        
        private string kernelField;
        
        private string vulnerabilityLevelField;
        
        private string virtualizationTechnologyField;
        
        private string organizationalUnitField;
        
        private string isVirtualMachineField;
        
        private string oSSerialNumberField;
        
        private string scanDurationField;
        
        private string wMIField;
        
        private string scanEndedField;
        
        private string endTimeField;
        
        private string dnsNameField;
        
        private string lanManField;
        
        private DataScanHostsHostErrors errorsField;
        
        private DataScanHostsHostHardwareDevice[] hardwareDevicesField;
        
        private DataScanHostsHostMotherboard motherboardField;
        
        private DataScanHostsHostStorageDevice[] storageDevicesField;
        
        private DataScanHostsHostDisplayAdapters displayAdaptersField;
        
        private DataScanHostsHostMemory memoryField;
        
        private DataScanHostsHostComputer computerField;
        
        private DataScanHostsHostCategoryOfResults[] categoriesOfResultsField;
        
        private DataScanHostsHostComputerGroup[] computerGroupsField;
        
        private string visibleField;

        public string ScanID {
            get {
                return this.scanIDField;
            }
            set {
                this.scanIDField = value;
                this.RaisePropertyChanged("ScanID");
            }
        }
        
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
                this.RaisePropertyChanged("hostname");
            }
        }
        
        public string ip {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
                this.RaisePropertyChanged("ip");
            }
        }
        
        public string ttl {
            get {
                return this.ttlField;
            }
            set {
                this.ttlField = value;
                this.RaisePropertyChanged("ttl");
            }
        }
        
        public string real_ttl {
            get {
                return this.real_ttlField;
            }
            set {
                this.real_ttlField = value;
                this.RaisePropertyChanged("real_ttl");
            }
        }
        
        public string usage {
            get {
                return this.usageField;
            }
            set {
                this.usageField = value;
                this.RaisePropertyChanged("usage");
            }
        }
        
        public string domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
                this.RaisePropertyChanged("domain");
            }
        }
        
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
                this.RaisePropertyChanged("language");
            }
        }
        
        public string iswindows {
            get {
                return this.iswindowsField;
            }
            set {
                this.iswindowsField = value;
                this.RaisePropertyChanged("iswindows");
            }
        }
        
        public string respondedToPing {
            get {
                return this.respondedToPingField;
            }
            set {
                this.respondedToPingField = value;
                this.RaisePropertyChanged("respondedToPing");
            }
        }
        
        public string timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
                this.RaisePropertyChanged("timestamp");
            }
        }
        
        public string os {
            get {
                return this.osField;
            }
            set {
                this.osField = value;
                this.RaisePropertyChanged("os");
            }
        }
        
        public string servpack {
            get {
                return this.servpackField;
            }
            set {
                this.servpackField = value;
                this.RaisePropertyChanged("servpack");
            }
        }
        
        public string StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
                this.RaisePropertyChanged("StartTime");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Table", IsNullable=false)]
        public DataScanHostsHostTable[] Tables {
            get {
                return this.tablesField;
            }
            set {
                this.tablesField = value;
                this.RaisePropertyChanged("Tables");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("name", IsNullable=false)]
        public DataScanHostsHostName[] names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
                this.RaisePropertyChanged("names");
            }
        }
        
        public DataScanHostsHostDomains domains {
            get {
                return this.domainsField;
            }
            set {
                this.domainsField = value;
                this.RaisePropertyChanged("domains");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("share", IsNullable=false)]
        public DataScanHostsHostShare[] shares {
            get {
                return this.sharesField;
            }
            set {
                this.sharesField = value;
                this.RaisePropertyChanged("shares");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("group", IsNullable=false)]
        public DataScanHostsHostGroup[] groups {
            get {
                return this.groupsField;
            }
            set {
                this.groupsField = value;
                this.RaisePropertyChanged("groups");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("user", IsNullable=false)]
        public DataScanHostsHostUser[] users {
            get {
                return this.usersField;
            }
            set {
                this.usersField = value;
                this.RaisePropertyChanged("users");
            }
        }
        
        public DataScanHostsHostSessions sessions {
            get {
                return this.sessionsField;
            }
            set {
                this.sessionsField = value;
                this.RaisePropertyChanged("sessions");
            }
        }
        
        public DataScanHostsHostServices services {
            get {
                return this.servicesField;
            }
            set {
                this.servicesField = value;
                this.RaisePropertyChanged("services");
            }
        }
        
        public DataScanHostsHostTransports transports {
            get {
                return this.transportsField;
            }
            set {
                this.transportsField = value;
                this.RaisePropertyChanged("transports");
            }
        }
        
        public DataScanHostsHostUsb usb {
            get {
                return this.usbField;
            }
            set {
                this.usbField = value;
                this.RaisePropertyChanged("usb");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("process", IsNullable=false)]
        public DataScanHostsHostProcess[] processes {
            get {
                return this.processesField;
            }
            set {
                this.processesField = value;
                this.RaisePropertyChanged("processes");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("drive", IsNullable=false)]
        public DataScanHostsHostDrive[] drives {
            get {
                return this.drivesField;
            }
            set {
                this.drivesField = value;
                this.RaisePropertyChanged("drives");
            }
        }
        
        public DataScanHostsHostTod tod {
            get {
                return this.todField;
            }
            set {
                this.todField = value;
                this.RaisePropertyChanged("tod");
            }
        }
        
        public DataScanHostsHostPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
                this.RaisePropertyChanged("policy");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("reg", IsNullable=false)]
        public DataScanHostsHostReg[] registry {
            get {
                return this.registryField;
            }
            set {
                this.registryField = value;
                this.RaisePropertyChanged("registry");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("product", IsNullable=false)]
        public DataScanHostsHostProduct[] hotfixes {
            get {
                return this.hotfixesField;
            }
            set {
                this.hotfixesField = value;
                this.RaisePropertyChanged("hotfixes");
            }
        }
        
        public DataScanHostsHostSec_audit_events sec_audit_events {
            get {
                return this.sec_audit_eventsField;
            }
            set {
                this.sec_audit_eventsField = value;
                this.RaisePropertyChanged("sec_audit_events");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("port", IsNullable=false)]
        public DataScanHostsHostPort[] ports {
            get {
                return this.portsField;
            }
            set {
                this.portsField = value;
                this.RaisePropertyChanged("ports");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("port", IsNullable=false)]
        public DataScanHostsHostPort1[] udp_ports {
            get {
                return this.udp_portsField;
            }
            set {
                this.udp_portsField = value;
                this.RaisePropertyChanged("udp_ports");
            }
        }
        
        public DataScanHostsHostAlerts alerts {
            get {
                return this.alertsField;
            }
            set {
                this.alertsField = value;
                this.RaisePropertyChanged("alerts");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("user", IsNullable=false)]
        public DataScanHostsHostUser1[] users_logged_on {
            get {
                return this.users_logged_onField;
            }
            set {
                this.users_logged_onField = value;
                this.RaisePropertyChanged("users_logged_on");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("app", IsNullable=false)]
        public DataScanHostsHostApp[] apps_installed {
            get {
                return this.apps_installedField;
            }
            set {
                this.apps_installedField = value;
                this.RaisePropertyChanged("apps_installed");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("processor", IsNullable=false)]
        public DataScanHostsHostProcessor[] processors {
            get {
                return this.processorsField;
            }
            set {
                this.processorsField = value;
                this.RaisePropertyChanged("processors");
            }
        }
        
        public string pdc {
            get {
                return this.pdcField;
            }
            set {
                this.pdcField = value;
                this.RaisePropertyChanged("pdc");
            }
        }
        
        public string bdc {
            get {
                return this.bdcField;
            }
            set {
                this.bdcField = value;
                this.RaisePropertyChanged("bdc");
            }
        }
        
        public string mask {
            get {
                return this.maskField;
            }
            set {
                this.maskField = value;
                this.RaisePropertyChanged("mask");
            }
        }
        
        public string reg {
            get {
                return this.regField;
            }
            set {
                this.regField = value;
                this.RaisePropertyChanged("reg");
            }
        }
        
        public string information {
            get {
                return this.informationField;
            }
            set {
                this.informationField = value;
                this.RaisePropertyChanged("information");
            }
        }
        
        public string www {
            get {
                return this.wwwField;
            }
            set {
                this.wwwField = value;
                this.RaisePropertyChanged("www");
            }
        }
        
        public string wwwkind {
            get {
                return this.wwwkindField;
            }
            set {
                this.wwwkindField = value;
                this.RaisePropertyChanged("wwwkind");
            }
        }
        
        public string smbhostname {
            get {
                return this.smbhostnameField;
            }
            set {
                this.smbhostnameField = value;
                this.RaisePropertyChanged("smbhostname");
            }
        }
        
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
                this.RaisePropertyChanged("username");
            }
        }
        
        public string SNMP {
            get {
                return this.sNMPField;
            }
            set {
                this.sNMPField = value;
                this.RaisePropertyChanged("SNMP");
            }
        }
        
        public string SMB {
            get {
                return this.sMBField;
            }
            set {
                this.sMBField = value;
                this.RaisePropertyChanged("SMB");
            }
        }
        
        public string NMB {
            get {
                return this.nMBField;
            }
            set {
                this.nMBField = value;
                this.RaisePropertyChanged("NMB");
            }
        }
        
        public string mac_vendor {
            get {
                return this.mac_vendorField;
            }
            set {
                this.mac_vendorField = value;
                this.RaisePropertyChanged("mac_vendor");
            }
        }
        
        public string mac {
            get {
                return this.macField;
            }
            set {
                this.macField = value;
                this.RaisePropertyChanged("mac");
            }
        }
        
        public string kernel {
            get {
                return this.kernelField;
            }
            set {
                this.kernelField = value;
                this.RaisePropertyChanged("kernel");
            }
        }
        
        public string VulnerabilityLevel {
            get {
                return this.vulnerabilityLevelField;
            }
            set {
                this.vulnerabilityLevelField = value;
                this.RaisePropertyChanged("VulnerabilityLevel");
            }
        }
        
        public string VirtualizationTechnology {
            get {
                return this.virtualizationTechnologyField;
            }
            set {
                this.virtualizationTechnologyField = value;
                this.RaisePropertyChanged("VirtualizationTechnology");
            }
        }
        
        public string OrganizationalUnit {
            get {
                return this.organizationalUnitField;
            }
            set {
                this.organizationalUnitField = value;
                this.RaisePropertyChanged("OrganizationalUnit");
            }
        }
        
        public string IsVirtualMachine {
            get {
                return this.isVirtualMachineField;
            }
            set {
                this.isVirtualMachineField = value;
                this.RaisePropertyChanged("IsVirtualMachine");
            }
        }
        
        public string OSSerialNumber {
            get {
                return this.oSSerialNumberField;
            }
            set {
                this.oSSerialNumberField = value;
                this.RaisePropertyChanged("OSSerialNumber");
            }
        }
        
        public string ScanDuration {
            get {
                return this.scanDurationField;
            }
            set {
                this.scanDurationField = value;
                this.RaisePropertyChanged("ScanDuration");
            }
        }
        
        public string WMI {
            get {
                return this.wMIField;
            }
            set {
                this.wMIField = value;
                this.RaisePropertyChanged("WMI");
            }
        }
        
        public string ScanEnded {
            get {
                return this.scanEndedField;
            }
            set {
                this.scanEndedField = value;
                this.RaisePropertyChanged("ScanEnded");
            }
        }
        
        public string EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
                this.RaisePropertyChanged("EndTime");
            }
        }
        
        public string DnsName {
            get {
                return this.dnsNameField;
            }
            set {
                this.dnsNameField = value;
                this.RaisePropertyChanged("DnsName");
            }
        }
        
        public string LanMan {
            get {
                return this.lanManField;
            }
            set {
                this.lanManField = value;
                this.RaisePropertyChanged("LanMan");
            }
        }
        
        public DataScanHostsHostErrors Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
                this.RaisePropertyChanged("Errors");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HardwareDevice", IsNullable=false)]
        public DataScanHostsHostHardwareDevice[] HardwareDevices {
            get {
                return this.hardwareDevicesField;
            }
            set {
                this.hardwareDevicesField = value;
                this.RaisePropertyChanged("HardwareDevices");
            }
        }
        
        public DataScanHostsHostMotherboard Motherboard {
            get {
                return this.motherboardField;
            }
            set {
                this.motherboardField = value;
                this.RaisePropertyChanged("Motherboard");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("StorageDevice", IsNullable=false)]
        public DataScanHostsHostStorageDevice[] StorageDevices {
            get {
                return this.storageDevicesField;
            }
            set {
                this.storageDevicesField = value;
                this.RaisePropertyChanged("StorageDevices");
            }
        }
        
        public DataScanHostsHostDisplayAdapters DisplayAdapters {
            get {
                return this.displayAdaptersField;
            }
            set {
                this.displayAdaptersField = value;
                this.RaisePropertyChanged("DisplayAdapters");
            }
        }
        
        public DataScanHostsHostMemory Memory {
            get {
                return this.memoryField;
            }
            set {
                this.memoryField = value;
                this.RaisePropertyChanged("Memory");
            }
        }
        
        public DataScanHostsHostComputer Computer {
            get {
                return this.computerField;
            }
            set {
                this.computerField = value;
                this.RaisePropertyChanged("Computer");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("CategoryOfResults", IsNullable=false)]
        public DataScanHostsHostCategoryOfResults[] CategoriesOfResults {
            get {
                return this.categoriesOfResultsField;
            }
            set {
                this.categoriesOfResultsField = value;
                this.RaisePropertyChanged("CategoriesOfResults");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ComputerGroup", IsNullable=false)]
        public DataScanHostsHostComputerGroup[] ComputerGroups {
            get {
                return this.computerGroupsField;
            }
            set {
                this.computerGroupsField = value;
                this.RaisePropertyChanged("ComputerGroups");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string visible {
            get {
                return this.visibleField;
            }
            set {
                this.visibleField = value;
                this.RaisePropertyChanged("visible");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DataScanHostsHostTable : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DataScanHostsHostTableRecord[] recordField;
        
        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute("Record")]
        public DataScanHostsHostTableRecord[] Record {
            get {
                return this.recordField;
            }
            set {
                this.recordField = value;
                this.RaisePropertyChanged("Record");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DataScanHostsHostTableRecord : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DataScanHostsHostTableRecordField[] fieldField;
        
        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute("Field")]
        public DataScanHostsHostTableRecordField[] Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
                this.RaisePropertyChanged("Field");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DataScanHostsHostTableRecordField : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string primaryKeyField;
        
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PrimaryKey {
            get {
                return this.primaryKeyField;
            }
            set {
                this.primaryKeyField = value;
                this.RaisePropertyChanged("PrimaryKey");
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DataScanHostsHostName : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string servField;
        
        private string typeField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string serv {
            get {
                return this.servField;
            }
            set {
                this.servField = value;
                this.RaisePropertyChanged("serv");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DataScanHostsHostDomains : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DataScanHostsHostDomainsDomain domainField;

        public DataScanHostsHostDomainsDomain domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
                this.RaisePropertyChanged("domain");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
