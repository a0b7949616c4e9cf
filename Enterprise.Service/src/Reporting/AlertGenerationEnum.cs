using Enterprise.Arsenal.Data;

namespace Enterprise.Service.Reporting
{
    /// <summary>
    /// Mail types of the hosted alerts the event converters generate (HostedEmailAlertsXmlData.MailType,
    /// read as an EmailAlertTypeEnum).
    /// </summary>
    public enum AlertGenerationEnum
    {
        SendAPAlerts = EmailAlertTypeEnum.APAlert
    }
}
