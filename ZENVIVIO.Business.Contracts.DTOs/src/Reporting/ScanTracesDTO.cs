/*
 * Wrapper around a list of traces, shared by ScanThreatDTO and QuarantineResultsDTO.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "ScanTraces", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class ScanTracesDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        /// <summary>
        /// Null when the element is absent, so readers iterating it must check first. Items keep
        /// their received order.
        /// </summary>
        [DataMember]
        public List<ScanTraceDTO> List { get; set; }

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
