/*
 * One detected threat: its ID, name, level, category, quarantine reference, cleaner result code
 * and the traces tied to it.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "ScanThreat", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class ScanThreatDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Level { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string QuarantineId { get; set; }

        /// <summary>
        /// Integer code. NumCleanedThreatsDTO holds aggregate counts, but nothing here links this
        /// per-threat value to them.
        /// </summary>
        [DataMember]
        public int CleanerResult { get; set; }

        /// <summary>
        /// Same trace-list wrapper that QuarantineResultsDTO uses; null when absent.
        /// </summary>
        [DataMember]
        public ScanTracesDTO Traces { get; set; }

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
