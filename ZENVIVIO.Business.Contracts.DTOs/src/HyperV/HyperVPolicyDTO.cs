/*
 * Host policy contract that bundles an identifier, a name, an interval, a server string and a
 * snapshot flag with three nested groups: scan schedules, active-protection settings and allowed
 * threats. GUID is the only required member. Nested members and the list are null when their
 * elements are missing, so consumers must check them before use.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.HyperV
{
    [DataContract(Name = "HyperVHostPolicy", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class HyperVPolicyDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember(IsRequired = true)]
        public string GUID { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Plain integer. No range or unit is checked here, and a missing element leaves 0.
        /// </summary>
        [DataMember]
        public int HelloInterval { get; set; }

        [DataMember]
        public string PolicyServer { get; set; }

		[DataMember]
		public bool RemoveHyperVSnapshotAfterScan { get; set; }

        [DataMember]
        public Policy.ScanScheduleSettingsDTO ScanSchedules { get; set; }

        [DataMember]
        public Policy.ActiveProtectionSettingsDTO ActiveProtectionSettings { get; set; }

        [DataMember]
        public List<Policy.AllowedThreatDTO> AllowedThreats { get; set; }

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
