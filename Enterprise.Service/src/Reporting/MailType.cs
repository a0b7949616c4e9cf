using Enterprise.Arsenal.Data;

namespace Enterprise.Service.Reporting
{
    /// <summary>
    /// Mail types of hosted email (HostedEmailAlertsXmlData.MailType, read as an
    /// EmailAlertTypeEnum).
    /// </summary>
    public static class MailType
    {
        public const int VESReport = (int)EmailAlertTypeEnum.Report;
    }
}
