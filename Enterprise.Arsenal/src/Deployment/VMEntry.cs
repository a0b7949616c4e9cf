using ZENVIVIO.Business.Common.Enums;

namespace Enterprise.Arsenal.Deployment
{
    /// <summary>
    /// Class representing VMEntry
    /// </summary>
    public class VMEntry
    {
        /// <summary>
        /// Gets or sets the foreign agent GUID.
        /// </summary>
        public string ForeignAgentGuid { get; set; }
        /// <summary>
        /// Gets or sets the foreign parent agent GUID.
        /// </summary>
        public string ForeignParentAgentGuid { get; set; }
        /// <summary>
        /// Gets or sets the VM role.
        /// </summary>
        public int VMRole { get; set; }
        /// <summary>
        /// Gets or sets the IPv4 address.
        /// </summary>
        public string NetworkAddressIPv4 { get; set; }
        /// <summary>
        /// Gets or sets the name of the VM OS.
        /// </summary>
        public string OperationSystemName { get; set; }
        /// <summary>
        /// Gets or sets the name of the VM FQDN.
        /// </summary>
        public string FullyQualifiedDomainName { get; set; }

        /// <summary>
        /// A new entry defaults to the guest VM role, with empty, non-null text fields.
        /// </summary>
        public VMEntry(string foreignAgentGuid, string foreignParentAgentGuid)
        {
            this.ForeignParentAgentGuid = foreignParentAgentGuid;
            this.ForeignAgentGuid = foreignAgentGuid;
            this.VMRole = (int)Data.VMRoleEnum.HyperV_VM;
            this.NetworkAddressIPv4 = string.Empty;
            this.OperationSystemName = string.Empty;
            this.FullyQualifiedDomainName = string.Empty;
        }//VMEntry()
    }
}
