/*
 * Message body joining one host identity to a list of per-machine records; both are plain nested
 * contracts with no logic.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.HyperV
{
    [DataContract(Name = "HelloCall", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class HelloCallDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        /// <summary>
        /// Marked required, so a payload without this element fails deserialization with a
        /// SerializationException.
        /// </summary>
        [DataMember(IsRequired = true)]
        public HyperVHostIdentityDTO HostIdentity { get; set; }

        /// <summary>
        /// Optional, so it is null when the element is absent.
        /// </summary>
        [DataMember]
        public List<VMInformationDTO> VMInfo { get; set; }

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
