/*
 * Abstract base for mobile policy payloads that carries the shared payload fields, written both as
 * XML elements and as data contract members. PayloadOrganization and PayloadVersion are backed by
 * initialized fields, and PayloadDisplayName and PayloadOrganization are virtual so subclasses can
 * replace them.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Enterprise.Arsenal.Policy.MobilePolicy
{
    [Serializable]
    [DataContract]
    public abstract class MobilePolicyBase
    {     
        protected MobilePolicyBase()
        {
        }
 
        [XmlElement("PayloadDescription")]
        [DataMember]
        public string PayloadDescription { get; set; }

        [XmlElement("PayloadDisplayName")]
        [DataMember]
        public virtual string PayloadDisplayName { get; set; }

        [XmlElement("PayloadIdentifier")]
        [DataMember]
        public string PayloadIdentifier { get; set; }

        /// <summary>
        /// XmlSerializer runs constructors and keeps this default when the element is absent.
        /// DataContractSerializer skips field initializers, so there an absent element leaves null.
        /// </summary>
        private string _payloadOrganization = "GaldeRel Security Clearwater";

        [XmlElement("PayloadOrganization")]
        [DataMember]
        public virtual string PayloadOrganization
        {
            get { return _payloadOrganization; }
            set { _payloadOrganization = value; }
        }

        [XmlElement("PayloadType")]
        [DataMember]
        public string PayloadType { get; set; }

        [XmlElement("PayloadUUID")]
        [DataMember]
        public string PayloadUUID { get; set; }

        /// <summary>
        /// Payload version starts at 1 for new instances.
        /// </summary>
        private int _payloadVersion = 1;

        [XmlElement("PayloadVersion")]
        [DataMember]
        public int PayloadVersion
        {
            get { return _payloadVersion; }
            set { _payloadVersion = value; }
        }
    }
}
