/*
 * Carries one virtual machine's identity and state as the WCF data contract VMInformation, which
 * GetPolicy and PostEvent take as an argument. Through IExtensibleDataObject, members the
 * serializer does not recognise are kept in ExtensionData and written back on re-serialization, so
 * differing contract versions can exchange it.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.HyperV
{
    [DataContract(Name="VMInformation", Namespace = Constants.NamespaceHyperVAgentMethodsV1)]
    public class VMInformationDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public string GUID { get; set; }
        /// <summary>
        /// This property has no DataMember attribute, so the DataContractSerializer neither sends
        /// nor reads it, and it stays unset on a received instance.
        /// </summary>
        public string ZENVIVIO_GUID { get; set; } 
        [DataMember]
        public string Domain { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string MACAddresses { get; set; }
        [DataMember]
        public string IPAddress { get; set; }
        [DataMember]
        public int Status { get; set; }
        [DataMember]
        public int EnabledState { get; set; }
        [DataMember]
        public string OSName { get; set; }
        [DataMember]
        public string AVAgentThreatDefVersion { get; set; }
        [DataMember]
        public string AVAgentVersion { get; set; }
        [DataMember]
        public bool NeedsReboot { get; set; }
        [DataMember]
        public string LoggedInUser { get; set; }

        public virtual ExtensionDataObject ExtensionData
        {
            get { return theData; }
            set { theData = value; }
        }
    }
}
