/*
 * Base data contract for a work item, made of an agent identifier, a string payload, a description
 * and an integer type code. KnownType lets the serializer accept UpdatePolicyDeferredWorkDTO
 * wherever this base type is declared, and incoming members this contract does not declare are
 * kept in ExtensionData.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.DeferredWork
{
	[DataContract(Name = "DeferredWork", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
	[KnownType(typeof(ZENVIVIO.Business.Contracts.DTOs.HyperV.UpdatePolicyDeferredWorkDTO))]
	public class DeferredWorkDTO : IExtensibleDataObject
	{
		private ExtensionDataObject theData;

		[DataMember]
		public string AgentGUID { get; set; }

		[DataMember]
		public string Data { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public int TypeID { get; set; }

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
