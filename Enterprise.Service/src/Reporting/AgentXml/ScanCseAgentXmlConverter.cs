/*
 * Turns one agent scan report in XmlData into stored scan and quarantine events, optional email
 * alerts and updated agent counters. Convert runs the base conversion first. CreateEIDs then walks
 * every reported threat, building event records and passing each threat's level to
 * UpdateSeverityCounters, which fills the per-severity date, count and most-severe fields.
 * FillSmtpObjects builds the email objects only when ShouldEmailBeSent allows. Last,
 * UpdateAgentWithCounters copies those fields and the report's scan totals onto _configAgent and
 * saves it, so it must run after CreateEIDs or it would save zero counts.
 */
using System;
using System.Collections.Generic;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Service;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.EventTypes;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using System.Text;
using ZENVIVIO.Foundation;

namespace Enterprise.Service.Reporting.AgentXml
{
    public class ScanCseAgentXmlConverter : AgentEventCseAgentXmlConverter
    {
        /// <summary>
        /// Latest detection time in this report. UpdateSeverityCounters sets it for every threat
        /// whatever its level, and UpdateAgentWithCounters reads it.
        /// </summary>
        private DateTime _lastDetection;
        /// <summary>
        /// Per-severity last detection times. Each stays at the DateTime default until a threat of
        /// that level is counted, so the later-than test in UpdateAgentWithCounters then leaves the
        /// agent's stored date alone.
        /// </summary>
        private DateTime _severeDate;
        private DateTime _highDate;
        private DateTime _elevatedDate;
        private DateTime _moderateDate;
        private DateTime _lowDate;
        /// <summary>
        /// Per-severity threat counts for this report; their sum becomes the agent's threats-found
        /// total.
        /// </summary>
        private int _severeCnt;
        private int _highCnt;
        private int _elevatedCnt;
        private int _moderateCnt;
        private int _lowCnt;
        /// <summary>
        /// Most severe level found so far as a ThreatSeverityEnum value, with 0 meaning none
        /// recorded yet; the comparisons in UpdateSeverityCounters treat a smaller non-zero value
        /// as more severe.
        /// </summary>
        private int _mostSevere;

        /// <summary>
        ///     default constructor
        /// </summary>
        public ScanCseAgentXmlConverter()
        {
        }

        /// <summary>
        ///     updates the status of the threats found for this agent
        /// </summary>
        private void UpdateAgentWithCounters()
        {
            // Stored timestamps only move forward: each is replaced only when this report's value
            // is later, so an older report processed afterwards cannot roll them back.
            if (XmlData.ScanDate > _configAgent.LASTSCANCOMPLETEAT)
            {
                _configAgent.LASTSCANCOMPLETEAT = XmlData.ScanDate;
            }
            if (_lastDetection > _configAgent.LASTDETECTIONAT)
            {
                _configAgent.LASTDETECTIONAT = _lastDetection;
            }
            if (_severeDate > _configAgent.LASTSEVEREDETECTIONAT)
            {
                _configAgent.LASTSEVEREDETECTIONAT = _severeDate;
            }
            if (_highDate > _configAgent.LASTHIGHDETECTIONAT)
            {
                _configAgent.LASTHIGHDETECTIONAT = _highDate;
            }
            if (_elevatedDate > _configAgent.LASTELEVATEDDETECTIONAT)
            {
                _configAgent.LASTELEVATEDDETECTIONAT = _elevatedDate;
            }
            if (_moderateDate > _configAgent.LASTMODERATEDETECTIONAT)
            {
                _configAgent.LASTMODERATEDETECTIONAT = _moderateDate;
            }
            if (_lowDate > _configAgent.LASTLOWDETECTIONAT)
            {
                _configAgent.LASTLOWDETECTIONAT = _lowDate;
            }
            // Counts, unlike dates, are overwritten with this report's figures. Example: one
            // ExtremelyCritical and two NonCritical threats give a total of 3, SEVERETHREATSFOUND
            // 1, LOWTHREATSFOUND 2 and a most severe level of ExtremelyCritical.
            _configAgent.THREATSFOUNDLASTSCAN = _severeCnt + _highCnt + _elevatedCnt + _moderateCnt + _lowCnt;
            _configAgent.MOSTSEVERELEVELFOUND = _mostSevere;
            _configAgent.SEVERETHREATSFOUND = _severeCnt;
            _configAgent.HIGHTHREATSFOUND = _highCnt;
            _configAgent.ELEVATEDTHREATSFOUND = _elevatedCnt;
            _configAgent.MODERATETHREATSFOUND = _moderateCnt;
            _configAgent.LOWTHREATSFOUND = _lowCnt;
            // The flag is only raised here, never cleared, so a clean scan leaves an earlier true
            // value in place.
            if (_configAgent.THREATSFOUNDLASTSCAN > 0)
            {
                _configAgent.DISPOSITIONING_NEEDED = true;
            }
            // Scanned and found trace totals come straight from the report summary, not from the
            // threat list walked in CreateEIDs.
            _configAgent.REGISTRYSCANNED = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.Registry;
            _configAgent.COOKIESSCANNED = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.Cookies;
            _configAgent.FILESSCANNED = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.Files;
            _configAgent.PROCESSESSCANNED = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.Processes;
            _configAgent.ARCHIVESSCANNED = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.Archives;
            _configAgent.ROOTKITSSCANNED = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.RootKits;
            _configAgent.TOTALSCANNED = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.Total;
            _configAgent.REGISTRYFOUND = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.Registry;
            _configAgent.COOKIESFOUND = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.Cookies;
            _configAgent.FILESFOUND = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.Files;
            _configAgent.PROCESSESFOUND = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.Processes;
            _configAgent.ARCHIVESFOUND = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.Archives;
            _configAgent.ROOTKITSFOUND = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.RootKits;
            _configAgent.TOTALFOUND = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.Total;
            // The elapsed scan time is cast to long before it is stored.
            _configAgent.SCANELAPSEDSECONDS = (long) XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.DateTimeStampUTC.ScanElapse;
            // UPDATEDAT takes the current UTC time, and the single save below persists every field
            // set above.
            _configAgent.UPDATEDAT = DateTime.UtcNow;
            DBALCache.DBAL.SaveAgent(_configAgent);
        }

