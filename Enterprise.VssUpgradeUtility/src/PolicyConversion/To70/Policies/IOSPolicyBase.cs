/*
 * Abstract serializable base holding the common iOS payload fields. It is marked for
 * XmlSerializer, with each element named like its property, and for DataContract serialization.
 * Organization defaults to "Example Organization" and version to 1. The remaining string
 * properties are auto-properties that stay null until set. Display name and organization are
 * virtual, so derived payload classes can override them.
 */
using System;

using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Enterprise.VssUpgradeUtility.PolicyConversion.To70.Policies
{
    /// <summary>
    /// iOS Specific Policy base
    /// </summary>
    [DataContract]
    [Serializable()]
    public abstract class IOSPolicyBase
    {
        /// <summary>
        /// These defaults come from field initializers. XmlSerializer runs the default constructor,
        /// so they hold when an element is missing. DataContractSerializer builds objects without
        /// running constructors or initializers, so a missing element leaves organization null and
        /// version 0.
        /// </summary>
        private string _payloadOrganization = "Example Organization";
        private int _payloadVersion = 1;

        /// <summary>
        /// Description
        /// </summary>
        [XmlElement("PayloadDescription")]
        [DataMember]
        public string PayloadDescription { get; set; }
        /// <summary>
        /// Display Name
        /// </summary>
        [XmlElement("PayloadDisplayName")]
        [DataMember]
        public virtual string PayloadDisplayName { get; set; }
        /// <summary>
        /// Payload Identifier
        /// </summary>
        [XmlElement("PayloadIdentifier")]
        [DataMember]
        public string PayloadIdentifier { get; set; }
        /// <summary>
        /// Payload Organization.
        /// </summary>
        [XmlElement("PayloadOrganization")]
        [DataMember]
        public virtual string PayloadOrganization
        {
            get { return _payloadOrganization; }
            set { _payloadOrganization = value; }
        }
        /// <summary>
        /// Payload Type
        /// </summary>
        [XmlElement("PayloadType")]
        [DataMember]
        public string PayloadType { get; set; }
        /// <summary>
        /// UUID
        /// </summary>
        [XmlElement("PayloadUUID")]
        [DataMember]
        public string PayloadUUID { get; set; }
        /// <summary>
        /// Version
        /// </summary>
        [XmlElement("PayloadVersion")]
        [DataMember]
        public int PayloadVersion
        {
            get { return _payloadVersion;  }
            set { _payloadVersion = value; }
        }
    }
}
