/*
 * Outcome of one product installation: a product code, an installed flag, and an error code with
 * its message.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "InstallationResults", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class InstallationResultsDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public int ProductCode { get; set; }

        [DataMember]
        public bool Installed { get; set; }

        /// <summary>
        /// Set independently of Installed; this class does not tie a non-zero code to Installed
        /// being false.
        /// </summary>
        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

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
