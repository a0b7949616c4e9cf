/*
 * Probes a remote Windows host over WMI with the supplied credentials and fills a LoginResult with
 * what it finds. Login connects to the root\cimv2 namespace with packet-level authentication. If
 * WMI rejects explicit credentials because the target is the local machine, Login checks the
 * credentials against the domain and reconnects under the current process identity. Once
 * connected, static helpers query chassis, operating system, domain role, MAC address and hardware
 * UUID; each writes into the shared LoginResult and logs and swallows its own failures, so a
 * partial result can still come back. Their order matters, because later helpers read fields
 * written by earlier ones.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security;
using System.Xml.Linq;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Deployment;
using Enterprise.Arsenal.Helpers.WMI;
using Enterprise.Logging;
using ZENVIVIO.Business.Common.Enums;

namespace ZENVIVIO.Business.ServiceLibrary.Deployment
{
    /// <summary>
    /// The Login Through Login Windows Management  Instrumentation  (WMI) Class
    /// Used to manage the Login Methodolgoy through System management.
    /// </summary>
    public class LoginThroughWMI : ILoginMethodology
    {
        /// <summary>
        /// Used to Login through System Management.
        /// </summary>
        /// <param name="agentNameOrIP"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="domain"></param>
        /// <returns></returns>
        public LoginResult Login(string agentNameOrIP, string userName, string password, string domain)
        {
            // Overload that always allows the local-credentials fallback in the five-argument
            // Login.
            return Login(agentNameOrIP, userName, password, domain, true);
        }

        /// <summary>
        /// Login through WMI
        /// </summary>
        /// <param name="agentNameOrIP"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="domain"></param>
        /// <returns></returns>
        public LoginResult Login(string agentNameOrIP, string userName, string password, string domain, bool attemptImpersonation)
        {
            // The result starts as AccessFailed. Every early return, and any exception caught by
            // the outer handler, leaves it at that status; only a full pass through the queries
            // sets LoginSuccessful.
            LoginResult ret = new LoginResult(LastAgentDeployStatusEnum.AccessFailed);
            try
            {
                bool impersonate = false;
                // With an empty domain the account is qualified by the host itself. For example,
                // agent "srv01" and user "admin" give "srv01\admin". Each connect uses a 30-second
                // timeout.
                ConnectionOptions co = new ConnectionOptions
                                   {
                                       Authentication = AuthenticationLevel.Packet,
                                        Impersonation = ImpersonationLevel.Impersonate,
                                        Timeout = new TimeSpan(0, 0, 30),
                                        Username = string.Format("{0}\\{1}", string.IsNullOrEmpty(domain)? agentNameOrIP:domain, userName),
                                        Password = password
                                   };

                // The logged account is the qualified name, but the password is never logged.
                Logger.Instance.Debug("Try to login to {0} through WMI - impersonate user {1}", agentNameOrIP, co.Username);
                // The scope is bound to the remote root\cimv2 namespace, where the Win32_* classes
                // queried below live.
                ManagementScope ms = new ManagementScope(string.Format(@"\\{0}\root\cimv2", agentNameOrIP), co);

                try
                {
                    // Only ManagementException is handled here. A COMException or
                    // UnauthorizedAccessException from Connect skips this handler and reaches the
                    // catches further down, which set NotAvailable or AccessFailed.
                    try
                    {
                        Logger.Instance.Debug("Call ManagementScope.Connect ");
                        // Call Connect to validate WMI availability
                        ms.Connect(); // this is where COMException gets thrown
                    }
                    catch (ManagementException me)
                    {
                        Logger.Instance.Verbose("Catch ManagementException. WMI connect to {0} failed... {1}", agentNameOrIP, me.Message);
                        // LocalCredentials is the WMI status for explicit credentials used on a
                        // local connection. Only that case, and only when impersonation is
                        // allowed, gets the fallback; any other failure returns AccessFailed.
                        if (attemptImpersonation && me.ErrorCode == ManagementStatus.LocalCredentials)
                        {
                            Logger.Instance.Debug("Try to login to {0} through WMI - by impersonating account under which VSS is running.", agentNameOrIP);

                            // if failed, WMI is not possible
                            ms = new ManagementScope(string.Format(@"\\{0}\root\cimv2", agentNameOrIP), new ConnectionOptions { Timeout = new TimeSpan(0, 0, 30) });
                            // The replacement scope carries no username or password, so it
                            // connects as the identity the current process runs under.
                            ms.Connect();

                            // The context targets the domain of the current machine, so
                            // ValidateCredentials checks userName and password there.
                            PrincipalContext pc = new PrincipalContext(ContextType.Domain);

                            // The credentials are only accepted for the fallback if the domain
                            // confirms them; otherwise the result stays AccessFailed.
                            if (pc.ValidateCredentials(userName, password))
                            {
                                // Comparison is case-insensitive through ToLower. The supplied
                                // domain must match the machine's DNS domain name or the domain of
                                // the process user; otherwise the method returns AccessFailed.
                                if (IPGlobalProperties.GetIPGlobalProperties().DomainName.ToLower() == domain.ToLower() || Environment.UserDomainName.ToLower() == domain.ToLower())
                                {

                                }
                                else
                                {
                                    return ret;
                                }
                            }
                            else
                            {
                                return ret;
                            }
                            // From here on, impersonate tells the Hyper-V check to pass null
                            // credentials, so that connection also uses the process identity.
                            impersonate = true;
                        }
                        else
                        {
                            // Any ManagementException other than the local-credentials case ends
                            // the login with AccessFailed.
                            return ret;
                        }
                    }
                    //check  Type of Chassis Installed: desktop/server/laptop
                    IsChassisTypeNotebook(ms, ret);

                    //check Operation System
                    GetOperationSystemAndType(ms, ret);

                    // check domain role
                    GetDomainRoleAndLoggedInUser(ms, ret);

                    // check mac address
                    GetMACAddress(ms, ret);

                    // check host id
                    GetHostID(ms, ret);

                    //check to see if Hyper-V is enabled and query for child VMs
                    // VMs accessed via Msvm_ComputerSystem in the root/virtualization namespace
                    ManagementScope hypervisorScope = WMIHelper.IsHyperVRoleEnabled(agentNameOrIP, impersonate ? null : co.Username, impersonate ? null : password);
                    // The helper returns a scope only when the Hyper-V role is enabled and
                    // reachable; null means no virtualization data is gathered.
                    ret.HypervisorEnabled = hypervisorScope != null;

                    if (ret.HypervisorEnabled)
                    {
                        // GetVMInformation runs after GetHostID, so each VMEntry receives the
                        // ForeignAgentGuid already found for the host.
                        GetVMInformation(hypervisorScope, ret);
                        // The role becomes HyperV_Host only when at least one VM other than the
                        // host's own entry was found. An enabled hypervisor with no guests gives
                        // None.
                        ret.VMRole = (int)(ret.VirtualMachines.Count > 0 ? VMRoleEnum.HyperV_Host : VMRoleEnum.None);
                    }

                    // These flags are only reached when no exception escaped the queries; the
                    // individual helpers catch their own errors, so some fields may still be
                    // empty.
                    ret.IsAdditionalInformationAvailable = true;
                    ret.Status = LastAgentDeployStatusEnum.LoginSuccessful;
                }
                catch (UnauthorizedAccessException uae)
                {
                    Logger.Instance.Verbose("WMI Login to {0} failed. Unauthorized Access Attempt. {1}", agentNameOrIP, uae.Message);
                    // Unlike the COM and general cases below, an authorization failure is reported
                    // as a credential problem.
                    ret.Status = LastAgentDeployStatusEnum.AccessFailed;
                }
                catch (System.Runtime.InteropServices.COMException cOMException)
                {
                    Logger.Instance.Verbose("WMI connection to {0} failed in COM. This may be due to UAC being enabled on {0}. {1}", agentNameOrIP,cOMException.Message);
                    // COM failures, including ones thrown directly by Connect, are reported as
                    // NotAvailable rather than AccessFailed.
                    ret.Status = LastAgentDeployStatusEnum.NotAvailable;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Verbose("WMI connection to {0} failed. This may be due to UAC being enabled on {0}. {1}", agentNameOrIP, ex.Message);
                    ret.Status = LastAgentDeployStatusEnum.NotAvailable;
                }
            }
            catch (Exception ex)
            {
                // Reached only for failures outside the inner try, such as building the connection
                // options or the scope; the status stays AccessFailed.
                Logger.Instance.Verbose("WMI Login failed to {0}... {1}", agentNameOrIP, ex.Message);
            }

            Logger.Instance.Debug("WMI.Login Returns: {0}", ret.Status);
            return ret;
        }

        /// <summary>
        /// Check the Chassis Type Installed
        /// </summary>
        /// <param name="ms"></param>
        /// <param name="result"></param>
        private static void IsChassisTypeNotebook(ManagementScope ms, LoginResult result)
        {
            // Must run before GetOperationSystemAndType, which leaves ComputerType alone once this
            // method has set LAPTOP.
            try
            {
                ObjectQuery oCol = new ObjectQuery("SELECT * FROM Win32_SystemEnclosure");
                ManagementObjectSearcher moCol = new ManagementObjectSearcher(ms, oCol);
                foreach (ManagementObject mo in moCol.Get())
                {
                    // ChassisTypes is an array because an enclosure can report several types; a
                    // null value makes the loop move on to the next instance.
                    if (mo["ChassisTypes"] != null)
                    {
                        // taken from Win32 SDK
                        // Other (1), Unknown (2), Desktop (3), Low Profile Desktop (4), Pizza Box (5), Mini Tower (6), Tower (7), 
                        // Portable (8), Laptop (9), Notebook  (10), Hand Held (11), Docking Station (12), All in One (13), Sub-Notebook (14), 
                        // Space Saving (15), Lunch Box (16), Main System Chassis (17), Expansion Chassis (18), Sub-Chassis (19), 
                        // Bus Expansion Chassis (20), Peripheral Chassis (21), Storage Chassis (22), Rack-Mount Chassis (23), Sealed-Case PC (24)

                        ushort[] ChassisTypes = (ushort[])mo["ChassisTypes"];
                        // Example: [3] leaves ComputerType untouched and stops, while [8, 9] sets
                        // LAPTOP. Either way only the first instance with a non-null array is
                        // examined.
                        if (ChassisTypes.Any(ct => ct == 9 || ct == 10))
                        {
                            //Laptops chassis type will return as 9 or 10
                            result.ComputerType = ComputerTypeEnum.LAPTOP;
                            break;
                        }
                        else
                        {
                            // There should be only 1 instance of this class
                            // not a notebook
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("WMI IsChassisTypeNotebook failed {0}", ex.Message);
            }
        }

        /// <summary>
        /// Reads the first Win32_ComputerSystem instance into DeviceType, DNSHostName, Domain and
        /// LoggedInUser. Errors are logged and swallowed.
        /// </summary>
        private static void GetDomainRoleAndLoggedInUser(ManagementScope ms, LoginResult result)
        {
            try
            {
                ObjectQuery oCol = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");
                ManagementObjectSearcher moCol = new ManagementObjectSearcher(ms, oCol);
                foreach (ManagementObject mo in moCol.Get())
                {
                    // DomainRole. Indicates the computer system's role in a Windows domain. 
                    // Standalone Workstation (0), Member Workstation (1),  Standalone Server (2), Member Server (3), Backup Domain Controller (4),  Primary Domain Controller (5) 

                    ushort domainRole = (ushort)mo["DomainRole"];

                    // Roles 4 and 5 map to WindowsServer.
                    if (domainRole > 3) // PDC or BDC
                    {
                        result.DeviceType = AgentDeviceTypeEnum.WindowsServer;
                    }
                    else if (domainRole > 1) // Member Server
                    {
                        result.DeviceType = AgentDeviceTypeEnum.WindowsWorkstation;
                    }

                    // Null properties become empty strings. DNSHostName is later compared with VM
                    // names in GetVMInformation to drop the host's own entry.
                    result.DNSHostName = mo["DNSHostName"] == null ? string.Empty : mo["DNSHostName"].ToString();
                    result.Domain = mo["Domain"] == null ? string.Empty : mo["Domain"].ToString();
                    result.LoggedInUser = mo["UserName"] == null ? string.Empty : mo["UserName"].ToString();
                    // Only the first instance is used.
                    break;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("WMI GetDomainRoleAndLoggedInUser failed {0}", ex.Message);
            }
        }


        /// <summary>
        /// Sets OperationSystemName from Caption and, unless the chassis check already chose
        /// LAPTOP, derives ComputerType from ProductType.
        /// </summary>
        private static void GetOperationSystemAndType(ManagementScope ms, LoginResult result)
        {
            try
            {
                ObjectQuery oCol = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectSearcher moCol = new ManagementObjectSearcher(ms, oCol);
                string productType;

                foreach (ManagementObject mo in moCol.Get())
                {
                    result.OperationSystemName = mo["Caption"].ToString();
                    // The caption is stored even when ProductType is missing or the machine is a
                    // laptop; in those cases ComputerType keeps its existing value.
                    if (result.ComputerType == ComputerTypeEnum.LAPTOP || mo["ProductType"] == null)
                        break;
                    productType = mo["ProductType"].ToString();
                    // ProductType "1" means WORKSTATION. Any other non-null value, such as "2" or
                    // "3", means SERVER.
                    if (productType == "1")
                    {
                        result.ComputerType = ComputerTypeEnum.WORKSTATION;
                        break;
                    }
                    else
                    {
                        // 2 or 3
                        result.ComputerType = ComputerTypeEnum.SERVER;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("WMI GetOperationSystemName failed {0}", ex.Message);
            }
        }

        /// <summary>
        /// Takes the hardware UUID as ForeignAgentGuid and, when that is unusable, builds one from
        /// the MAC address. It must run after GetMACAddress for the fallback to have input.
        /// </summary>
        public static void GetHostID(ManagementScope ms, LoginResult result)
        {
            try
            {
                ObjectQuery oCol = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                ManagementObjectSearcher moCol = new ManagementObjectSearcher(ms, oCol);

                foreach (ManagementObject mo in moCol.Get())
                {
                    // The UUID is upper-cased so that comparisons against it do not depend on
                    // case.
                    result.ForeignAgentGuid = mo["UUID"].ToString().ToUpper();
                    break;
                }

                // An empty UUID, or the all-F value compared here, triggers the MAC-based
                // fallback. If MACAddress is also empty, ForeignAgentGuid stays as it is.
                if (string.IsNullOrEmpty(result.ForeignAgentGuid) || result.ForeignAgentGuid == "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF")
                {
                    // Formulate from MacAddress
                    if (!string.IsNullOrEmpty(result.MACAddress) )
                    {
                        byte[] macValues = new byte[6];
                        int i = 0;

                        // Each colon-separated pair is parsed as hex. A MAC with more than six
                        // parts or a non-hex pair throws, and the catch below leaves
                        // ForeignAgentGuid unchanged.
                        foreach (string s in result.MACAddress.Split(':'))
                        {
                            macValues[i] = byte.Parse(s, System.Globalization.NumberStyles.HexNumber);
                            i++;
                        }

                        // The six MAC bytes fill the start of an otherwise zero 16-byte array.
                        byte[] guidValues = new byte[16];
                        Array.Copy(macValues, guidValues, 6);
                        // Guid(byte[]) reads its first four bytes and next two bytes
                        // little-endian. Example: 00:1A:2B:3C:4D:5E gives
                        // "3C2B1A00-5E4D-0000-0000-000000000000".
                        Guid g2 = new Guid(guidValues);
                        result.ForeignAgentGuid = g2.ToString().ToUpper();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("WMI GetHostID failed {0}", ex.Message);
            }
        }

        /// <summary>
        /// Stores the MAC of the first matching adapter in result.MACAddress, which GetHostID can
        /// use as a fallback.
        /// </summary>
        private static void GetMACAddress(ManagementScope ms, LoginResult result)
        {
            try
            {
                // In C# the pattern reaches WQL as 'PCI\\%', which matches device IDs starting
                // with "PCI\", so only physical PCI adapters with a MAC are considered.
                ObjectQuery oCol = new ObjectQuery("SELECT MACAddress FROM Win32_NetworkAdapter WHERE MACAddress IS NOT NULL AND PNPDeviceID LIKE 'PCI\\\\%'");
                ManagementObjectSearcher moCol = new ManagementObjectSearcher(ms, oCol);

                foreach (ManagementObject mo in moCol.Get())
                {
                    // Only the first adapter returned is kept; their order is whatever WMI yields.
                    result.MACAddress = mo["MACAddress"].ToString();
                    break;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("WMI GetMACAddress failed {0}", ex.Message);
            }
        }

        /// <summary>
        /// Queries the Hyper-V namespace scope for Msvm_ComputerSystem and adds one VMEntry for
        /// each entry whose Name differs from the host's DNSHostName.
        /// </summary>
        public static void GetVMInformation(ManagementScope ms, LoginResult result)
        {
            try
            {
                ObjectQuery oCol = new ObjectQuery("SELECT * FROM Msvm_ComputerSystem");
                ManagementObjectSearcher moCol = new ManagementObjectSearcher(ms, oCol);

                foreach (ManagementObject mo in moCol.Get())
                {
                    // The host partition also appears as an Msvm_ComputerSystem instance;
                    // comparing its Name with DNSHostName keeps it out of the list. The comparison
                    // is case-sensitive.
                    if (result.DNSHostName != mo["Name"].ToString())
                    {
                        // Each VMEntry is built from the WMI Name and the host's ForeignAgentGuid.
                        // Its FullyQualifiedDomainName starts as the upper-cased ElementName and
                        // may be replaced by guest data.
                        VMEntry vm = new VMEntry(mo["Name"].ToString(), result.ForeignAgentGuid)
                                         {
                                             FullyQualifiedDomainName = mo["ElementName"].ToString().ToUpper(),
                                         };
                        result.VirtualMachines.Add(vm);
                    }
                }

                // Guest data is only queried when there is at least one VM to attach it to.
                if (result.VirtualMachines.Count > 0)
                {
                    QueryKvpExchangeComponent(ms, result);
                }
            }
            catch (ManagementException me)
            {
                Logger.Instance.Debug("WMI GetVMInformation failed: " + me.Message);
            }
        }

        /// <summary>
        /// Reads guest key-value pairs from Msvm_KvpExchangeComponent and copies FQDN, OS name and
        /// IPv4 address onto the matching VMEntry.
        /// </summary>
        private static void QueryKvpExchangeComponent(ManagementScope ms, LoginResult result)
        {
            ObjectQuery Query =
                new ObjectQuery("SELECT * FROM Msvm_KvpExchangeComponent");

            ManagementObjectSearcher MOS = new ManagementObjectSearcher(ms, Query);

            foreach (ManagementObject MO in MOS.Get())
            {
                try
                {
                    string vmName = MO["SystemName"].ToString();

                    // A component is matched by comparing its SystemName with each entry's
                    // ForeignAgentGuid; components with no match are skipped.
                    VMEntry vMEntry =
                        result.VirtualMachines.Where(vm => vm.ForeignAgentGuid == vmName).FirstOrDefault();

                    // A VM without guest exchange items keeps the values set in GetVMInformation.
                    if (vMEntry != null && MO["GuestIntrinsicExchangeItems"] != null)
                    {
                        string[] wmiValue = (string[])MO["GuestIntrinsicExchangeItems"];

                        foreach (string s in wmiValue)
                        {
                            // Each item is a separate XML document. The PROPERTY elements whose
                            // NAME attribute is "Name" and "Data" give the key and value through
                            // the first VALUE element under each.
                            XElement guestExchangeItems = XElement.Parse(s);
                            string name = guestExchangeItems.Descendants("PROPERTY").Where(e => e.Attribute("NAME").Value == "Name").
                                              Descendants("VALUE").First().Value;

                            string data = guestExchangeItems.Descendants("PROPERTY").Where(e => e.Attribute("NAME").Value == "Data").
                                            Descendants("VALUE").First().Value;

                            // Example: Name "FullyQualifiedDomainName" with Data "vm1.corp.local"
                            // sets "VM1.CORP.LOCAL". Empty data keeps the ElementName-based value.
                            // OSName and NetworkAddressIPv4 are copied as given, and other keys
                            // are ignored.
                            if (name == "FullyQualifiedDomainName" && !string.IsNullOrEmpty(data))
                            {
                                vMEntry.FullyQualifiedDomainName = data.ToUpper();
                            }
                            else if (name == "OSName")
                            {
                                vMEntry.OperationSystemName = data;
                            }
                            else if (name == "NetworkAddressIPv4")
                            {
                                vMEntry.NetworkAddressIPv4 = data;
                            }
                        }
                    }
                }
                catch (ManagementException me)
                {
                    Logger.Instance.Debug("WMI QueryKvpExchangeComponent failed: " + me.Message);
                }
            }
        }
    }
}
