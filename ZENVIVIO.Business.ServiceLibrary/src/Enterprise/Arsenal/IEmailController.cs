namespace Enterprise.Arsenal
{
    using System.Net.Mail;
    using Configuration;
    using Service;

    /// <summary>
    /// Sends the site's mail through the configured SMTP server.
    /// </summary>
    public interface IEmailController
    {
        bool IsSMTPServerConfigured { get; }

        void SendMail(HostedEmailAlertsXmlData hostedEmailAlertsXmlData);

        void SendMail(EmailXmlData mailToSend);

        void SendEmail(Email.EmailData emailData);

        /// <summary>
        /// Takes the server settings as an argument, so they need not be the configured ones.
        /// </summary>
        bool SendTestMail(EmailServerSettingsXmlData ess, string emailSubject, string emailBody, bool isBodyHtml);

        void SendTheMailMessage(MailMessage mail);
    }
}
