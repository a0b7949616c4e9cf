/*
 * Setting for one monitor in a protection policy, holding an integer type and an integer action,
 * each next to a free-text description.
 */
using System;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Policy
{
    [DataContract(Name = "APMonitorSettings", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class APMonitorSettingsDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        /// <summary>
        /// Each code and its description are set independently; nothing in this class keeps them
        /// consistent.
        /// </summary>
        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string TypeDescription { get; set; }

        [DataMember]
        public int ActionType { get; set; }

        [DataMember]
        public string ActionTypeDescription { get; set; }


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
