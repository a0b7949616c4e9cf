/*
 * Two threat counts for a scan, found and ignored, each defaulting to 0 when its element is
 * absent.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "NumbersOfScannedThreats", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class NumbersOfScannedThreatsDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public int Found { get; set; }

        /// <summary>
        /// Independent of Found; this class does not require Ignored to be at most Found.
        /// </summary>
        [DataMember]
        public int Ignored { get; set; }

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
