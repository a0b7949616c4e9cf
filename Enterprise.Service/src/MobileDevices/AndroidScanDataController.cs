/*
 * Turns an Android scan report, whose JSON string and agent GUID are handed to the base
 * constructor, into an agent event record. A caller invokes GetMapAgentEventXmlData, which looks
 * up the reporting agent in the cached catalog and copies its identity and policy name into the
 * event. It then builds a threat engine result with one threat entry and one file trace per
 * reported threat, plus summary counts. The event object is created once and reused, so each call
 * overwrites fields on the same instance.
 */
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data.MobileDevices;
using Enterprise.Arsenal.ThreatCategoryHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using ZENVIVIO.Business.EventTypes;
using ZENVIVIO.Business.ServiceLibrary;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;

namespace Enterprise.Service.MobileDevices
{
    public class AndroidScanDataController : AndroidScanData
    {
        #region Private Variables

        private AgentEventXmlData _agentEventData;

        #endregion Private Variables

        #region Public Properties

        /// <summary>
        /// Created lazily on first access and then kept, so repeated mapping calls return the same
        /// object with its fields rewritten.
        /// </summary>
        public AgentEventXmlData AgentEventData
        {
            get
            {
                if ( _agentEventData == null ) {
                    _agentEventData = new AgentEventXmlData();
                }
                return _agentEventData;
            }
        }

        #endregion Public Properties

        #region Constructors

        public AndroidScanDataController()
            : base()
        {
        }

        public AndroidScanDataController( String jSONString, string agentGuid )
            : base( jSONString, agentGuid )
        {
        }

        #endregion Constructors

        #region Public Member Functions

        /// <summary>
        /// Runs the whole mapping on every call and returns the shared event object; an unknown
        /// agent GUID makes it throw before anything is written.
        /// </summary>
        public AgentEventXmlData GetMapAgentEventXmlData()
        {
            MapAgentData();
            return AgentEventData;
        }
        #endregion Public Member Functions

        private void MapAgentData()
        {
            // The agent must exist in the catalog; the error message and the lines below read
            // details directly, so the scan details must already be populated here.
            AgentData agentData = DBALCache.DBAL.GetAgentByGuid( AgentGuid );
            if ( agentData == null ) {
                throw new Exception( String.Format( "AgentGuid {0} sent in a report file on {1}, but does not exist in the catalog", AgentGuid, details.OccuredAt ) );
            }
            // The policy can be missing, in which case PolicyName is simply not assigned.
            var policy = PolicyListCache.Instance.GetPolicy( agentData.POLICYGUID );
            // The scan type enum is stored as its integer value.
            AgentEventData.EventType = (int)details.ScanType;
            AgentEventData.AgentIdentity.AgentGuid = AgentGuid;
            AgentEventData.AgentIdentity.AgentIp = agentData.AGENTIP;
            AgentEventData.AgentIdentity.MachineName = agentData.AGENTNAME;
            AgentEventData.AgentIdentity.AgentVersion = agentData.AGENTVERSION;
            AgentEventData.AgentIdentity.OS = agentData.AGENTOS;
            AgentEventData.AgentIdentity.PolicyGuid = agentData.POLICYGUID;

            if ( !ReferenceEquals( null, policy ) ) {
                AgentEventData.AgentIdentity.PolicyName = policy.DisplayName;
            }
            AgentEventData.AgentIdentity.TheDomain = agentData.AGENTDOMAIN;
            AgentEventData.AgentIdentity.ThreatDBVersion = details.defs_version.ToString();
            // User name and version are set to empty rather than left unset.
            AgentEventData.AgentIdentity.UserName = string.Empty;
            AgentEventData.AgentIdentity.Version = string.Empty;
            AgentEventData.ScanDate = details.OccuredAt;
            MapThreatInfo();
        }

        private void MapThreatInfo()
        {
            // With no details, the event keeps whatever threat results it already held.
            if ( details != null ) {
                GARDAZOThreatEngineResultsXmlData threatResults = new GARDAZOThreatEngineResultsXmlData();

                //set summary
                if ( details.threats != null ) {

                    //add detail
                    foreach ( AndroidScannedThreat scannedThreat in details.threats ) {
                        ScanThreatXmlData threat = new ScanThreatXmlData {
                            Name = scannedThreat.name,
                            Id = scannedThreat.threat_id,//guid not available, used threat_id
                            CleanerResult = (int)CleanerResult.NotCleaned,  //cleanerResult not found
                            Level = scannedThreat.ThreatLevel,
                            Category = scannedThreat.type
                        };
                        // Each threat gets exactly one trace, of file type, whose display value
                        // and path are both the reported file.
                        GARDAZOTraceXmlData traceData = new GARDAZOTraceXmlData {
                            DispValue = scannedThreat.file,
                            Type = DetectionType.File,  //file detection type
                            Path= scannedThreat.file
                        };
                        threat.Traces.List.Add( traceData );    //adding detection to threats list
                        threatResults.Threats.List.Add( threat );   //adding to threatstats
                    }

                    // Since each threat adds one file trace, both counts equal the list size; for
                    // example, 3 reported threats give Found = 3 and Files = 3.
                    threatResults.Summary.ScannerResults.NumThreats.Found = details.threats.Count;
                    threatResults.Summary.ScannerResults.NumTracesFound.Files = details.threats.Count;
                }
                else {
                    threatResults.Summary.ScannerResults.NumThreats.Found = 0;
                    threatResults.Summary.ScannerResults.NumTracesFound.Files = 0;
                }
                // Only files are reported as scanned, so the scanned total equals the scanned file
                // count.
                threatResults.Summary.ScannerResults.NumTracesScanned.Files = details.files_scanned;
                threatResults.Summary.ScannerResults.NumTracesScanned.Total = details.files_scanned;
                threatResults.Summary.ThreatDefinitionVersion = details.defs_version;

                // Replaces any earlier results with the newly built object.
                AgentEventData.GARDAZOThreatEngineResults = threatResults;
            }
        }

    } // class AndroidScanDataController
} // namespace Enterprise.Service.MobileDevices
