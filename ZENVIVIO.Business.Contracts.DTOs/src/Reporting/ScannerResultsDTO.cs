/*
 * Declares two contracts: a start/end time pair and the scanner results that embed it.
 * ScannerResultsDTO groups threat counts, two trace-count blocks and that time pair. All four are
 * optional and null when absent, so readers walking from ScanSummaryDTO down must check each
 * level.
 */
using System;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Reporting
{
    [DataContract(Name = "DateTimeStampUTC", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class DateTimeStampUTCDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        /// <summary>
        /// The contract name says UTC, but no DateTime Kind is checked or converted here; the
        /// serializer writes whatever Kind the value carries.
        /// </summary>
        [DataMember]
        public DateTime Start { get; set; }

        [DataMember]
        public DateTime End { get; set; }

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

    [DataContract(Name = "ScannerResults", Namespace = "http://agentservice.example/2013/05/13/Contracts")]
    public class ScannerResultsDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public NumbersOfScannedThreatsDTO NumberOfThreats { get; set; }

        /// <summary>
        /// Both trace members use NumbersOfTracesDTO, so only the member names separate scanned
        /// counts from found counts on the wire.
        /// </summary>
        [DataMember]
        public NumbersOfTracesDTO NumberOfTracesScanned { get; set; }

        [DataMember]
        public NumbersOfTracesDTO NumberOfTracesFound { get; set; }

        [DataMember]
        public DateTimeStampUTCDTO DateTimeStampUTC { get; set; }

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
