/*
 * Result block of a quarantine event. It holds only a nested trace list, in the same ScanTracesDTO
 * shape that each threat uses.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "QuarantineResults", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class QuarantineResultsDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        /// <summary>
        /// Null when the element is absent.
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
