/*
 * Wrapper that holds the list of scan schedules, so the policy carries them as one nested element.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Policy
{
    [DataContract(Name = "ScanScheduleSettings", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class ScanScheduleSettingsDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        /// <summary>
        /// Null, not empty, when the element is missing; duplicate entries are allowed.
        /// </summary>
        [DataMember]
        public List<ScanScheduleDTO> List { get; set; }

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
