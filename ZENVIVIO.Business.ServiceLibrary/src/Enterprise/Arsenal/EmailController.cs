/*
 * Sends alert email by two routes: directly over SMTP with SmtpClient, using the controller's
 * EmailServerSettings, or through the remote Notification call of CARL.Licensing, which receives
 * serialized HostedEmailAlertsXmlData and a digest. SendEmail and the two static Hyper-V helpers
 * choose SMTP when a server name, a sender and a recipient are all set, and otherwise fall back to
 * the remote call. Both SendMail overloads and SendTestMail first filter addresses through
 * EmailAddressHandler and return without sending when no usable sender or recipient remains.
 * SendTestMail briefly swaps the instance settings, because SendTheMailMessage always reads
 * EmailServerSettings.
 */
namespace Enterprise.Arsenal
{
    using System;
    using System.Net;
    using System.Net.Mail;
    using Service;
    using CARL;
    using Configuration;
    using Logging;
    using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
    using ZENVIVIO.Business.ServiceLibrary.Configuration;
    using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;
    /// <summary>
    /// Email sending.
    /// </summary>
    public class EmailController : IEmailController
    {
        /// <summary>
        /// Read by SendTheMailMessage for the server, port and credentials, and by the SMTP
        /// SendMail overload for the sender. SendTestMail replaces it for the length of one send.
        /// </summary>
        public EmailServerSettingsXmlData EmailServerSettings { get; set; }

        /// <summary>
        /// True only when settings exist with a server name, a nonzero port and a sender address.
        /// It is computed once in the constructor, so later changes to EmailServerSettings do not
        /// update it.
        /// </summary>
        private bool _isSMTPServerConfigured;
        public bool IsSMTPServerConfigured
        {
            get
            {
                return _isSMTPServerConfigured;
            }
        }

        public EmailController(IVssConfig config)
        {
            this.EmailServerSettings = config.EmailServerParameters;
            this._isSMTPServerConfigured = this.EmailServerSettings != null && !string.IsNullOrEmpty(this.EmailServerSettings.EmailServerName) &&
                                           this.EmailServerSettings.EmailServerPort != 0 &&
                                           !string.IsNullOrEmpty(this.EmailServerSettings.FromAddress);
        }

