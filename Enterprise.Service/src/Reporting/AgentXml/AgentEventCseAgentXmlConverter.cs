/*
 * Serves as the shared base for agent report converters. Init stores the database layer, policy
 * list and parsed and raw report data, and creates the email controller. Convert must come after
 * Init: it resolves the reporting agent in the catalog and loads its policy, and subclasses call
 * it before their own work. Derived classes fill _smtpObjects or _hostedObjects, gate sending with
 * ShouldEmailBeSent and send through SendEmailNotifications. ConvertToGlobalThreatID maps high
 * threat IDs to catalog IDs by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.Common.Cryptography;
using Enterprise.Arsenal.Service;
using Enterprise.Logging;
using ZENVIVIO.Foundation;
using ZENVIVIO.Business.EventTypes;
using Enterprise.Arsenal.DatabaseAccessLayer;

namespace Enterprise.Service.Reporting.AgentXml
{
    public class AgentEventCseAgentXmlConverter
    {
        #region Properties

        public string AgentGuid { get; set; }

        public PolicyXmlData PolicyXml { get; set; }

        protected AgentEventXmlData XmlData { get { return _dataXml; } set { _dataXml = value; } }

        #endregion Properties

        #region Private Variables

        //this value is used to save recently sent email alerts and prevent duplicate email alerts
        List<SentEmailAlert> RecentlySentEmailAlerts = new List<SentEmailAlert>();

        /// <summary>
        /// The field is static, so each Init call replaces the controller used by every converter
        /// instance.
        /// </summary>
        private static EmailController emailController;

        //This is the original Xml data we parsed
        //We only need this for emailing, as we will then apply another Xslt transform on it
        protected string _originalXmlData = String.Empty;

        protected AgentData _configAgent;
        protected IDBAL _dbal;
        private AgentEventXmlData _dataXml;
        protected IPolicyList _policyList;

        /// <summary>
        /// Derived classes fill these two lists. SendEmailNotifications reads them and does not
        /// clear them.
        /// </summary>
        protected List<EmailXmlData> _smtpObjects = new List<EmailXmlData>();

        protected List<HostedEmailAlertsXmlData> _hostedObjects = new List<HostedEmailAlertsXmlData>();

        /// <summary>
        /// SMTP emails that fail to send are written under this folder, in an EmailXmlData
        /// subfolder.
        /// </summary>
        private static readonly string failedPath = Path.Combine(Utility.GetAppDataPath(), "FailedProcessingXml");   //Failed Email xml data path

        #endregion Private Variables

        #region interface methods

        /// <summary>
        /// Looks the agent up by GUID first. If that fails, it matches protected agents by machine
        /// name and domain. A catalog miss throws so the report can be retried, and a hit sets
        /// _configAgent and PolicyXml.
        /// </summary>
        public virtual void Convert()
        {
            //Load the AgentData
            _configAgent = _dbal.GetAgentByGuid(XmlData.AgentIdentity.AgentGuid);
            if (_configAgent == null)
            {
                var agents = _dbal.GetAgentsByName(XmlData.AgentIdentity.MachineName, XmlData.AgentIdentity.TheDomain).Where(a => a.IsProtected);

                // With a MAC address in the report, the first protected agent sharing any MAC is
                // taken. Without one, the name match must be unique: two protected agents with the
                // same name give null and therefore the exception.
                if (!string.IsNullOrEmpty(XmlData.AgentIdentity.MACAddress))
                {
                    _configAgent =
                        agents.Where
                            (a =>
                                !string.IsNullOrEmpty(a.MACADDRESS) && a.IsAnyMACAddressIsSame(XmlData.AgentIdentity.MACAddress))
                            .FirstOrDefault();
                }
                else
                {
                    _configAgent = agents.Count() == 1 ? agents.First() : null;
                }

                if (_configAgent == null)
                {
                    //If it doesn't exist, throw an exception.  So it will be retried
                    throw new Exception(string.Format("AgentGuid {0} sent in a report file on {1}, but does not exist in the catalog or more than one agents match",
                        XmlData.AgentIdentity.AgentGuid,
                        XmlData.ScanDate));
                }
            }

            PolicyXml = _policyList.GetPolicy(_configAgent.POLICYGUID);
        }

        #endregion interface methods

        /// <summary>
        /// Must run before Convert, because Convert and the helpers read _dbal, _policyList and
        /// XmlData set here.
        /// </summary>
        public virtual void Init(IDBAL dbal, IPolicyList policyList, AgentEventXmlData xmlData, string OriginalXmlData)
        {
            _dataXml = xmlData;
            _originalXmlData = OriginalXmlData;
            this.AgentGuid = _dataXml.AgentIdentity.AgentGuid;
            _dbal = dbal;
            _policyList = policyList;
            emailController = new EmailController(VssConfigCache.Config);
        }

        /// <summary>
        /// Returns true unless an email for the same agent, threat and event type was recorded
        /// within SendEmailNotificationInterval minutes. The list belongs to this instance, so only
        /// calls on the same converter are compared.
        /// </summary>
        protected bool ShouldEmailBeSent()
        {
            bool shouldSendEmail = false;

            //rule out duplicate email alerts for the same threat/agent within a given time period
            SentEmailAlert sentAlert = null;

            int threatID = 0;
            // File monitor events take the threat ID from the file monitor section, and every
            // other event type uses the report-level ThreatId.
            if (XmlData.EventType == (int)eEventType.FileMonitorEvent)
                threatID = XmlData.APEvent.FileMonitor.ThreatID;
            else
                threatID = XmlData.ThreatId;

               sentAlert = RecentlySentEmailAlerts.Where(a => a.AgentGuid == XmlData.AgentIdentity.AgentGuid && a.ThreatID == threatID
                    && (int)a.EventType == XmlData.EventType).FirstOrDefault();

               // A first sighting is recorded with the current time and allowed.
               if (sentAlert == null)
               {
                  Logger.Instance.Verbose("{0} notification email for agent {1} and threat ID {2} will be sent...", ((AgentEventTypeEnum)XmlData.EventType).Description(), XmlData.AgentIdentity.MachineName, threatID);
                  RecentlySentEmailAlerts.Add(new SentEmailAlert()
                  {
                     EventType = (AgentEventTypeEnum)XmlData.EventType,
                     AgentGuid = XmlData.AgentIdentity.AgentGuid,
                     ThreatID = threatID,
                     SentAt = DateTime.Now,
                  });
                  shouldSendEmail = true;

               }

               if (sentAlert != null)
               {
                  // For example, with a 30-minute interval an alert sent 10 minutes ago is newer
                  // than now minus 30 minutes and is suppressed. One sent 45 minutes ago is older,
                  // so the branch below allows it.
                  if (sentAlert.SentAt > DateTime.Now.AddMinutes(-VssConfigCache.Config.SendEmailNotificationInterval))
                  {
                     Logger.Instance.Verbose("{0} notification email has been sent for agent {1} and threat ID {2} within the last {3} minutes.",
                        ((AgentEventTypeEnum)XmlData.EventType).Description(), XmlData.AgentIdentity.MachineName, threatID, VssConfigCache.Config.SendEmailNotificationInterval);
                  }
                  else
                  {
                     Logger.Instance.Verbose("It has been longer than {0} minutes since a {1} notification email has been sent for agent {2} and threat ID {3}",
                        VssConfigCache.Config.SendEmailNotificationInterval, ((AgentEventTypeEnum)XmlData.EventType).Description(), XmlData.AgentIdentity.MachineName, threatID);
                     // Once the window has expired, the old entry is removed and no new one is
                     // added. The next matching event is then treated as a first sighting and
                     // records a fresh time.
                     RecentlySentEmailAlerts.RemoveAll(a => a.AgentGuid == sentAlert.AgentGuid && a.ThreatID == sentAlert.ThreatID
                        && a.EventType == sentAlert.EventType);
                     Logger.Instance.Verbose("The email will now be sent again.");
                     shouldSendEmail = true;
                  }
               }
            return shouldSendEmail;
        }

        /// <summary>
        /// Sends every queued SMTP email, then every hosted alert. Each item has its own try block,
        /// so one failure does not stop the rest.
        /// </summary>
        protected void SendEmailNotifications()
        {
            foreach (EmailXmlData emailXmlData in _smtpObjects)
            {
                try
                {
                    // Items without a From or To address are logged and skipped rather than sent.
                    if (string.IsNullOrEmpty(emailXmlData.From) || string.IsNullOrEmpty(emailXmlData.To))
                    {
                        Logger.Instance.Verbose("Email server settings are not properly configured. Will not send notification email.");
                    }
                    else
                    {
                        emailController.SendMail(emailXmlData);
                    }
                }
                catch (Exception ex)
                {
                    // A failed SMTP send is saved to a file with a new GUID name so it can be
                    // retried.
                    string filename = Path.Combine(failedPath, Path.Combine("EmailXmlData", Hashing.NewGuid + ".dat"));
                    Logger.Instance.Trace("Failed to send notification email. Saving EmailXmlData to be retried later. FilePath: {0} Ex: {1}",
                        filename, Utility.GetExMessage(ex));
                    emailXmlData.WriteToFile(filename);
                }
            }
            foreach (HostedEmailAlertsXmlData hostedEmailAlertsXmlData in _hostedObjects)
            {
                try
                {
                    if (string.IsNullOrEmpty(hostedEmailAlertsXmlData.MailTo))
                    {
                        Logger.Instance.Verbose("Mail To is empty, unable to send email. Alert type: {0}", hostedEmailAlertsXmlData.MailTypeEnum);
                    }
                    else
                    {
                        emailController.SendMail(hostedEmailAlertsXmlData);
                    }
                }
                catch (Exception ex)
                {
                    // Failed hosted alerts are only logged; unlike SMTP emails, they are not
                    // written to disk.
                    Logger.Instance.Error(ex, "Web mail failed");
                }
            }
        }

        /// <summary>
        /// IDs below 20000000 are returned unchanged. Higher IDs need a name and a positive
        /// category, or an ArgumentException is thrown. The name is looked up among beetle threats,
        /// and if no threat is found a new detail is saved and its returned ID is used.
        /// </summary>
        public long ConvertToGlobalThreatID(IDBAL dbal, int threatID, string threatName, int threatCategory, int threatLevel)
        {
            long globalThreatID = threatID;

            // If the threatID is not a beetle (signature) ID (=<3 years going forward)
            if (threatID >= 20000000)
            {
                if (!String.IsNullOrEmpty(threatName) && threatCategory > 0)
                {

                    ThreatDetailDAO threat = dbal.GetBeetleThreatByName(threatName);
                    if (threat == null)
                    {
                        Logger.Instance.Trace("Adding new threat detail for {0}", threatName);
                        globalThreatID = dbal.SaveThreatDetail(new ThreatDetailDAO { Name = threatName, CategoryID = threatCategory, ThreatLevel = threatLevel });
                    }
                    else
                        globalThreatID = threat.ID;
                }
                else
                {
                    throw new ArgumentException("No threat name or category not specified", "threatNameOrCategory");
                }
            }

            return globalThreatID;
        }
    }

}