        /// <summary>
        ///     Updates the detection date, count and most severe level for the given threat severity
        /// </summary>
        /// <param name="level">threat severity level</param>
        /// <param name="scanDate">date of the scan that found the threat</param>
        private void UpdateSeverityCounters(int level, DateTime scanDate)
        {
            // Each recognised level records the scan date, increments its own count and replaces
            // _mostSevere when the current value ranks lower or nothing is recorded yet. Example:
            // HighlyCritical then ExtremelyCritical leaves ExtremelyCritical; the reverse order
            // also keeps ExtremelyCritical, because HighlyCritical fails the greater-than test.
            switch (level)
            {
                case (int) ThreatSeverityEnum.ExtremelyCritical:
                    _severeDate = scanDate;
                    _severeCnt++;
                    if ((_mostSevere > (int) ThreatSeverityEnum.ExtremelyCritical) || _mostSevere == 0)
                    {
                        _mostSevere = (int)ThreatSeverityEnum.ExtremelyCritical;
                    }
                    break;
                case (int) ThreatSeverityEnum.HighlyCritical:
                    _highDate = scanDate;
                    _highCnt++;
                    if ((_mostSevere > (int)ThreatSeverityEnum.HighlyCritical) || _mostSevere == 0)
                    {
                        _mostSevere = (int)ThreatSeverityEnum.HighlyCritical;
                    }
                    break;
                case (int) ThreatSeverityEnum.ModeratelyCritical:
                    _elevatedDate = scanDate;
                    _elevatedCnt++;
                    if (_mostSevere > (int)ThreatSeverityEnum.ModeratelyCritical || _mostSevere == 0)
                    {
                        _mostSevere = (int)ThreatSeverityEnum.ModeratelyCritical;
                    }
                    break;
                case (int) ThreatSeverityEnum.LessCritical:
                    _moderateDate = scanDate;
                    _moderateCnt++;
                    if (_mostSevere > (int)ThreatSeverityEnum.LessCritical || _mostSevere == 0)
                    {
                        _mostSevere = (int)ThreatSeverityEnum.LessCritical;
                    }
                    break;
                case (int) ThreatSeverityEnum.NonCritical:
                    _lowDate = scanDate;
                    _lowCnt++;
                    // NonCritical is treated as the least severe level, so it fills _mostSevere
                    // only when nothing has been recorded.
                    if (_mostSevere == 0)
                    {
                        _mostSevere = (int)ThreatSeverityEnum.NonCritical;
                    }
                    break;
            }
            // Set on every call, including a level that matches no case and so changes no count.
            _lastDetection = scanDate;
        }

