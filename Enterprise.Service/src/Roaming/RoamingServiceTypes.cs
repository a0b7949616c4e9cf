namespace Enterprise.Service.Roaming
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Identifies the site to the roaming service.
    /// </summary>
    [DataContract(Name = "SiteIdentity", Namespace = "https://roaming.galderel.com/2013/10/16/Contracts")]
    public class SiteIdentity
    {
        [DataMember]
        public string SiteGUID { get; set; }

        [DataMember]
        public string SiteName { get; set; }
    }

    /// <summary>
    /// One message relayed by the roaming service: agent calls (hello, event, policy request) on
    /// the way in, deferred work on the way out. RowId is the relay's id of the message.
    /// </summary>
    [DataContract(Name = "RoamingMessage", Namespace = "https://roaming.galderel.com/2013/10/16/Contracts")]
    public class RoamingMessage
    {
        [DataMember]
        public int RowId { get; set; }

        [DataMember]
        public string SiteGUID { get; set; }

        [DataMember]
        public string AgentGUID { get; set; }

        [DataMember]
        public string PolicyGuid { get; set; }

        [DataMember]
        public int MessageType { get; set; }

        [DataMember]
        public string Digest { get; set; }

        [DataMember]
        public string Payload { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IRoamingServiceChannel : IRoamingService, System.ServiceModel.IClientChannel
    {
    }
}
