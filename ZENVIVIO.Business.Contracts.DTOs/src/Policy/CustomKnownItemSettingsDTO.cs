/*
 * One custom known-item entry, made of an integer type, its description and a free-form data
 * string, none of them validated here.
 */
using System;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Policy
{
    [DataContract(Name = "CustomKnownItemSettings", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class CustomKnownItemSettingsDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string TypeDescription { get; set; }

        /// <summary>
        /// Arbitrary text. Length and format are not checked, and a missing element leaves null.
        /// </summary>
        [DataMember]
        public string Data { get; set; }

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