        /// <summary>
        ///     Converts the XML file and send email
        /// </summary>
        public override void Convert()
        {
            // The base conversion runs before anything here reads XmlData or _configAgent.
            base.Convert();
            // Events are stored and the severity fields filled before emailing and before
            // UpdateAgentWithCounters, which depends on those fields.
            CreateEIDs();
            // FillSmtpObjects only queues message objects; SendEmailNotifications sends what was
            // queued.
            if (ShouldEmailBeSent())
            {
                FillSmtpObjects();
                SendEmailNotifications();
            }
            // A failure while updating the agent is logged and swallowed, so the events and emails
            // above still stand; a failure in CreateEIDs is not caught here.
            try
            {
                UpdateAgentWithCounters();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Failed to update the scan counters for agent: {0}", XmlData.AgentIdentity.AgentGuid);
            }
        }

        private void CreateEIDs()
        {
            // The event type may be remapped below for replacement-type agents, and both event
            // records use the adjusted value.
            int eventTypeID = XmlData.EventType;

            if ((int)_configAgent.AGENTTYPE == (int) AgtEnumAgentType.AgtEnumTypREPLACEMENT)
            {
                //Alter to 50/51 before inserting so that PGX event views work properly
                if (eventTypeID == (int) AgtEnumEventType.ScanCore)
                {
                    eventTypeID = 50;
                }
                else if (eventTypeID == (int) AgtEnumEventType.ScanFull) eventTypeID = 51;
            }

            // The scan event record mirrors the report summary; its ScanThreats list starts empty
            // and gains one entry per threat in the loop below.
            var scanEventEid = new Enterprise.Arsenal.Data.EventInsertionDefinition.ScanEventEID
            {
                AgentGuid = XmlData.AgentIdentity.AgentGuid,
                AgentVersion = XmlData.AgentIdentity.AgentVersion,
                Deleted = XmlData.GARDAZOThreatEngineResults.Summary.CleanerResults.NumThreats.Deleted,
                EventTypeLookupID = eventTypeID,
                FoundArchives = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.Archives,
                FoundCookies = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.Cookies,
                FoundFiles = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.Files,
                FoundMem = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.Processes,
                FoundReg = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.Registry,
                FoundRootkits = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesFound.RootKits,
                FoundThreats = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumThreats.Found,
                Ignored = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumThreats.Ignored,
                Quarantined = XmlData.GARDAZOThreatEngineResults.Summary.CleanerResults.NumThreats.Quarantined,
                ReportOnly = XmlData.GARDAZOThreatEngineResults.Summary.CleanerResults.NumThreats.ReportOnly,
                ScanAt = XmlData.ScanDate,
                ScanElapse = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.DateTimeStampUTC.ScanElapse,
                ScannedArchives = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.Archives,
                ScannedCookies = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.Cookies,
                ScannedFiles = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.Files,
                ScannedMem = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.Processes,
                ScannedReg = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.Registry,
                ScannedRootkits = XmlData.GARDAZOThreatEngineResults.Summary.ScannerResults.NumTracesScanned.RootKits,
                ScanThreats = new List<ScanThreatEID>(),
                ThreatDefVersion = XmlData.GARDAZOThreatEngineResults.Summary.ThreatDefinitionVersion.ToString(),
                UserName = XmlData.AgentIdentity.UserName
            };

            // The quarantine event shares agent, type and scan time with the scan event but
            // collects only threats whose action is Quarantined.
            var quarantinedThreatEvent = new Enterprise.Arsenal.Data.EventInsertionDefinition.QuarantinedThreatEventEID
            {
                AgentGuid = XmlData.AgentIdentity.AgentGuid,
                AgentVersion = XmlData.AgentIdentity.AgentVersion,
                EventTypeLookupID = eventTypeID,
                ScanAt = XmlData.ScanDate,
                QuarantinedThreats = new List<QuarantinedThreatEID>(),
                ThreatDefVersion = XmlData.GARDAZOThreatEngineResults.Summary.ThreatDefinitionVersion.ToString(),
                UserName = XmlData.AgentIdentity.UserName
            };

            foreach (var findings in XmlData.GARDAZOThreatEngineResults.Threats.List)
            {
                // Maps the agent's threat id, name, category and level to the id used in stored
                // events; the same id goes into the scan entry and any quarantine entry.
                var globalThreatId = ConvertToGlobalThreatID(_dbal, findings.Id, findings.Name, findings.CategoryID, findings.Level);

                var scanThreatEid = new Enterprise.Arsenal.Data.EventInsertionDefinition.ScanThreatEID
                {
                    ScanTraces = new List<ScanTraceEID>(),
                    ThreatActionID = findings.CleanerResult,
                    ThreatID = globalThreatId
                };

                // Every threat is counted, whatever action was taken on it.
                UpdateSeverityCounters(findings.Level, XmlData.ScanDate);

                foreach (var trace in findings.Traces.List)
                {
                    string data;

                    // A trace's display value is preferred when non-empty, otherwise its raw data
                    // is stored. Example: an empty DispValue with Data set stores Data.
                    if (trace.DispValue.Length > 0)
                    {
                        data = trace.DispValue;
                    }
                    else
                    {
                        data = trace.Data;
                    }

                    scanThreatEid.ScanTraces.Add(new ScanTraceEID
                    {
                        Data = data,
                        TypeID = trace.Type
                    });
                }

                scanEventEid.ScanThreats.Add(scanThreatEid);

                // Only quarantined threats get a quarantine entry. Its traces are copied from the
                // scan traces, so they carry the same display-or-raw choice made above.
                if (scanThreatEid.ThreatActionID == (int) ThreatActionEnum.Quarantined)
                {
                    var quarantinedThreatEid = new Enterprise.Arsenal.Data.EventInsertionDefinition.QuarantinedThreatEID
                    {
                        ItemStatus = QuarantineStatusEnum.QuarantinedExceptionDefInstalled,
                        QuarantinedTraces = new List<QuarantinedTraceEID>(),
                        QuarantineID = findings.QuarantineId,
                        ThreatID = globalThreatId
                    };

                    quarantinedThreatEvent.QuarantinedThreats.Add(quarantinedThreatEid);
                    
                    foreach (var trace in scanThreatEid.ScanTraces)
                    {
                        quarantinedThreatEid.QuarantinedTraces.Add(new QuarantinedTraceEID
                        {
                            Data = trace.Data,
                            TypeID = trace.TypeID
                        });
                    }
                }
            }

            // The quarantine event is written only when at least one threat was quarantined, and
            // it is written before the scan event.
            if (quarantinedThreatEvent.QuarantinedThreats.Count > 0)
            {
                DBALCache.DBAL.AddQuarantinedThreats(quarantinedThreatEvent);
            }

            DBALCache.DBAL.AddScanEvent(scanEventEid);

            // For premium or higher SKUs, the patch alert update receives the number of threats in
            // this scan.
            if (SKU.IsPremiumOrBetter)
            {
                ((IPatchManagementDBAL)DBALCache.DBAL).UpdateInfectedMissingPatchAlerts(PolicyXml.GUID, AgentGuid, XmlData.AgentIdentity.MachineName, 
                                                  scanEventEid.ScanThreats.Count, -1);
            }
        }

