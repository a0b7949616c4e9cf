/*
 * Holds the cleaner counts for a scan summary as one nested NumCleanedThreatsDTO. The wrapper adds
 * no fields of its own beyond extension data.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "CleanerResults", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class CleanerResultsDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        /// <summary>
        /// Null when the element is missing.
        /// </summary>
        [DataMember]
        public NumCleanedThreatsDTO Numbers { get; set; }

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
