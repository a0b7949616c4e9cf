/*
 * Holds one notification email address as an XML attribute. The parameterless constructor lets
 * XmlSerializer create instances while reading. Clone builds a new instance with the same address
 * string, so later edits to either object stay separate.
 */
using System;
using System.Xml.Serialization;
using ZENVIVIO.Business.Common.Cryptography;

namespace Enterprise.Arsenal
{
    [Serializable]
    public sealed class EmailAVNotificationXmlData
    {
        public EmailAVNotificationXmlData()
        {
        }

        public EmailAVNotificationXmlData(string emailAddress)
        {
            this.EmailAddress = emailAddress;
        }

        [XmlAttribute("EmailAddress", DataType = "string")]
        public string EmailAddress { get; set; }

        public EmailAVNotificationXmlData Clone()
        {
            EmailAVNotificationXmlData _clone = new EmailAVNotificationXmlData
            {
                 EmailAddress = this.EmailAddress

            };

            return _clone;
        }

    }
}
