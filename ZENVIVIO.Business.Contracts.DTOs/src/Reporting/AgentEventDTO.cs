/*
 * Report of one agent event. It carries a required timestamp and a required event type, plus
 * optional text, quarantine and threat fields and up to three nested result blocks for scans,
 * quarantines and installations. Unset optional blocks are null after deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "AgentEvent", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class AgentEventDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember(IsRequired = true)]
        public DateTime ScanDate { get; set; }

        [DataMember(IsRequired = true)]
        public int EventType { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string QuarantineId { get; set; }

        /// <summary>
        /// Despite the name this is a bool, so it holds only true or false, not a numeric code.
        /// </summary>
        [DataMember]
        public bool ResultCode { get; set; }

        [DataMember]
        public int ThreatId { get; set; }

        [DataMember]
        public ScanResultsDTO ScanResults { get; set; }

        [DataMember]
        public QuarantineResultsDTO QuarantineResults { get; set; }

        /// <summary>
        /// These two results travel as plain strings, unlike the structured ScanResults and
        /// QuarantineResults blocks.
        /// </summary>
        [DataMember]
        public string APEventResults { get; set; }

        [DataMember]
        public string APQuarantineEventResults { get; set; }

        [DataMember]
        public InstallationResultsDTO InstallationResults { get; set; }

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
