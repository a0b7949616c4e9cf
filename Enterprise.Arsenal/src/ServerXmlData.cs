/*
 * Holds one server entry (a name, a numeric type and a port), serialized as XML attributes. Type
 * is the stored value; TypeEnum casts to and from it, and TypeDesc writes the enum name. The
 * three-argument constructor accepts only the Policy, Update and Reporting types. The
 * parameterless constructor, used by XmlSerializer and Clone, defaults to Policy and checks
 * nothing.
 */
using System;
using System.Xml.Serialization;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Low level data class for serialization of the settings for Agent Settings.
    /// Represents a single instance of the settings object representation
    /// of the setting.
    /// </summary>
    [Serializable]
    public sealed class ServerXmlData
    {
        public ServerXmlData()
        {
            this.TypeEnum = ServerTypesEnum.Policy;
        }

        public ServerXmlData(string name, int type, int port)
        {
            switch (type)
            {
                case (int)ServerTypesEnum.Policy:
                case (int)ServerTypesEnum.Update:
                case (int)ServerTypesEnum.Reporting:
                    //ok
                    break;
                // Any other number is logged together with the valid names and values, and then
                // the constructor throws, so no object with that type is created.
                default:
                    Logger.Instance.Error(StringResources.RES_InvalidServerType, type, ServerTypesEnum.Policy.ToString(), (int)ServerTypesEnum.Policy, ServerTypesEnum.Update.ToString(), (int)ServerTypesEnum.Update, ServerTypesEnum.Reporting.ToString(), (int)ServerTypesEnum.Reporting);
                    throw new Exception("Invalid Server Type");
            }

            this.Name = name;
            this.Type = type;
            this.Port = port;
        }

        [XmlAttribute("Name", DataType = "string")]
        public string Name { get; set; }

        [XmlAttribute("Type", DataType = "int")]
        public int Type { get; set; }

        [XmlIgnore]
        public ServerTypesEnum TypeEnum
        {
            get { return (ServerTypesEnum)this.Type; }
            set { this.Type = (int)value; }
        }

        [XmlAttribute("TypeDesc", DataType = "string")]
        public string TypeDesc
        {
            get { return this.TypeEnum.ToString(); }
            // The empty setter lets XmlSerializer include the attribute on write while discarding
            // any value read back; the name is always recomputed from Type.
            set { }
        }

        [XmlAttribute("Port", DataType = "int")]
        public int Port { get; set; }


        public ServerXmlData Clone()
        {
            ServerXmlData _clone = new ServerXmlData
            {
                Name = this.Name,
                Type = this.Type,
                Port = this.Port
            };
            return _clone;
        }


    }
}
