using System.Collections.Generic;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.Common.Enums;

namespace Enterprise.Arsenal.Deployment
{
    ///  <summary>
    ///  Object represnting the result of the login attempt of a soon to be deploy endpoint.
    ///  </summary>
    public class LoginResult
    {
        ///  <summary>
        ///  Status field
        ///  </summary>
        public LastAgentDeployStatusEnum Status { get; set; }
        ///  <summary>
        ///  Indicates whether or not more 'tell me about' information is availible.
        ///  </summary>
        public bool IsAdditionalInformationAvailable { get; set; }
        ///  <summary>
        ///  Gets or sets the logged in user.
        ///  </summary>
        public string LoggedInUser { get; set; }
        ///  <summary>
        ///  Gets or sets the name of the operation system.
        ///  </summary>
        public string OperationSystemName { get; set; }
        ///  <summary>
        ///  Gets or sets the device type.
        ///  </summary>
        public AgentDeviceTypeEnum DeviceType { get; set; }
        ///  <summary>
        ///  Gets or sets the type of the computer.
        ///  </summary>
        public ComputerTypeEnum ComputerType { get; set; }
        ///  <summary>
        ///  Gets or sets the vm role.
        ///  </summary>
        public int VMRole { get; set; }
        ///  <summary>
        ///  Gets or sets the foreign agent GUID.
        ///  </summary>
        public string ForeignAgentGuid { get; set; }
        ///  <summary>
        ///   Gets or sets the domain.
        ///   </summary>
        public string Domain { get; set; }
        ///  <summary>
        ///   Gets or sets the DNS host name.
        ///   </summary>
        public string DNSHostName { get; set; }
        ///  <summary>
        ///  Gets or sets the mac address.
        ///  </summary>
        public string MACAddress { get; set; }
        ///  <summary>
        ///  Gets or sets if Hypervisor security is enabled.
        ///  </summary>
        public bool HypervisorEnabled { get; set; }
        ///  <summary>
        ///  Gets or sets the list of Virtual Machines.
        ///  </summary>
        public List<VMEntry> VirtualMachines { get; set; }

        ///  <summary>
        ///  Initializes a new instance of the <see cref="LoginResult" /> class.
        ///  </summary>
        ///  <param name="status">The status.</param>
        public LoginResult(LastAgentDeployStatusEnum status)
        {
            // Only the status comes from the caller. Every other field starts as a non-null
            // default, a physical Windows workstation with empty strings and an empty VM list, so
            // callers can fill in just what the login discovered.
            Status = status;
            IsAdditionalInformationAvailable = false;
            DeviceType = AgentDeviceTypeEnum.WindowsWorkstation;
            ComputerType = ComputerTypeEnum.WORKSTATION;
            LoggedInUser = string.Empty;
            OperationSystemName = string.Empty;
            Domain = string.Empty;
            DNSHostName = string.Empty;
            MACAddress = string.Empty;
            ForeignAgentGuid = string.Empty;
            VirtualMachines = new List<VMEntry>();
        }//LoginResult.Constructor()
    }//class LoginResult
}//namespace Enterprise.Arsenal.Deployment
