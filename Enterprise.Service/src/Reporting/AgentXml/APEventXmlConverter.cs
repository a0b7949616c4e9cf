/*
 * Turns an Active Protection event report into a stored event record and, when the duplicate
 * filter allows, into notification emails. Convert first runs the base lookup of the agent and its
 * policy. CreateEID then picks the threat and trace details from the monitor section the event
 * names, turns the threat ID into a global one and saves the record. FillSmtpObjects builds either
 * HTML emails from an XSLT transform or hosted alert objects for each matching policy notice.
 * SendEmailNotifications then sends what those lists hold.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using Enterprise.Arsenal.Service;
using Enterprise.Logging;
using Enterprise.Arsenal.DatabaseAccessLayer;

namespace Enterprise.Service.Reporting.AgentXml
{
    public class APEventXmlConverter : AgentEventCseAgentXmlConverter
    {
        /// <summary>
        /// These fields are written by CreateEID and used to build the record; FillSmtpObjects
        /// later reads _threatID, so it only sees the converted global ID if CreateEID has already
        /// run.
        /// </summary>
        private int _knownAsID;
        private int _threatID;
        private string _threatName = "";
        private int _threatLevel;
        private int _categoryID;
        private int _traceTypeID;
        private string _traceData = string.Empty;

        public APEventXmlConverter()
        {

        }

        /// <summary>
        /// The order matters: base.Convert sets PolicyXml and _configAgent, which CreateEID and
        /// FillSmtpObjects read. The record is saved before the duplicate check, so a suppressed
        /// email never stops storage. FillSmtpObjects only fills the lists that
        /// SendEmailNotifications then sends.
        /// </summary>
        public override void Convert()
        {
            base.Convert();   // Calls AgentEventCseAgentXmlConverter.Convert();
            CreateEID();

            if (ShouldEmailBeSent())
            {
                FillSmtpObjects();
                SendEmailNotifications();
            }
        }

        /// <summary>
        /// Collects threat, trace and known-as values from the monitor section that matches
        /// MonitorType. It converts the threat ID, saves one APEventEID through the cached DBAL
        /// and, on Premium or better SKUs, updates patch alerts for this agent.
        /// </summary>
        private void CreateEID()
        {
            // Process and File events read every value from their own monitor section, while
            // Registry and unknown types mix sections as shown below.
            switch (XmlData.APEvent.MonitorType)
            {
                case APMonitorTypeEnum.Process:
                    _traceTypeID = 4;   // Built-in TraceTypeLookupID
                    _traceData = XmlData.APEvent.LaunchMonitor.FilePath;
                    _knownAsID = XmlData.APEvent.LaunchMonitor.KnownAsID;
                    _threatID = XmlData.APEvent.LaunchMonitor.ThreatID;
                    _threatName = XmlData.APEvent.LaunchMonitor.ThreatName;
                    _threatLevel = XmlData.APEvent.LaunchMonitor.ThreatLevel;
                    _categoryID = XmlData.APEvent.LaunchMonitor.CategoryID;
                    break;

                // Registry events keep their own key and known-as ID but take threat fields from
                // the first section with a nonzero ThreatID. The order is registry, then launch,
                // then file. If every section is zero, only _threatID is set and the name, level
                // and category keep their earlier values.
                case APMonitorTypeEnum.Registry:
                    _traceTypeID = 3;   // Built-in TraceTypeLookupID
                    _knownAsID = XmlData.APEvent.RegistryMonitor.KnownAsID;
                    _traceData = XmlData.APEvent.RegistryMonitor.RegKey;

                    if (XmlData.APEvent.RegistryMonitor.ThreatID != 0)
                    {
                        _threatID = XmlData.APEvent.RegistryMonitor.ThreatID;
                        _threatName = XmlData.APEvent.RegistryMonitor.ThreatName;
                        _threatLevel = XmlData.APEvent.RegistryMonitor.ThreatLevel;
                        _categoryID = XmlData.APEvent.RegistryMonitor.CategoryID;

                    }
                    else if (XmlData.APEvent.LaunchMonitor.ThreatID != 0)
                    {
                        _threatID = XmlData.APEvent.LaunchMonitor.ThreatID;
                        _threatName = XmlData.APEvent.LaunchMonitor.ThreatName;
                        _threatLevel = XmlData.APEvent.LaunchMonitor.ThreatLevel;
                        _categoryID = XmlData.APEvent.LaunchMonitor.CategoryID;
                    }
                    else if (XmlData.APEvent.FileMonitor.ThreatID != 0)
                    {
                        _threatID = XmlData.APEvent.FileMonitor.ThreatID;
                        _threatName = XmlData.APEvent.FileMonitor.ThreatName;
                        _threatLevel = XmlData.APEvent.FileMonitor.ThreatLevel;
                        _categoryID = XmlData.APEvent.FileMonitor.CategoryID;
                    }
                    else
                    {
                        // NOTE: We use 44239 because it's the hightest of default Beetle IDS in 
                        // case one of the above checks fails...
                        _threatID = 44239;
                    }
                    break;

                // The File monitor's KnownAsID needs an explicit int cast here, unlike the other
                // sections.
                case APMonitorTypeEnum.File:
                    _traceTypeID = 4;   // Built-in TraceTypeLookupID
                    _knownAsID = (int)XmlData.APEvent.FileMonitor.KnownAsID;
                    _traceData = XmlData.APEvent.FileMonitor.FilePath;
                    _threatID = XmlData.APEvent.FileMonitor.ThreatID;
                    _threatName = XmlData.APEvent.FileMonitor.ThreatName;
                    _threatLevel = XmlData.APEvent.FileMonitor.ThreatLevel;
                    _categoryID = XmlData.APEvent.FileMonitor.CategoryID;
                    break;

                // Unknown monitor types still record the launch path and known-as ID but carry no
                // threat. ThreatID 0 is below the conversion threshold, so it is stored as 0.
                default:
                    _traceTypeID = 4;
                    _traceData = XmlData.APEvent.LaunchMonitor.FilePath;
                    _knownAsID = XmlData.APEvent.LaunchMonitor.KnownAsID;
                    _threatID = 0;
                    _threatName = string.Empty;
                    _threatLevel = 0;
                    _categoryID = 0;
                    break;
            }

            // Try to convert the threatID to Global ID (if necessary)
            _threatID = (int)ConvertToGlobalThreatID(_dbal, _threatID, _threatName, _categoryID, _threatLevel);   // Returns threatID on failure


            // Just above, ConvertToGlobalThreatID replaced _threatID. IDs under 20000000, such as
            // 44239 or 0, pass through unchanged. Larger IDs are looked up or saved by name, and
            // ConvertToGlobalThreatID throws when the name or category is missing. The disposition
            // ID is then mapped to a threat action ID.
            int threatActionId = Utility.ConvertAPDispositionIDToThreatActionID(XmlData.APEvent.FinalDispositionInfo.DispositionID);

            // EventXML holds the re-serialised event data, not _originalXmlData. The lookup IDs
            // are copied straight from the report.
            var eid = new APEventEID
            {
                AgentGuid = XmlData.AgentIdentity.AgentGuid,
                AgentVersion = XmlData.AgentIdentity.AgentVersion,
                APAuthorityLookupID = XmlData.APEvent.FinalDispositionInfo.AuthorityID,
                APEventTypeLookupID = XmlData.APEvent.EventType,
                APKnownAsLookupID = _knownAsID,
                APMonitorLookupID = XmlData.APEvent.MonitorID,
                APMonitorTypeLookupID = XmlData.APEvent.MonitorTypeID,
                EventXML = XmlData.ToXmlString(),
                ScanAt = XmlData.ScanDate,
                ThreatActionID = threatActionId,
                ThreatDefVersion = XmlData.AgentIdentity.ThreatDBVersion,
                ThreatID = _threatID,
                TraceData = _traceData,
                TraceTypeID = _traceTypeID,
                UserName = XmlData.APEvent.FinalDispositionInfo.UserName,
                RemoteClientAddress = XmlData.APEvent.RemoteClientAddress
            };

            DBALCache.DBAL.AddAPEvent(eid);

            // The patch alert update casts the cached DBAL to IPatchManagementDBAL and passes this
            // agent's policy GUID, agent GUID and machine name.
            if (SKU.IsPremiumOrBetter)
            {
                ((IPatchManagementDBAL)DBALCache.DBAL).UpdateInfectedMissingPatchAlerts(PolicyXml.GUID, AgentGuid, XmlData.AgentIdentity.MachineName, 1, -1);
            }
        }

        /// <summary>
        /// Fills _smtpObjects when an email server name is set, and _hostedObjects otherwise. Every
        /// exception is caught and logged, so Convert still calls SendEmailNotifications with
        /// whatever was added before the failure.
        /// </summary>
        private void FillSmtpObjects()
        {
            try
            {
                // The SMTP path renders the original report XML through an XSLT file into one HTML
                // body that every recipient shares.
                if (VssConfigCache.Config.EmailServerParameters.EmailServerName.Length > 0)
                {
                    var doc = new System.Xml.XmlDocument();
                    doc.LoadXml(_originalXmlData);
                    var transform = new System.Xml.Xsl.XslCompiledTransform();

                    // The file name uses the first two characters of the culture code, for example
                    // "en-US" gives EnterpriseAPDetails_en.xslt in the install folder. A code
                    // shorter than two characters throws here and lands in the outer catch.
                    string xsltFileName = "EnterpriseAPDetails_" + Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage).Substring(0, 2) + ".xslt";
                    string xsltPath = Path.Combine(Utility.GetInstallPath(), xsltFileName);

                    transform.Load(xsltPath);
                    var textString = new StringBuilder();
                    var writerStream = new StringWriter(textString);

                    // If the transform fails, the error is logged and no SMTP email is queued for
                    // any notice.
                    try
                    {
                        transform.Transform(doc, null, writerStream);
                    }
                    catch (Exception ex)
                    {
                      Logger.Instance.Error(ex, "Failed to transforom AP Event with: {0}", xsltPath);
                      return;
                    }

                    // The subject joins the localised prefix, the description of the disposition
                    // as an APActionEnum and the machine name.
                    string alertSubject = StringResources.APEventXmlConverter_ActiveProtection + Utility.GetEnumDescription((APActionEnum)XmlData.APEvent.FinalDispositionInfo.DispositionID) +
                                          StringResources.APEventXmlConverter_AlertFrom + XmlData.AgentIdentity.MachineName;

                    foreach (APEmailNotificationXmlData notice in PolicyXml.ActiveProtectionSettings.APEmailNotifications.List)
                    {
                        // A notice is used only when its flag matches the final disposition:
                        // SendAllow for Allowed or SendBlock for Blocked. Any other disposition
                        // queues nothing.
                        if (((notice.SendAllow == true) && (XmlData.APEvent.FinalDispositionInfo.Disposition == APActionEnum.Allowed))
                            || ((notice.SendBlock == true) && (XmlData.APEvent.FinalDispositionInfo.Disposition == APActionEnum.Blocked)))
                        {
                            _smtpObjects.Add(
                                new EmailXmlData
                                {
                                    Body = textString.ToString(),
                                    Subject = alertSubject,
                                    To = notice.EmailAddress,
                                    IsHtmlBody = true // use html body
                                });
                        }
                    }
                }
                else
                {
                    // The hosted path builds one alert object per matching notice. It uses the
                    // same Allowed/Blocked filter, with sender, site and language taken from the
                    // configuration.
                    foreach (APEmailNotificationXmlData notice in PolicyXml.ActiveProtectionSettings.APEmailNotifications.List)
                    {
                        if (((notice.SendAllow == true) && (XmlData.APEvent.FinalDispositionInfo.Disposition == APActionEnum.Allowed))
                            || ((notice.SendBlock == true) && (XmlData.APEvent.FinalDispositionInfo.Disposition == APActionEnum.Blocked)))
                        {
                            HostedEmailAlertsXmlData objMail = new HostedEmailAlertsXmlData
                            {
                                MailType = (int)AlertGenerationEnum.SendAPAlerts,
                                ComputerName = XmlData.AgentIdentity.MachineName,
                                FoundAt = XmlData.ScanDate.ToShortDateString() + " " + XmlData.ScanDate.ToShortTimeString(),
                                MailFrom = VssConfigCache.Config.EmailServerParameters.FromAddress,
                                MailTo = notice.EmailAddress,
                                PolicyName = PolicyXml.DisplayName,
                                SiteName = VssConfigCache.Config.SiteName,
                                LanguageCode = VssConfigCache.Config.InstalledLanguage
                            };
                            // The alert is queued only when the converted threat ID is positive,
                            // so events stored with threat ID 0 send no hosted mail.
                            if (_threatID > 0)
                            {
                                AddAllowedThreatsDetailDAO threatInfo;
                                try
                                {
                                    threatInfo = DBALCache.DBAL.GetThreatInfomationWithThreatID(_threatID, objMail.LanguageCode);
                                    objMail.List.Add(new AlertThreatXmlData(threatInfo.ThreatName));
                                }
                                catch
                                {
                                    // If the threat lookup throws, the alert still goes out,
                                    // naming the threat with the ThreatNotFound text formatted
                                    // with the ID.
                                    var tmpThreatInfo = new AddAllowedThreatsDetailDAO()
                                    {
                                        ThreatName = String.Format(StringResources.ThreatNotFound, _threatID)
                                    };
                                    objMail.List.Add(new AlertThreatXmlData(tmpThreatInfo.ThreatName));
                                }

                                _hostedObjects.Add(objMail);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed and logged at trace level with the policy GUID and
                // name from the report.
                Logger.Instance.Trace(string.Format("Failed to generate email for AP Event, policy={0} - {1} EX: {2}"
                                            , XmlData.AgentIdentity.PolicyGuid
                                            , XmlData.AgentIdentity.PolicyName
                                            , Utility.GetExMessage(ex)));
            }

        }
    }
}
