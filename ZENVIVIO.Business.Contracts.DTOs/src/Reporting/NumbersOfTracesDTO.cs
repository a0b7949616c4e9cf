/*
 * Per-category trace counts plus a total. ScannerResultsDTO uses this type twice, once for traces
 * scanned and once for traces found.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "NumbersOfTraces", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class NumbersOfTracesDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public int Cookies { get; set; }

        [DataMember]
        public int Registry { get; set; }

        [DataMember]
        public int Files { get; set; }

        [DataMember]
        public int Processes { get; set; }

        [DataMember]
        public int Archives { get; set; }

        [DataMember]
        public int RootKits { get; set; }

        /// <summary>
        /// Set by the sender, not summed. Six category counts of 1 each do not force Total to 6.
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
