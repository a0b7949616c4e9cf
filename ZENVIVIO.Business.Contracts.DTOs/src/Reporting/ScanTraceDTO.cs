/*
 * One trace of a threat. It has an integer type, a display value, and string fields named Path,
 * Hive, Key, ValueName, ValueData and MD5. All fields apart from Type are optional strings, so the
 * sender decides which ones a given trace fills.
 */
using System;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "ScanTrace", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class ScanTraceDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string DispValue { get; set; }

        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public string Hive { get; set; }

        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string ValueName { get; set; }

        [DataMember]
        public string ValueData { get; set; }

        /// <summary>
        /// Kept as a string; no length or hex format is checked.
        /// </summary>
        [DataMember]
        public string MD5 { get; set; }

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
