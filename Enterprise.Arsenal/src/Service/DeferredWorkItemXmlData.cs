using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ZENVIVIO.Foundation.Entities;

namespace Enterprise.Arsenal.Service
{
    /// <summary>
    /// A deferred work item as an agent receives it: its type (DeferredWorkItemTypeEnum number and
    /// name) and its data.
    /// </summary>
    [Serializable]
    [XmlRoot("DeferredWorkItem")]
    public class DeferredWorkItemXmlData : SerializableBase<DeferredWorkItemXmlData>
    {
        public DeferredWorkItemXmlData()
        {
            Type = string.Empty;
            TypeDesc = string.Empty;
            Data = string.Empty;
        }

        [XmlAttribute("Type")]
        public string Type { get; set; }

        [XmlAttribute("TypeDesc")]
        public string TypeDesc { get; set; }

        [XmlText]
        public string Data { get; set; }
    }

    /// <summary>
    /// The deferred work items of a response.
    /// </summary>
    [Serializable]
    public class DeferredWorkItemsXmlData
    {
        public DeferredWorkItemsXmlData()
        {
            List = new List<DeferredWorkItemXmlData>();
        }

        [XmlElement("DeferredWorkItem", Type = typeof(DeferredWorkItemXmlData))]
        public List<DeferredWorkItemXmlData> List { get; set; }

        public void Add(string type, string typeDesc, string data)
        {
            List.Add(new DeferredWorkItemXmlData { Type = type, TypeDesc = typeDesc, Data = data });
        }
    }

    /// <summary>
    /// The service's answer to an agent's request (for example Hello to the policy service), with
    /// the deferred work waiting for the agent.
    /// </summary>
    [Serializable]
    [XmlRoot("ServiceRequestResponse")]
    public class ServiceRequestResponse : SerializableBase<ServiceRequestResponse>
    {
        public ServiceRequestResponse()
        {
            Type = string.Empty;
            Service = string.Empty;
            DeferredWorkItems = new DeferredWorkItemsXmlData();
        }

        [XmlAttribute("Type")]
        public string Type { get; set; }

        [XmlAttribute("Service")]
        public string Service { get; set; }

        [XmlElement("DeferredWorkItems")]
        public DeferredWorkItemsXmlData DeferredWorkItems { get; set; }
    }
}
