using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DataScan : object, System.ComponentModel.INotifyPropertyChanged {
    
        private string iPsToScanField;
    
        private DataScanHosts hostsField;
    
        private DataScanCache[] cachesField;
    
        private string uIScanField;
    
        private string sessionField;
    
        private string profileField;
    
        private string createdOnField;
    
        private string readOnlyField;
    
        private string scansEndedField;
    
        private string profilesenabledField;
    
        private string scanDurationField;
    
        private string scheduledScanField;
    
        private string iidField;
    
        private string scannedItemsCountField;
    
        private string autoremediationEnabled_MissingPatchesField;
    
        private string autoremediationEnabled_MissingServicePacksField;
    
        private string autoremediationEnabled_UninstallApplicationsField;
    
        private string agentScanField;
    
        private string uidField;

        /// <remarks/>
        public string IPsToScan {
            get {
                return this.iPsToScanField;
            }
            set {
                this.iPsToScanField = value;
                this.RaisePropertyChanged("IPsToScan");
            }
        }
    
        /// <remarks/>
        public DataScanHosts hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
                this.RaisePropertyChanged("hosts");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Cache", IsNullable=false)]
        public DataScanCache[] Caches {
            get {
                return this.cachesField;
            }
            set {
                this.cachesField = value;
                this.RaisePropertyChanged("Caches");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UIScan {
            get {
                return this.uIScanField;
            }
            set {
                this.uIScanField = value;
                this.RaisePropertyChanged("UIScan");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Session {
            get {
                return this.sessionField;
            }
            set {
                this.sessionField = value;
                this.RaisePropertyChanged("Session");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
                this.RaisePropertyChanged("Profile");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
                this.RaisePropertyChanged("CreatedOn");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReadOnly {
            get {
                return this.readOnlyField;
            }
            set {
                this.readOnlyField = value;
                this.RaisePropertyChanged("ReadOnly");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScansEnded {
            get {
                return this.scansEndedField;
            }
            set {
                this.scansEndedField = value;
                this.RaisePropertyChanged("ScansEnded");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string profilesenabled {
            get {
                return this.profilesenabledField;
            }
            set {
                this.profilesenabledField = value;
                this.RaisePropertyChanged("profilesenabled");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScanDuration {
            get {
                return this.scanDurationField;
            }
            set {
                this.scanDurationField = value;
                this.RaisePropertyChanged("ScanDuration");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScheduledScan {
            get {
                return this.scheduledScanField;
            }
            set {
                this.scheduledScanField = value;
                this.RaisePropertyChanged("ScheduledScan");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Iid {
            get {
                return this.iidField;
            }
            set {
                this.iidField = value;
                this.RaisePropertyChanged("Iid");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ScannedItemsCount {
            get {
                return this.scannedItemsCountField;
            }
            set {
                this.scannedItemsCountField = value;
                this.RaisePropertyChanged("ScannedItemsCount");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AutoremediationEnabled_MissingPatches {
            get {
                return this.autoremediationEnabled_MissingPatchesField;
            }
            set {
                this.autoremediationEnabled_MissingPatchesField = value;
                this.RaisePropertyChanged("AutoremediationEnabled_MissingPatches");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AutoremediationEnabled_MissingServicePacks {
            get {
                return this.autoremediationEnabled_MissingServicePacksField;
            }
            set {
                this.autoremediationEnabled_MissingServicePacksField = value;
                this.RaisePropertyChanged("AutoremediationEnabled_MissingServicePacks");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AutoremediationEnabled_UninstallApplications {
            get {
                return this.autoremediationEnabled_UninstallApplicationsField;
            }
            set {
                this.autoremediationEnabled_UninstallApplicationsField = value;
                this.RaisePropertyChanged("AutoremediationEnabled_UninstallApplications");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AgentScan {
            get {
                return this.agentScanField;
            }
            set {
                this.agentScanField = value;
                this.RaisePropertyChanged("AgentScan");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Uid {
            get {
                return this.uidField;
            }
            set {
                this.uidField = value;
                this.RaisePropertyChanged("Uid");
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
