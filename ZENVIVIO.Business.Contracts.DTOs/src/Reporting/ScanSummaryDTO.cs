/*
 * Summary of one scan, made of the definition version plus nested scanner and cleaner results. Its
 * wire name is SummaryResults rather than the class name. Renaming the class therefore leaves the
 * wire format alone, but changing Name alters it.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "SummaryResults", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class ScanSummaryDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public int ThreatDefinitionVersion { get; set; }

        [DataMember]
        public ScannerResultsDTO ScannerResults { get; set; }

        [DataMember]
        public CleanerResultsDTO CleanerResults { get; set; }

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
