using System;
using Enterprise.Arsenal.Policy.DeviceControl.Enums;
using ZENVIVIO.Foundation;

namespace Enterprise.Arsenal.Data
{
    /// <summary>
    /// Device Control Audit data
    /// </summary>
    /// <remarks>
    /// Documentation: 1.1_zenvivio_audit_api_arsenalconfig_proxy.docx - DeviceControlAudit
    /// </remarks>
    [Serializable]
    public class DeviceControlAuditData
    {
        /// <summary>
        /// Gets or sets the Policy Name
        /// </summary>
        /// <value>The Policy name.</value>
        /// <remarks>
        /// Used by DC/AH for auditing
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table
        /// </remarks>
        public string Policy { get; set; }

        /// <summary>
        /// Gets or sets the Policy GUID
        /// </summary>
        /// <value>The Policy GUID.</value>
        /// <remarks>
        /// Used by DC/AH for auditing
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table
        /// </remarks>
        public string PolicyGUID { get; set; }

        /// <summary>
        /// Gets or sets the time.
        /// </summary>
        /// <value>The time.</value>
        /// <remarks>
        /// Used by DC/AH/SA for auditing.
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table.
        /// </remarks>
        public DateTime Time { get; set; }

        /// <summary>
        /// Gets or sets the event type.
        /// </summary>
        /// <value>The event type.</value>
        /// <remarks>
        /// Used by DC for auditing
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table
        /// </remarks>
        public int EventType { get; set; }

        /// <summary>
        /// Gets the description of the event type.
        /// </summary>
        /// <value>The description of the event type.</value>
        /// <remarks>
        /// Used by AH for auditing
        /// </remarks>
        public string EventTypeDesc
        {
            // Casts the stored int straight to the enum, so a value with no matching member still
            // casts and is passed to Description as it stands.
            get { return ((DeviceControlEventTypeEnum)EventType).Description(); }
        }

        /// <summary>
        /// Gets or sets the name of the User
        /// </summary>
        /// <value>The name of the User.</value>
        /// <remarks>
        /// Used by DC/AH/SA for auditing
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table
        /// </remarks>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the User SID
        /// </summary>
        /// <value>The User SID.</value>
        /// <remarks>
        /// Used by DC/AH/SA for auditing
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table
        /// </remarks>
        public string UserSid { get; set; }

        /// <summary>
        /// Gets or sets the as the device type.
        /// </summary>
        /// <value>The device type.</value>
        /// <remarks>
        /// Used by DC/AH for auditing
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlTemplate, DeviceControlPolicy, DeviceControlEvent Table.
        /// </remarks>
        public int DeviceType { get; set; }

        /// <summary>
        /// Gets the description of the device type.
        /// </summary>
        /// <value>The description of the device type.</value>
        /// <remarks>
        /// Used by AH for auditing
        /// </remarks>
        public string DeviceTypeDesc
        {
            // Same cast as EventTypeDesc: the raw int becomes a DeviceTypeEnum whether or not a
            // member with that value exists.
            get { return ((DeviceTypeEnum)DeviceType).Description(); }
        }

        /// <summary>
        /// Gets or sets the name of the device.
        /// </summary>
        /// <value>The name of the device.</value>
        /// <remarks>
        /// Used by DC/AH/EM/SA for auditing
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table Used by DC/AH/EM/SA for auditing
        /// </remarks>
        public string DeviceName { get; set; }

        /// <summary>
        /// Gets or sets the Model ID
        /// </summary>
        /// <value>The Model ID.</value>
        /// <remarks>
        /// Used by DC/AH/EM&SA for auditing, except Network devices.
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table Used by DC/AH/EM/SA for auditing. Not applicable to Network devices
        /// </remarks>
        public string ModelID { get; set; }

        /// <summary>
        /// Gets or sets the Unique ID
        /// </summary>
        /// <value>The Unique ID.</value>
        /// <remarks>
        /// Used by DC/AH/EM&SA for auditing, except Network devices.
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table Used by DC/AH/EM/SA for auditing
        /// </remarks>
        public string UniqueID { get; set; }

        /// <summary>
        /// Gets or sets the Agent Name.
        /// </summary>
        /// <value>The Agent Name.</value>
        /// <remarks>
        /// Used by DC/AH/SA for auditing.
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table
        /// </remarks>
        public string AgentName { get; set; }

        /// <summary>
        /// Gets or sets the Strong ID.
        /// </summary>
        /// <value>The Strong ID.</value>
        /// <remarks>
        /// Used by DC/AH/EM&SA for auditing, except Network devices.
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table
        /// Used by DC/AH/EM/SA for auditing
        /// </remarks>
        public string StrongID { get; set; }

        /// <summary>
        /// Gets or sets the Other information.
        /// </summary>
        /// <value>The Other information.</value>
        /// <remarks>
        /// Used by DC/AH/SA for auditing
        /// Documentation: ZENVIVIO Enterprise x.x Database Schema.pdf - DeviceControlEvent Table
        /// </remarks>
        public string Other { get; set; }
    }
}
