/*
 * Holds one email alert as a serializable record and converts it to and from XML text with
 * XmlSerializer. Scalar fields are written as attributes on a HostedEmailAlert root, while
 * threats, attachments and CIDs become child elements built from the two small types below.
 * ToXmlString and FromXmlString make the round trip, and the CreatedAt attribute carries the
 * creation time across it. ToString reduces the alert to its threat names.
 */
namespace Enterprise.Arsenal.Service
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;

    [Serializable()]
    [XmlRoot("HostedEmailAlert")]
    public class HostedEmailAlertsXmlData
    {
        /// <summary>
        /// XmlSerializer runs this constructor before applying parsed values, so any attribute or
        /// element missing from the XML keeps the default set here, including a creation time equal
        /// to the moment of parsing.
        /// </summary>
        public HostedEmailAlertsXmlData()
        {
            MailType = 0;

            MailTo = string.Empty;
            MailFrom = string.Empty;
            SiteName = string.Empty;
            PolicyName = string.Empty;
            ComputerName = string.Empty;
            FoundAt = string.Empty;
            LanguageCode = "EN";
            Body = string.Empty;
            Subject = string.Empty;
            Attachments = new List<AttachmentData>();
            List = new List<AlertThreatXmlData>();
            CIDs = new List<string>();

            // This field is add for retrieve only.
            // So we can count the alert send duration.
            createdAtDate = DateTime.UtcNow;
        }

        [XmlIgnore]
        public Enterprise.Arsenal.Data.EmailAlertTypeEnum MailTypeEnum
        {
            // Reinterprets the stored integer as the enum without any range check; serialization
            // only ever sees the integer MailType.
            get { return (Enterprise.Arsenal.Data.EmailAlertTypeEnum)MailType; }
        }

        [XmlAttribute(AttributeName = "MailType", DataType = "int")]
        public int MailType { get; set; }

        [XmlAttribute(AttributeName = "MailTo", DataType = "string")]
        public string MailTo { get; set; }

        [XmlAttribute(AttributeName = "MailFrom", DataType = "string")]
        public string MailFrom { get; set; }

        [XmlAttribute(AttributeName = "SiteName", DataType = "string")]
        public string SiteName { get; set; }

        [XmlAttribute(AttributeName = "PolicyName", DataType = "string")]
        public string PolicyName { get; set; }

        [XmlAttribute(AttributeName = "ComputerName", DataType = "string")]
        public string ComputerName { get; set; }

        [XmlAttribute(AttributeName = "FoundAt", DataType = "string")]
        public string FoundAt { get; set; }

        [XmlAttribute(AttributeName = "LanguageCode", DataType = "string")]
        public string LanguageCode { get; set; }

        [XmlAttribute(AttributeName = "Body", DataType = "string")]
        public string Body { get; set; }

        [XmlAttribute(AttributeName = "Subject", DataType = "string")]
        public string Subject { get; set; }

        /// <summary>
        /// Because XmlElement sits on a list, each threat is written as a repeated AlertThreats
        /// element directly under the root, with no wrapping element around them.
        /// </summary>
        [XmlElement(Type = typeof(AlertThreatXmlData), ElementName = "AlertThreats")]
        public List<AlertThreatXmlData> List { get; set; }

        /// <summary>
        /// Written as an Attachments wrapper element holding one Attachment element per item; CIDs
        /// below follows the same pattern with CID items.
        /// </summary>
        [XmlArrayItem(ElementName = "Attachment")]
        public List<AttachmentData> Attachments { get; set; }

        [XmlArrayItem(ElementName = "CID")]
        public List<string> CIDs { get; set; }

        // This field is add for retrieve only.
        // So we can count the alert send duration.
        [XmlIgnore()]
        public DateTime createdAtDate;

        [XmlAttribute(AttributeName = "CreatedAt")]
        public string CreatedAt
        {
            // The invariant culture's default date format drops fractions of a second and the
            // DateTimeKind, so after a round trip the time is truncated to whole seconds and
            // parsed back with Kind Unspecified.
            get { return createdAtDate.ToString(CultureInfo.InvariantCulture); ; }
            // Throws FormatException when the attribute text is not a parseable date, and that
            // error surfaces through FromXmlString.
            set { createdAtDate = DateTime.Parse(value, CultureInfo.InvariantCulture); }
        }

        public string ToXmlString()
        {
            using (StringWriter sw = new StringWriter())
            {
                XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();
                // Registering an empty prefix with an empty namespace stops the serializer from
                // adding the xsi and xsd namespace declarations to the root element.
                xmlns.Add("", "");

                XmlSerializer serializer = new XmlSerializer(typeof(HostedEmailAlertsXmlData));
                serializer.Serialize(sw, this, xmlns);

                String xmlString = sw.ToString();
                sw.Close();

                return xmlString;
            }
        }

        public static HostedEmailAlertsXmlData FromXmlString(string xmlStr)
        {
            using (StringReader stringReader = new StringReader(xmlStr))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(HostedEmailAlertsXmlData));
                // Throws InvalidOperationException if the text is not well-formed XML or its root
                // element is not HostedEmailAlert.
                HostedEmailAlertsXmlData resultInstance = (HostedEmailAlertsXmlData)serializer.Deserialize(stringReader);
                stringReader.Close();

                return resultInstance;
            }
        }

        /// <summary>
        /// Returns each threat name on its own line, each followed by a line break; an alert with
        /// no threats yields an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            foreach (AlertThreatXmlData data in List)
            {
                result.AppendLine(data.ThreatName);
            }
            return result.ToString();
        }
    }

    public sealed class AttachmentData
    {
        [XmlAttribute(AttributeName = "Name", DataType = "string")]
        public string Name { get; set; }

        /// <summary>
        /// The property name differs from its XML name, so the file content is read from and
        /// written to the Data attribute.
        /// </summary>
        [XmlAttribute(AttributeName = "Data", DataType = "string")]
        public string Base64Data { get; set; }

        public AttachmentData()
        {
            Name = string.Empty;
            Base64Data = string.Empty;
        }
    }

    public sealed class AlertThreatXmlData
    {
        #region Constructor.

        /// <summary>
        /// Initialize a new instance of XmlAlertThreatData class.
        /// </summary>
        public AlertThreatXmlData()
        {
            ThreatName = string.Empty;
        }

        /// <summary>
        /// Initialize a new instance of XmlAlertThreatData class.
        /// </summary>
        /// <param name="threatName"></param>
        public AlertThreatXmlData(string threatName)
        {
            this.ThreatName = threatName;
        }

        #endregion Const.

        [XmlAttribute(AttributeName = "ThreatName", DataType = "string")]
        public string ThreatName { get; set; }

        /// <summary>
        /// Copies only ThreatName, the type's single property; Update below copies the same field
        /// into an existing instance.
        /// </summary>
        public AlertThreatXmlData Clone()
        {
            return new AlertThreatXmlData()
            {
                ThreatName = ThreatName,
            };
        }

        public void Update(AlertThreatXmlData chgData)
        {
            this.ThreatName = chgData.ThreatName;
        }
    }
}
