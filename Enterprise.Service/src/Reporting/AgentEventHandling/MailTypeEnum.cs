using Enterprise.Arsenal.Data;

namespace Enterprise.Service.Reporting.AgentEventHandling
{
    /// <summary>
    /// Kinds of hosted email sent for agent events. HostedEmailAlertsXmlData reads its MailType as
    /// an EmailAlertTypeEnum, so the values are taken from there.
    /// </summary>
    public enum MailTypeEnum
    {
        EmailAVNotification = EmailAlertTypeEnum.EmailAVAlert
    }
}
