/*
 * Describes the package named by PackageIndex for GetPackageInfo. It gives the number of chunks
 * the package is split into and an MD5 hash, next to the chunks that GetPackageNext returns one
 * call at a time.
 */
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Updates
{
    [DataContract(Name = "PackageInfo", Namespace = Constants.NamespaceV1)]
    public class PackageInfoDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;
        [DataMember]
        public string PackageIndex { get; set; }
        [DataMember]
        public int NumberOfChunks { get; set; }
        [DataMember]
        public string MD5Hash { get; set; }


        public virtual ExtensionDataObject ExtensionData
        {
            get { return theData; }
            set { theData = value; }
        }
    }
}
