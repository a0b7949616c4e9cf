/*
 * Records an agent's email antivirus event as one EmailAV row and, when ShouldEmailBeSent allows
 * it, builds notification messages before sending them. Init keeps the event XML from its
 * <AgentEvent> element onward. FillSmtpObjects reparses that XML, rewrites the bad URLs and
 * renders an HTML body with a language-specific XSLT. Without a configured mail server name, it
 * builds hosted alert objects carrying the threat name instead.
 */
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.EventTypes;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Service.Reporting.AgentEventHandling;
using Enterprise.Service.Reporting;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace Enterprise.Service.Reporting.AgentXml
{
	public class EmailAVEventXmlConverter : AgentEventCseAgentXmlConverter
	{
		/// <summary>
		/// Set by Init and overwritten by FillSmtpObjects with the URL-rewritten XML, so Init must
		/// run before Convert.
		/// </summary>
		private string _xmlString = string.Empty;

		public override void Convert()
		{
			base.Convert();

			// The same ActionID is later cast to EmailAVActionEnum to build the mail subject.
			var threatActionLookupID = Utility.ConvertEmailAVActionIDToThreatActionID(XmlData.EmailAvEvent.ActionID);
			// When AttachmentName is empty, the AttachmentName field gets BadUrlsList() instead;
			// the two rows are otherwise identical.
			if (XmlData.EmailAvEvent.AttachmentName.Length > 0)
			{
				DBALCache.DBAL.AddEmailAVEvent(new EmailAVEventEID()
				{
					AgentGuid = XmlData.AgentIdentity.AgentGuid,
					AgentVersion = XmlData.AgentIdentity.AgentVersion,
					AttachmentName = XmlData.EmailAvEvent.AttachmentName,
					ScanAt = XmlData.ScanDate,
					ThreatActionLookupID = threatActionLookupID,
					ThreatDefVersion = XmlData.AgentIdentity.ThreatDBVersion,
					ThreatID = XmlData.EmailAvEvent.ThreatID,
					UserName = XmlData.AgentIdentity.UserName
				});

			}
			else
			{
				DBALCache.DBAL.AddEmailAVEvent(new EmailAVEventEID()
				{
					AgentGuid = XmlData.AgentIdentity.AgentGuid,
					AgentVersion = XmlData.AgentIdentity.AgentVersion,
					AttachmentName = XmlData.EmailAvEvent.BadUrlsList(),
					ScanAt = XmlData.ScanDate,
					ThreatActionLookupID = threatActionLookupID,
					ThreatDefVersion = XmlData.AgentIdentity.ThreatDBVersion,
					ThreatID = XmlData.EmailAvEvent.ThreatID,
					UserName = XmlData.AgentIdentity.UserName
				});
			}
			// FillSmtpObjects adds to the inherited _smtpObjects or _hostedObjects lists, so it
			// runs before SendEmailNotifications.
			if (ShouldEmailBeSent())
			{
				FillSmtpObjects();
				SendEmailNotifications();
			}
		}

		public override void Init(IDBAL dbal, IPolicyList policyList, AgentEventXmlData xmlData, string OriginalXmlData)
		{
			base.Init(dbal, policyList, xmlData, OriginalXmlData);
			// The UTF-16 declaration is stripped and everything before the first "<AgentEvent" is
			// cut off; if that text is missing, IndexOf gives -1 and Substring throws.
			_xmlString = XmlData.ToXmlString().Replace(@"<?xml version=""1.0"" encoding=""utf-16""?>", "");
			_xmlString = _xmlString.Substring(_xmlString.IndexOf("<AgentEvent"));
		}

		private void FillSmtpObjects()
		{
			try
			{
				if (VssConfigCache.Config.EmailServerParameters.EmailServerName.Length > 0)
				{
					//Use Xsl transaformations to generate the email.
					var eventXml = AgentEventXmlData.FromXmlString(_xmlString);
					for (var i = eventXml.EmailAvEvent.BadUrls.GetLowerBound(0); i <= eventXml.EmailAvEvent.BadUrls.GetUpperBound(0); i++)
					{
						eventXml.EmailAvEvent.BadUrls[i].BadUrl = eventXml.EmailAvEvent.BadUrls[i].BadUrl.Replace(".", " <.> ").Replace("://", " <://> ");
					}
					_xmlString = eventXml.ToXmlString();
					var doc = new XmlDocument();
					doc.LoadXml(_xmlString);
					var xslDoc = new XslCompiledTransform();

					// The stylesheet name uses the first two letters of the culture code, so
					// "en-US" gives EnterpriseEmailAVDetails_en.xslt in the install folder.
					var xsltPath = Path.Combine(Utility.GetInstallPath(), "EnterpriseEmailAVDetails_" + Utility.GetCultureCodeFromVSSConfig(VssConfigCache.Config.InstalledLanguage).Substring(0, 2) + ".xslt");
					xslDoc.Load(xsltPath);

					var sb = new StringBuilder();
					var writer = new StringWriter(sb);
					try
					{
						xslDoc.Transform(doc, null, writer);
					}
					catch (Exception ToLog)
					{
						// A failed transform is logged and returns without adding any SMTP
						// objects.
						Logger.Instance.Error(ToLog, "Failed to transforom Email AV Event with: {0}", xsltPath);
						return;
					}

					var subject = string.Format(StringResources.EmailAVEventXmlConverter_Subject, Utility.GetEnumDescription((EmailAVActionEnum)XmlData.EmailAvEvent.ActionID), XmlData.AgentIdentity.MachineName);
					
					// Each notification address gets its own HTML message with the same subject
					// and body.
					foreach (var email in PolicyXml.ActiveProtectionSettings.EmailAVNotifications.List)
					{
						_smtpObjects.Add(
							new EmailXmlData()
							{
								To = email.EmailAddress,
								Subject = subject,
								Body = sb.ToString(),
								IsHtmlBody = true,
							});
					}
				}
				else
				{
					foreach (var email in PolicyXml.ActiveProtectionSettings.EmailAVNotifications.List)
					{
						var hostedEmailXml = new Enterprise.Arsenal.Service.HostedEmailAlertsXmlData()
						{
							MailType = (int)MailTypeEnum.EmailAVNotification,
							ComputerName = XmlData.AgentIdentity.MachineName,
							FoundAt = XmlData.ScanDate.ToShortDateString() + " " + XmlData.ScanDate.ToShortTimeString(),
							MailFrom = VssConfigCache.Config.EmailServerParameters.FromAddress,
							MailTo = email.EmailAddress,
							PolicyName = PolicyXml.DisplayName,
							SiteName = VssConfigCache.Config.SiteName,
							LanguageCode = VssConfigCache.Config.InstalledLanguage,
						};
						// A hosted alert is queued only when ThreatID is positive.
						if (XmlData.EmailAvEvent.ThreatID > 0)
						{
							try
							{
								var threatName = DBALCache.DBAL.GetThreatInfomationWithThreatID(XmlData.EmailAvEvent.ThreatID, hostedEmailXml.LanguageCode);
								hostedEmailXml.List.Add(new Enterprise.Arsenal.Service.AlertThreatXmlData(threatName.ThreatName));
							}
							catch
							{
								// Any lookup failure falls back to the ThreatNotFound text
								// formatted with the raw ID, so the alert still gets a threat
								// entry.
								var emergencyThreat = new AddAllowedThreatsDetailDAO()
								{
									ThreatName = string.Format(StringResources.ThreatNotFound, XmlData.EmailAvEvent.ThreatID)
								};
								hostedEmailXml.List.Add(new Enterprise.Arsenal.Service.AlertThreatXmlData(emergencyThreat.ThreatName));
							}
							_hostedObjects.Add(hostedEmailXml);
						}
					}
				}
			}
			catch(Exception ToLog)
			{
				// Errors are logged at trace level and swallowed, and objects added before the
				// failure stay queued.
				Logger.Instance.Trace(string.Format("Failed to generate email for EmailAV Event, policy={0} - {1} EX: {2}", XmlData.AgentIdentity.PolicyGuid, XmlData.AgentIdentity.PolicyName, Utility.GetExMessage(ToLog)));
			}
		}
	}
}