        public static bool IsValidEmailAddress(string emailAddress)
        {
            try
            {
                var validEmail = new System.Net.Mail.MailAddress(emailAddress);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        /// <summary>
        /// Remote route; no SMTP server is involved. The handler checks MailFrom and MailTo, and if
        /// either fails the method returns before contacting the service. The service URL and proxy
        /// come from VssConfigCache.Config.
        /// </summary>
        public void SendMail(HostedEmailAlertsXmlData hostedEmailAlertsXmlData)
        {
            EmailAddressHandler emailHandler = new EmailAddressHandler(hostedEmailAlertsXmlData.MailFrom, hostedEmailAlertsXmlData.MailTo);
            if (!emailHandler.CanSendEmail)
                return;

            CARL.Licensing licensing = new CARL.Licensing();
            licensing.Url = VssConfigCache.Config.CARLUrl;

            string xmlDataSerialized = hostedEmailAlertsXmlData.ToXmlString();

            licensing.Proxy = WebProxyHelper.CreateWebProxy(new Uri(licensing.Url), VssConfigCache.Config.ProxyParameters);
            // The digest is built from the license key, the handler's filtered From and To, and
            // the site name, in that order.
            var digest = Utility.CreateUnicodeDigest(new[]
            {
                CseLicenseCache.License.LicenseKey,
                emailHandler.FromEmail,
                emailHandler.ToEmail,
                hostedEmailAlertsXmlData.SiteName
            });
            // Only a non-empty string returned by Notification is logged, as an error. Exceptions
            // from the call are not caught here and reach the caller.
            var licensingResult = licensing.Notification(DBALCache.SiteGuid, xmlDataSerialized, digest);
            if (licensingResult != string.Empty)
                Logger.Instance.Error(licensingResult);

        }
        /// <summary>
        /// The sender is always EmailServerSettings.FromAddress; mailToSend.From is not read. The
        /// filtered recipients are passed as one comma-separated string, which MailMessage turns
        /// into several recipients. The message is disposed after SendTheMailMessage returns.
        /// </summary>
        public void SendMail(EmailXmlData mailToSend)
        {
            EmailAddressHandler emailHandler = new EmailAddressHandler(EmailServerSettings.FromAddress, mailToSend.To);
            if (!emailHandler.CanSendEmail)
                return;
            using (MailMessage mail = new MailMessage(emailHandler.FromEmail, emailHandler.ToEmail, mailToSend.Subject, mailToSend.Body))
            {                 
                mail.IsBodyHtml = mailToSend.IsHtmlBody;
                SendTheMailMessage(mail);
            }

        }

        /// <summary>
        /// The remote route gets the same body and subject as the SMTP route. Any exception,
        /// including one from null settings or a null server name, is logged with the email kind
        /// and not rethrown.
        /// </summary>
        public void SendEmail(Arsenal.Email.EmailData emailData)
        {
            try
            {
                if (EmailServerSettings.EmailServerName.Length > 0 &&
                    !string.IsNullOrEmpty(EmailServerSettings.FromAddress) && !string.IsNullOrEmpty(EmailServerSettings.VssAlertsRecipientAddress))
                {
                    var email = new EmailXmlData
                    {
                        Body = emailData.Body,
                        Subject = emailData.Subject,
                        To = EmailServerSettings.VssAlertsRecipientAddress,
                        From = EmailServerSettings.FromAddress,
                        IsHtmlBody = false
                    };
                    Logger.Instance.Trace("Sending {0} email notification. Server configuration. SERVER NAME: {1}, FROM: {2} TO: {3}",
                                          emailData.Kind,
                                          EmailServerSettings.EmailServerName,
                                          EmailServerSettings.FromAddress,
                                          EmailServerSettings.VssAlertsRecipientAddress);
                    SendMail(email);
                }
                else
                {
                    Logger.Instance.Trace("Attempting to send {0} email through the ZENVIVIO Business Email Service...", emailData.Kind);
                    
                    var hostedEmailAlertsXmlData = new HostedEmailAlertsXmlData()
                    {
                        Body = emailData.Body,
                        Subject = emailData.Subject,
                        LanguageCode = VssConfigCache.Config.InstalledLanguage,
                        SiteName = VssConfigCache.Config.SiteName,
                        MailType = 7,
                        MailTo = EmailServerSettings.VssAlertsRecipientAddress,
                        MailFrom = EmailServerSettings.FromAddress,
                    };
                    SendMail(hostedEmailAlertsXmlData);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Could not send {0} email.", emailData.Kind);
            }
        }

        /// <summary>
        /// Builds a fresh controller from VssConfigCache.Config, so on the SMTP route the server,
        /// port, credentials and sender come from that config. Here ess decides the route, gives
        /// the recipient, and gives both addresses on the remote route. The remote route does not
        /// pass subject or body; the host names travel as ComputerName.
        /// </summary>
        public static void SendEmailForExpiredHyperVLicense(EmailServerSettingsXmlData ess, string subject, string body, string hostNames)
        {
            EmailController emailController = new EmailController(VssConfigCache.Config);
            try
            {
                if (ess.EmailServerName.Length > 0 &&
                !string.IsNullOrEmpty(ess.FromAddress) && !string.IsNullOrEmpty(ess.VssAlertsRecipientAddress))
                {
                    var email = new EmailXmlData
                    {
                        Body = body,
                        Subject = subject,
                        To = ess.VssAlertsRecipientAddress,
                        From = ess.FromAddress,
                        IsHtmlBody = false,
                    };
                    Logger.Instance.Trace("Sending expired Hyper-V license email notification. Server configuration. SERVER NAME: {0}, FROM: {1} TO: {2}",
                                          ess.EmailServerName,
                                          ess.FromAddress,
                                          ess.VssAlertsRecipientAddress);
                    emailController.SendMail(email);
                }
                else
                {
                    Logger.Instance.Trace("Skipping expired Hyper-V host email notification. Server is not fully configured. SERVER NAME: {0}, FROM: {1} TO: {2}",
                                          ess.EmailServerName,
                                          ess.FromAddress,
                                          ess.VssAlertsRecipientAddress);
                    Logger.Instance.Trace("Attempting to send email through the ZENVIVIO Business Email Service...");
                    var hostedEmailAlertsXmlData = new HostedEmailAlertsXmlData()
                    {
                        ComputerName = hostNames,
                        LanguageCode = VssConfigCache.Config.InstalledLanguage,
                        SiteName = VssConfigCache.Config.SiteName,
                        MailType = 6,
                        MailTo = ess.VssAlertsRecipientAddress,
                        MailFrom = ess.FromAddress,
                    };
                    emailController.SendMail(hostedEmailAlertsXmlData);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Could not send email.");
            }
        }

        /// <summary>
        /// Follows the same flow as SendEmailForExpiredHyperVLicense, except that the SMTP message
        /// is sent as HTML and the remote payload carries one computer name with its own MailType.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        public static void SendEmailForIgnoredHyperVHost(EmailServerSettingsXmlData ess, string subject, string body, string computerName)
        {
            EmailController emailController = new EmailController(VssConfigCache.Config);
            try
            {
                if (ess.EmailServerName.Length > 0 &&
                   !string.IsNullOrEmpty(ess.FromAddress) && !string.IsNullOrEmpty(ess.VssAlertsRecipientAddress))
                {
                    var email = new EmailXmlData
                    {
                        Body = body,
                        Subject = subject,
                        To = ess.VssAlertsRecipientAddress,
                        From = ess.FromAddress,
                        IsHtmlBody = true,
                    };
                    Logger.Instance.Trace("Sending ignored Hyper-V host email notification. Server configuration. SERVER NAME: {0}, FROM: {1} TO: {2}",
                                          ess.EmailServerName,
                                          ess.FromAddress,
                                          ess.VssAlertsRecipientAddress);
                    emailController.SendMail(email);
                }
                else
                {
                    Logger.Instance.Trace("Skipping ignored Hyper-V host email notification. Server is not fully configured. SERVER NAME: {0}, FROM: {1} TO: {2}",
                                          ess.EmailServerName,
                                          ess.FromAddress,
                                          ess.VssAlertsRecipientAddress);
                    Logger.Instance.Trace("Attempting to send email through the ZENVIVIO Business Email Service...");
                    var hostedEmailAlertsXmlData = new HostedEmailAlertsXmlData()
                    {
                        ComputerName = computerName,
                        LanguageCode = VssConfigCache.Config.InstalledLanguage,
                        SiteName = VssConfigCache.Config.SiteName,
                        MailType = 5,
                        MailTo = ess.VssAlertsRecipientAddress,
                        MailFrom = ess.FromAddress,
                    };
                    emailController.SendMail(hostedEmailAlertsXmlData);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Could not sent email.");
            }
        }

        /// <summary>
        /// Returns true only after a message was handed to the SMTP client, or after the remote
        /// call returned without throwing. Missing addresses, rejected addresses and exceptions all
        /// give false. An empty server name selects the remote route instead of skipping the send.
        /// </summary>
        public bool SendTestMail(EmailServerSettingsXmlData ess, string emailSubject, string emailBody, bool isBodyHtml)
        {
            if (ess.EmailServerName.Length > 0)
            {
                try
                {
                    if (string.IsNullOrEmpty(ess.FromAddress) || string.IsNullOrEmpty(ess.VssAlertsRecipientAddress))
                    {
                        Logger.Instance.Verbose("Skipping email notification. To: {0} From: {1}", ess.VssAlertsRecipientAddress, ess.FromAddress);
                    }
                    else
                    {
                        Logger.Instance.Verbose("Sending email with notification. To: {0} From: {1} Subject: {2}",
                                                ess.VssAlertsRecipientAddress,
                                                ess.FromAddress,
                                                emailSubject);
                        EmailAddressHandler emailHandler = new EmailAddressHandler(ess.FromAddress, ess.VssAlertsRecipientAddress);
                        if (!emailHandler.CanSendEmail)
                            return false;
                        using (MailMessage mail = new MailMessage(emailHandler.FromEmail, emailHandler.ToEmail, emailSubject, emailBody))
                        {
                            mail.IsBodyHtml = isBodyHtml;
                            // Swaps in the tested settings so SendTheMailMessage connects using
                            // ess. The finally block restores the configured settings even when
                            // sending throws, and the exception then reaches the outer catch.
                            EmailServerSettingsXmlData storedSettings = EmailServerSettings;
                            EmailServerSettings = ess;
                            try
                            {
                                SendTheMailMessage(mail);
                            }
                            finally
                            {
                                EmailServerSettings = storedSettings;
                            }
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "To: {0}, From:{1}, Server:{2}, Port:{3}, User:{4}", ess.VssAlertsRecipientAddress, ess.FromAddress, ess.EmailServerName, ess.EmailServerPort, ess.UserName);
                }
            }
            else
            {
                //Hosted over eclipse
                try
                {
                    // Filters the addresses up front so false can be returned. SendMail then
                    // builds its own handler from these already filtered values.
                    EmailAddressHandler emailHandler = new EmailAddressHandler(ess.FromAddress, ess.VssAlertsRecipientAddress);
                    if (!emailHandler.CanSendEmail)
                        return false;

                    var hostedEmailAlertsXmlData = new HostedEmailAlertsXmlData()
                    {
                        LanguageCode = VssConfigCache.Config.InstalledLanguage,
                        SiteName = VssConfigCache.Config.SiteName,
                        MailType = 0, // dummy email
                        MailTo = emailHandler.ToEmail,
                        MailFrom = emailHandler.FromEmail,
                    };
                    SendMail(hostedEmailAlertsXmlData);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Error sending hosted email.");
                }
            }
            return false;
        }

        /// <summary>
        /// Shared by both SMTP paths. An empty server name ends the call after a verbose log. When
        /// AuthRequired is set, the domain is added to the credential only if it is non-empty. Send
        /// failures from SmtpClient are not caught here.
        /// </summary>
        public void SendTheMailMessage(MailMessage mail)
        {

            //If EmailServerName is not configured, no email is sent
            if (EmailServerSettings.EmailServerName.Length == 0)
            {
                Logger.Instance.Verbose("Email server not configured, email alert not sent");
                return;
            }
            SmtpClient client = new SmtpClient(EmailServerSettings.EmailServerName, EmailServerSettings.EmailServerPort);
            if (EmailServerSettings.AuthRequired)
            {
                if (EmailServerSettings.Domain.Length > 0)
                {
                    client.Credentials = new NetworkCredential(EmailServerSettings.UserName, EmailServerSettings.PasswordClearText, EmailServerSettings.Domain);
                }
                else
                {
                    client.Credentials = new NetworkCredential(EmailServerSettings.UserName, EmailServerSettings.PasswordClearText);
                }
            }
            client.Send(mail);
        }


    }
}
