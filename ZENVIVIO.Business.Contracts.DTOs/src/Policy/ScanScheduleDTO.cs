/*
 * One scheduled scan, made of a type code, a master switch, seven per-day flags, repeat and
 * time-window values, the scan targets, a file selection and a thread priority. Every member is
 * optional, so an element missing from the payload leaves false, 0 or null. No value is parsed or
 * range-checked here, and readers must interpret the StartTime and StopTime strings and the
 * integer codes themselves.
 */
using System;
using System.Runtime.Serialization;

namespace ZENVIVIO.Business.Contracts.DTOs.Policy
{
    [DataContract(Name = "ScanSchedule", Namespace = "http://agentservice.example/2013/05/13/HyperVAgentMethods")]
    public class ScanScheduleDTO : IExtensibleDataObject
    {
        private ExtensionDataObject theData;

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string TypeDescription { get; set; }

        [DataMember]
        public bool EnableScanning { get; set; }

        /// <summary>
        /// There is one flag per weekday, starting with Sunday. If all seven are false, no day is
        /// enabled even when EnableScanning is true.
        /// </summary>
        [DataMember]
        public bool EnableSundays { get; set; }

        [DataMember]
        public bool EnableMondays { get; set; }

        [DataMember]
        public bool EnableTuesdays { get; set; }

        [DataMember]
        public bool EnableWednesdays { get; set; }

        [DataMember]
        public bool EnableThursdays { get; set; }

        [DataMember]
        public bool EnableFridays { get; set; }

        [DataMember]
        public bool EnableSaturdays { get; set; }

        [DataMember]
        public int RepeatHours { get; set; }

        /// <summary>
        /// Kept as text rather than a time type, so no time format is enforced on the wire.
        /// </summary>
        [DataMember]
        public string StartTime { get; set; }

        [DataMember]
        public string StopTime { get; set; }

        [DataMember]
        public int RandomizeWindow { get; set; }

        [DataMember]
        public bool ScanCookies { get; set; }

        [DataMember]
        public bool ScanRootkits { get; set; }

        [DataMember]
        public bool ScanCommonSpywareFileTypesOnly { get; set; }

        [DataMember]
        public bool ScanProcesses { get; set; }

        [DataMember]
        public bool ScanArchives { get; set; }

        [DataMember]
        public bool ScanRegistry { get; set; }

        /// <summary>
        /// Integer code paired with a description string; the two are set separately.
        /// </summary>
        [DataMember]
        public int FilesToScan { get; set; }

        [DataMember]
        public string FilesToScanDescription { get; set; }

        [DataMember]
        public int ScanThreadPriority { get; set; }

        [DataMember]
        public string ScanThreadPriorityDescription { get; set; }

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
