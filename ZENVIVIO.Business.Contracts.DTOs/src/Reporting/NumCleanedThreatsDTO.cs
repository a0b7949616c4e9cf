/*
 * Counts threats by how they were handled and adds a total. All five are plain integers that
 * default to 0 when missing.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "NumCleanedThreats", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class NumCleanedThreatsDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public int Deleted { get; set; }

        [DataMember]
        public int Quarantined { get; set; }

        [DataMember]
        public int ReportOnly { get; set; }

        [DataMember]
        public int Ignored { get; set; }

        /// <summary>
        /// Stored, not computed. With Deleted 2, Quarantined 1, ReportOnly 0 and Ignored 1, Total
        /// keeps whatever the sender set, which need not be 4.
        /// </summary>
        [DataMember]
        public int Total { get; set; }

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
