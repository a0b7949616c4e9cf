/*
 * Test returns this as the SiteConfig data contract, holding a site name and version string.
 * ExtensionData keeps unrecognised members across a round trip between contract versions.
 */
using System;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs
{
    [DataContract(Name = "SiteConfig", Namespace = Constants.NamespaceHyperVAgentMethodsV1)]
    public class SiteConfigDTO : IExtensibleDataObject
    {

        private ExtensionDataObject theData;

        [DataMember]
        public string SiteName { get; set; }

        [DataMember]
        public string Version { get; set; }

        public virtual ExtensionDataObject ExtensionData
        {
            get { return theData; }
            set { theData = value; }
        }
    }
}
