/*
 * One file-extension entry for on-access scanning: the extension string and a flag that switches
 * it on.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Policy
{
    [DataContract(Name = "OnAccessExtensionsItem", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class OnAccessExtensionsItemDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        /// <summary>
        /// A missing element leaves false, the bool default.
        /// </summary>
        [DataMember]
        public bool Enabled { get; set; }

        /// <summary>
        /// No leading-dot or letter-case rule is applied here.
        /// </summary>
        [DataMember]
        public string Extension { get; set; }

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
