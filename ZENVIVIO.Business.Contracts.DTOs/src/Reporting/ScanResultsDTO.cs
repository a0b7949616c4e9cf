/*
 * Top of a scan report, made of a summary block and a threats block. Each is optional and null
 * when absent.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "ScanResults", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
	public class ScanResultsDTO : IExtensibleDataObject
	{
		private ExtensionDataObject theData;

		[DataMember]
		public ScanSummaryDTO Summary { get; set; }

		/// <summary>
		/// Wraps the per-threat list one level down.
		/// </summary>
		[DataMember]
		public ScanThreatsDTO Threats { get; set; }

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
