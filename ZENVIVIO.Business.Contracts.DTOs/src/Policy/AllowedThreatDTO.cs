/*
 * Names one allowed threat by its integer ID; HyperVPolicyDTO holds a list of these.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Policy
{
    [DataContract(Name = "AllowedThreat", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class AllowedThreatDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        /// <summary>
        /// Not marked required, so a missing element deserializes as 0 rather than failing.
        /// </summary>
        [DataMember]
        public int ThreatId { get; set; }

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
