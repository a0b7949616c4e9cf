/*
 * Groups the active-protection part of a policy, with eight boolean switches and four lists of
 * monitors, custom known items and file extensions. The class only holds values and does not
 * relate the flags to one another.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Policy
{
    [DataContract(Name = "ActiveProtectionSettings", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class ActiveProtectionSettingsDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public bool AllowUsersToDeactivate { get; set; }

        [DataMember]
        public bool AllowUsersToConfigure { get; set; }

        [DataMember]
        public bool NotifyUserOnBlockOrQuarantineOfKnownRisk { get; set; }

        [DataMember]
        public bool AVCEnabled { get; set; }

        [DataMember]
        public bool PromptForActionOnSuspiciousFile { get; set; }

        [DataMember]
        public bool OnAccessScanning { get; set; }

        [DataMember]
        public bool OnAccessMonitorAllFiles { get; set; }

        [DataMember]
        public List<APMonitorSettingsDTO> Monitors { get; set; }

        /// <summary>
        /// CustomKnownGood and CustomKnownBad share one item type, so only the member name tells
        /// the two lists apart on the wire.
        /// </summary>
        [DataMember]
        public List<CustomKnownItemSettingsDTO> CustomKnownGood { get; set; }

        [DataMember]
        public List<CustomKnownItemSettingsDTO> CustomKnownBad { get; set; }

        /// <summary>
        /// The two extension lists share one item type. Each list is null, not empty, when its
        /// element is missing.
        /// </summary>
        [DataMember]
        public List<OnAccessExtensionsItemDTO> ZenvivioKnownExtensions { get; set; }

        [DataMember]
        public List<OnAccessExtensionsItemDTO> AdminKnownExtensions { get; set; }

        public virtual ExtensionDataObject ExtensionData
        {
            get { return this.theData; }
            set { this.theData = value; }
        }
    }
}
