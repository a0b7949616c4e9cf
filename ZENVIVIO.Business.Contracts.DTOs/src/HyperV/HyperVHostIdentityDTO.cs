/*
 * Identity and software-status record for a host, sent as a flat set of strings. Only GUID is
 * required on the wire. Every other member defaults to null when its element is absent, and
 * ZENVIVIO_GUID is never serialized.
 */
using System;
using System.Runtime.Serialization;



namespace ZENVIVIO.Business.Contracts.DTOs.HyperV
{
    [DataContract(Name = "HyperVHostIdentity", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class HyperVHostIdentityDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember(IsRequired = true)]
		public string GUID { get; set; }

		/// <summary>
		/// Lacks DataMember, so it exists only in memory. It is neither written nor read, and after
		/// deserialization it stays null.
		/// </summary>
		public string ZENVIVIO_GUID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Domain { get; set; }

        /// <summary>
        /// Held as one string; this class sets no format for listing several addresses.
        /// </summary>
        [DataMember]
        public string MACAddresses { get; set; }

        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string OSName { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string AVEngineName { get; set; }

        [DataMember]
        public string AVEngineVersion { get; set; }

        [DataMember]
        public string AVEngineThreatDefVersion { get; set; }

        public virtual ExtensionDataObject ExtensionData
        {
            get
            {
                return this.theData;
            }
            set
            {
                this.theData = value;
            }
        }
    }
}
