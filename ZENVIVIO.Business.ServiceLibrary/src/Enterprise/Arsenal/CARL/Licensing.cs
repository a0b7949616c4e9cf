namespace Enterprise.Arsenal.CARL
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// SOAP client of the CARL licensing web service (VssConfig.CARLUrl): license sync, hosted
    /// email notifications and the connectivity ping.
    /// </summary>
    [WebServiceBinding(Name = "LicensingSoap", Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class Licensing : SoapHttpClientProtocol
    {
        public Licensing()
        {
            Url = Properties.Settings.Default.Arsenal_CARL_Licensing;
        }

        /// <summary>
        /// True when the service answers.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Ping", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool Ping()
        {
            object[] results = Invoke("Ping", new object[0]);
            return (bool)results[0];
        }

        /// <summary>
        /// Sends a hosted email alert; returns an empty string on success, else the error text.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Notification", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Notification(string siteGuid, string xmlData, string digest)
        {
            object[] results = Invoke("Notification", new object[] { siteGuid, xmlData, digest });
            return (string)results[0];
        }

        /// <summary>
        /// Sends the site's license, its agents' licenses and its encrypted usage data; returns the
        /// license the service grants, as XML.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/SyncLicenseEx3", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SyncLicenseEx3(string licenseXml, string agentLicenseXml, string licensingData)
        {
            object[] results = Invoke("SyncLicenseEx3", new object[] { licenseXml, agentLicenseXml, licensingData });
            return (string)results[0];
        }
    }
}
