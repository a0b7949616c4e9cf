using System;
using System.Xml.Serialization;

namespace ZENVIVIO.Business.EventTypes
{
    /// <summary>
    /// The new status (a PatchStatusEnum value) of the patch with the given file digest on the
    /// agent.
    /// </summary>
    [Serializable]
    public sealed class PatchStatusEventXmlData
    {
        private string _fileDigest = string.Empty;

        [XmlAttribute("FileDigest", DataType = "string")]
        public string FileDigest
        {
            get => _fileDigest;
            set => _fileDigest = value;
        }

        [XmlAttribute("PatchStatus", DataType = "int")]
        public int PatchStatus { get; set; }
    }
}