        /// <summary>
        /// Builds email objects for each notification in the policy without sending them. With an
        /// email server name configured, full messages go into _smtpObjects; otherwise hosted alert
        /// records go into _hostedObjects. Any exception is logged and swallowed, and objects added
        /// before it stay in place.
        /// </summary>
        private void FillSmtpObjects()
        {
            try
            {
                if (VssConfigCache.Config.EmailServerParameters.EmailServerName.Length > 0)
                {
                    foreach (var notificationXmlData in PolicyXml.Notifications.List)
                    {
                        // The language is the first two characters of the culture code for the
                        // installed language, and a null user name shows as Unavailable.
                        var emailXmlData = new EmailXmlData(Utility.GetInstallPath(),
                                                   Utility.GetCultureCodeFromVSSConfig(
                                                       VssConfigCache.Config.InstalledLanguage).Substring(0, 2))
                            {
                                To = notificationXmlData.EmailAddress,
                                SoftwareVersion = XmlData.AgentIdentity.AgentVersion,
                                ThreatVersion = XmlData.AgentIdentity.ThreatDBVersion,
                                DateTime = XmlData.ScanDate.ToShortDateString() + " " + XmlData.ScanDate.ToShortTimeString(),
                                AgentName = XmlData.AgentIdentity.MachineName,
                                AgentIp = XmlData.AgentIdentity.AgentIp,
                                PolicyName = XmlData.AgentIdentity.PolicyName,
                                UserName = XmlData.AgentIdentity.UserName != null ? XmlData.AgentIdentity.UserName : "Unavailable"
                            };

                        emailXmlData.Body = emailXmlData.GetFormattedEmailHeader();
                        // For policy types above 2, every "()" in the header is removed.
                        if (PolicyXml.PolicyType > 2)
                        {
                            emailXmlData.Body = emailXmlData.Body.Replace("()", "");
                        }
                        var foundOne = false;
                        // Starts at 5, so the first matching threat with a lower level replaces
                        // it.
                        var foundMostSevere = 5;

                        foreach (var data in XmlData.GARDAZOThreatEngineResults.Threats.List)
                        {
                            // A threat is included when its level is at or below the
                            // notification's threshold. Example: threshold 3 with threats at
                            // levels 1, 3 and 4 includes the first two, and foundMostSevere ends
                            // at 1, which sets the subject's severity.
                            if (data.Level <= notificationXmlData.Severity)
                            {
                                foundOne = true;
                                if (data.Level < foundMostSevere)
                                {
                                    foundMostSevere = data.Level;
                                }
                                // These fields are overwritten for each threat, and each formatted
                                // block is appended to Body. Body therefore keeps every threat,
                                // while the fields hold only the last one.
                                emailXmlData.ThreatSeverity = ((ThreatSeverityEnum)data.Level).Description();
                                emailXmlData.Category = data.Category;
                                emailXmlData.ActionPerformed = ((ThreatActionEnum)data.CleanerResult).Description();
                                emailXmlData.ThreatName = data.Name;
                                emailXmlData.Body += emailXmlData.GetFormattedThreat();

                                var sbTraceDetail = new StringBuilder();
                                foreach (var arXmlData in data.Traces.List)
                                {
                                    var typeStr = ((TraceTypesEnum)arXmlData.Type).Description() + ":";
                                    // Each trace line is a type label with a colon, padded to 15
                                    // characters, followed by the display value or the raw data.
                                    typeStr = typeStr.PadRight(15, ' ');
                                    sbTraceDetail.Append(typeStr);
                                    if (arXmlData.DispValue.Length > 0)
                                    {
                                        sbTraceDetail.Append(arXmlData.DispValue);
                                    }
                                    else
                                    {
                                        sbTraceDetail.Append(arXmlData.Data);
                                    }
                                    sbTraceDetail.Append(Environment.NewLine);
                                }

                                emailXmlData.TraceDetail = sbTraceDetail.ToString();
                                emailXmlData.Body += emailXmlData.GetFormattedTrace();
                            }
                        }

                        //prep a generic email object
                        if (foundOne)
                        {
                            // A recipient gets a message only if some threat met their threshold.
                            emailXmlData.Subject =
                                ((ThreatSeverityEnum)foundMostSevere).Description() +
                                StringResources.ScanCseAgentXmlConverter_EmailSubject + XmlData.AgentIdentity.MachineName;
                            _smtpObjects.Add(emailXmlData);
                        }
                    }
                }
                else
                {
                    // Without a configured server name, hosted alerts are built instead; the alert
                    // type is SRA unless the agent's device type is a hosted endpoint.
                    var alertType = (int) EmailAlertTypeEnum.SRA;

                    //hosted device types
                    switch (_configAgent.DEVICETYPE)
                    {
                        case (int)AgtEnumDeviceType.AgtEnumTypHostedEndpoint:
                            alertType = (int)EmailAlertTypeEnum.Hosted;
                            break;
                    }

                    foreach (var notificationXmlData in PolicyXml.Notifications.List)
                    {
                        var emailXmlData = new HostedEmailAlertsXmlData
                        {
                            MailType = alertType,
                            ComputerName = XmlData.AgentIdentity.MachineName,
                            FoundAt = XmlData.ScanDate.ToShortDateString() + " " + XmlData.ScanDate.ToShortTimeString(),
                            MailFrom = VssConfigCache.Config.EmailServerParameters.FromAddress,
                            MailTo = notificationXmlData.EmailAddress,
                            PolicyName = PolicyXml.DisplayName,
                            SiteName = VssConfigCache.Config.SiteName,
                            LanguageCode = VssConfigCache.Config.InstalledLanguage
                        };

                        var foundOne = false;

                        // Uses the same threshold test as above, but collects only threat names.
                        foreach (var data in XmlData.GARDAZOThreatEngineResults.Threats.List)
                        {
                            if (data.Level <= notificationXmlData.Severity)
                            {
                                foundOne = true;
                                emailXmlData.List.Add(new AlertThreatXmlData(data.Name));
                            }
                        }

                        if (foundOne)
                        {
                            _hostedObjects.Add(emailXmlData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at trace level rather than as an error; Convert continues and sends any
                // objects already added.
                Logger.Instance.Trace(string.Format("Failed to generate email for Agent File, policy={0} - {1} EX: {2}",
                                               XmlData.AgentIdentity.PolicyGuid, XmlData.AgentIdentity.PolicyName,
                                               Utility.GetExMessage(ex)));
            }
        }
    }
}
