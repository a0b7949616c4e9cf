/*
 * Builds the set of machines a policy deploys to by filling one shared Hashtable through a fixed
 * sequence of scope kinds: IP ranges, subnets, machine lists, Active Directory queries, and
 * finally exclusions. Each private Resolve overload handles one scope kind and writes into that
 * table. IP range and subnet scopes store each address string as both key and value, while machine
 * list and AD scopes store names with null values. Exclusions run last so they can remove entries
 * added by any earlier step. Inside the public Resolve, errors are logged rather than thrown, and
 * whatever was collected so far is still returned.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Net;
using ZENVIVIO.Business.Common.Extensions.Net;
using Enterprise.Logging;
using System.DirectoryServices;
using System.Net.Sockets;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Deployment
{
    /// <summary>
    /// Resolves the deployment scopes of a policy into a hashtable of machine names and IP addresses
    /// </summary>
    public class Scopes
    {
        #region Methods
        /// <summary>
        /// Returns a table keyed by IP address strings or machine names. The five calls below must
        /// keep this order, because the exclusion step can only remove entries that already exist.
        /// </summary>
        public static Hashtable Resolve(PolicyXmlData policy)
        {
            // Duplicates collapse to one key. The IP paths assign through the indexer, and the
            // name paths catch the duplicate-key exception from Add.
            Hashtable ht = new Hashtable();

            try
            {
                Logger.Instance.Trace("Starting to resolve scopes for policy '{0}'.", policy.Name);

                Logger.Instance.Trace("Starting to resolve IP Range Scopes for policy '{0}'", policy.Name);
                Resolve(policy.DeploymentSettings.Scopes.IpRangeScopes, ht);

                Logger.Instance.Trace("Starting to resolve Subnet Mask Scopes for policy '{0}', already got {1} items", policy.Name, ht.Count);
                Resolve(policy.DeploymentSettings.Scopes.SubnetScopes, ht);

                Logger.Instance.Trace("Starting to resolve Machine List Scopes for policy '{0}', already got {1} items", policy.Name, ht.Count);
                // Passing false selects add mode. The same overload is called with true for
                // exclusions below.
                Resolve(policy.DeploymentSettings.Scopes.MachineListScopes, ht, false);

                Logger.Instance.Trace("Starting to resolve AD Queries for policy '{0}', already got {1} items", policy.Name, ht.Count);
                Resolve(policy.DeploymentSettings.Scopes.ActiveDirectoryScopes, ht);

                Logger.Instance.Trace("Starting to resolve Exclusion List Scopes for policy '{0}', already got {1} items", policy.Name, ht.Count);
                // An entry removed here cannot be added back, because no step runs after this one.
                Resolve(policy.DeploymentSettings.Scopes.ExclusionScopes, ht, true);

                Logger.Instance.Trace("Finished resolving scopes for policy '{0}', got {1} items", policy.Name, ht.Count);
            }
            catch (Exception e)
            {
                // An exception that reaches here skips the remaining steps, but ht is still
                // returned with what was gathered before it.
                Logger.Instance.Error(e, "Failed to resolve scopes for policy {0}.",  policy.Name);
            }//catch
            return ht;
        }//Resolve()

        #region IP range
        /// <summary>
        /// Resolves the IP range scopes.
        /// </summary>
        private static void Resolve(PolicyDeploymentIpRangeScopes ipRangeScopes, Hashtable ht)
        {
            // Each range is resolved on its own, and a bad range is logged inside the call without
            // stopping the others.
            foreach (PolicyDeploymentIpRangeScope s in ipRangeScopes.Scopes)
            {
                Resolve(s.FromIPAddress, s.ToIPAddress, ht);
            }
        }//ResolveIpRangeScopes()

        /// <summary>
        /// Resolves the IP range.
        /// </summary>
        /// <param name="fromIP">From IP.</param>
        /// <param name="toIP">To IP.</param>
        /// <param name="ht">The ht.</param>
        private static void Resolve(IPAddress fromIP, IPAddress toIP, Hashtable ht)
        {
            try
            {
                // Only a range accepted by IsValidIPRange is expanded. Otherwise an error is
                // logged and nothing is added.
                if (fromIP.IsValidIPRange(toIP))
                {
                    AddressFamily addrType = fromIP.AddressFamily;

                    if (addrType == AddressFamily.InterNetwork || addrType == AddressFamily.InterNetworkV6)
                    {
                        Scopes.ResolveIPRange(fromIP, toIP, ht);
                    }//if
                    else
                    {
                        // Any address family other than IPv4 or IPv6 is thrown here and logged by
                        // the catch just below, so the caller never sees it.
                        throw new Exception("Invalid IP address type.");
                    }//else
                }//if
                else
                {
                    Logger.Instance.Error("IP range is not valid. From {0}, to: {1}", fromIP, toIP);
                }//else
            }//try
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Failed to resolve IP Range scope.");
            }//catch
        }//Resolve()

        /// <summary>
        /// Called when the expansion results in a range of IPs.  Loops through
        /// all the IPs in the range and calls the standard IP add functions.
        /// </summary>
        /// <param name="fromIP">From IP.</param>
        /// <param name="toIP">To IP.</param>
        /// <param name="ht">Hashtable object.</param>
        private static void ResolveIPRange(IPAddress fromIP, IPAddress toIP, Hashtable ht)
        {
            byte[] startBytes = fromIP.GetAddressBytes();
            byte[] stopBytes = toIP.GetAddressBytes();
            // startBytes is the cursor, advanced in place by IncrementBytes until it passes
            // stopBytes.
            bool keepLooping = true;

            // The current address is added before the comparison, so the start address is always
            // included.
            while (keepLooping)
            {
                string ip = new IPAddress(startBytes).ToString();
                // Indexer assignment overwrites instead of throwing, so an address covered by two
                // scopes stays a single entry.
                ht[ip] = ip; //Simulate a Put operation as in Java

                // See if we need to increment the current IP
                IncrementBytes(startBytes.Length - 1, startBytes, stopBytes, ht);

                for (int i = 0; i < startBytes.Length; i++)
                {
                    if (startBytes[i] < stopBytes[i])
                    {
                        break;
                    }
                    else if (startBytes[i] > stopBytes[i])
                    {
                        keepLooping = false;
                        break;
                    }
                }
            }
        }//ResolveIPRange()

        /// <summary>
        /// Increments the address bytes by one, carrying into the higher bytes.
        /// </summary>
        /// <param name="index">Index of the byte to increment.</param>
        /// <param name="from">Current address bytes.</param>
        /// <param name="to">Last address bytes of the range.</param>
        /// <param name="ht">Hashtable object.</param>
        private static void IncrementBytes(int index, byte[] from, byte[] to, Hashtable ht)
        {
            if (from[index] == 255)
            {
                if (from[index - 1] == 255)
                {
                    from[index] = 0;
                    IncrementBytes(index - 1, from, to, ht);
                    return;
                }//if
                from[index - 1]++;
                from[index] = 0;
                return;
            }//if
            from[index]++;
        }//IncrementBytes()
        #endregion

        #region Subnet address
        /// <summary>
        /// Each subnet is resolved on its own. A failure is logged inside the call, so later
        /// subnets still run.
        /// </summary>
        private static void Resolve(PolicyDeploymentSubnetScopes subnetScopes, Hashtable ht)
        {
            foreach (PolicyDeploymentSubnetScope s in subnetScopes.Scopes)
            {
                Resolve(s, ht);
            }//foreach
        }//Resolve()

        private static void Resolve(PolicyDeploymentSubnetScope scope, Hashtable ht)
        {
            try
            {
                IPAddress startAddress;
                IPAddress endAddress;
                // The subnet is turned into its first and last address and then sent through the
                // same IP range path, so its entries are keyed the same way as range entries.
                CalculateHostAddressRange(scope.HostAddressIP, scope.SubnetMaskIP, out startAddress, out endAddress);

                Resolve(startAddress, endAddress, ht);

            }//try
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Failed to resolve subnet scope.");
            }//catch
        }//Resolve()

        private static void CalculateHostAddressRange(IPAddress hostAddress, IPAddress subnetMask, 
            out IPAddress startAddress, out IPAddress endAddress)
        {
            // Mixing an IPv4 host with an IPv6 mask, or the reverse, throws, and the subnet
            // Resolve above logs it.
            if (hostAddress.AddressFamily != subnetMask.AddressFamily)
            {
                throw new Exception("Host address and subnet mask types are different.");
            }//if

            // Both checks throw on failure, which abandons this subnet before any range is
            // computed.
            Scopes.AssertSubnetHostAddress(hostAddress.ToString());
            Scopes.AssertSubnetMask(subnetMask.ToString());

            AddressFamily addrType = hostAddress.AddressFamily;

            if (addrType == AddressFamily.InterNetwork || addrType == AddressFamily.InterNetworkV6)
            {
                byte[] ipAddr = hostAddress.GetAddressBytes();
                byte[] mask = subnetMask.GetAddressBytes();

                byte[] start = new byte[ipAddr.Length];
                byte[] stop = new byte[ipAddr.Length];


                for (int i = 0; i < ipAddr.Length; i++)
                {
                    start[i] = (byte)(ipAddr[i] & mask[i]);
                    // ~mask[i] is computed as an int, and the byte cast keeps its low 8 bits. A
                    // mask byte of 0 therefore gives 255 in stop, and a mask byte of 255 leaves
                    // the host byte unchanged.
                    stop[i] = (byte)(ipAddr[i] | (~mask[i]));
                }//for

                startAddress = new IPAddress(start);
                endAddress = new IPAddress(stop);
            }//if
            else
            {
                throw new Exception("Invalid IP address type.");
            }//else
        }//CalculateHostAddressRange()

        /// <summary>
        /// Asserts the subnet mask.
        /// </summary>
        /// <param name="maskString">The mask string.</param>
        public static void AssertSubnetMask(string maskString)
        {
            try
            {
                IPAddress ipaddr = null;
                // Fails both when the string does not parse and when the parsed address is
                // rejected by IsValidSubnetMask.
                if (
                    !IPAddress.TryParse(maskString, out ipaddr) 
                    || !ipaddr.IsValidSubnetMask()
                    )
                {
                    throw new Exception("Invalid Subnet Mask");
                }//if
            }//try
            catch (Exception e)
            {
                // Logs the offending input together with the message, then rethrows so the caller
                // can abandon the scope.
                Logger.Instance.Error("{0}: {1}", maskString, e.Message);
                throw e;
            }//catch
        }//AssertSubnetMask()

        /// <summary>
        /// Asserts the subnet host address.
        /// </summary>
        /// <param name="ipString">The host address string.</param>
        public static void AssertSubnetHostAddress(string ipString)
        {
            try
            {
                IPAddress ipaddr = null;
                // The loopback and zero checks below test the string as written, by its prefix or
                // by exact match, and not the parsed address.
                if (!IPAddress.TryParse(ipString, out ipaddr))
                {
                    throw new Exception("Invalid IP Address");
                }//if
                else if (ipString.StartsWith("127."))
                {
                    throw new Exception("127.x.x.x host addresses are unusable");
                }//else if
                else if (ipString.StartsWith("0."))
                {
                    throw new Exception("0.x.x.x host addresses are unusable");
                }//else if
                else if (ipString.Equals("::"))
                {
                    throw new Exception(":: host addresses are unusable");
                }//else if
                else if (ipString.Equals("::1"))
                {
                   throw new Exception("::1 host addresses are unusable");
                }//else if
            }
            catch (Exception e)
            {
                // Logs the input string with the reason, then rethrows to the caller.
                Logger.Instance.Error("{0}: {1}", ipString, e.Message);
                throw e;
            }//catch
        }//AssertSubnetHostName

        #endregion

        /// <summary>
        /// Resolves the MachineListScopes and ExclusionScopes.
        /// </summary>
        /// <param name="machineScopes">List with machine names and IP.</param>
        /// <param name="ht">Hash table to contain all resolved client machines</param>
        /// <param name="isExclusionScopes">Indicating if the items are to add or remove from the hash table.</param>
        private static void Resolve(PolicyDeploymentMachineListScopes machineScopes, Hashtable ht, bool isExclusionScopes)
        {
            // A blank entry throws to this outer try, which stops the rest of the list. Entries
            // processed before it keep their effect.
            try
            {
                foreach (PolicyDeploymentMachineListScope s in machineScopes.Scopes)                
                {
                    if (string.IsNullOrEmpty(s.Machine))
                    {
                        throw new Exception("One or more Ip Addresses or computer names are blank");
                    }//if
                    else if (!isExclusionScopes)
                    {
                        try
                        {
                            //Resolve if a value is an IP
                            IPAddress ip = null;
                            if (IPAddress.TryParse(s.Machine, out ip))
                            {
                                string machine = string.Empty;
                                try
                                {
                                    IPHostEntry ipHost = System.Net.Dns.GetHostEntry(s.Machine);
                                    if (ipHost.HostName != s.Machine)
                                    {
                                        string[] hostNameArray = ipHost.HostName.ToUpper().Split('.');
                                        machine = hostNameArray[0];
                                    }//if
                                    else
                                    {
                                        machine = s.Machine;
                                    }//else
                                    try
                                    {
                                        // Hashtable.Add throws on an existing key, and that case
                                        // is logged as a skipped duplicate.
                                        ht.Add(machine, null);
                                        Logger.Instance.Verbose("Adding by resolved name:" + machine);
                                    }
                                    catch
                                    {
                                        Logger.Instance.Verbose("Duplicate, Skipping:" + s.Machine);
                                    }//catch	
                                }
                                catch
                                {
                                    // When the lookup fails, the raw IP is stored. A duplicate
                                    // here throws to the catch at the end of the add branch.
                                    ht.Add(s.Machine, null);
                                    Logger.Instance.Verbose("Error resolving, adding machine:" + s.Machine);
                                }//catch
                            }
                            else
                            {
                                // A non-IP name is stored exactly as written, without case change.
                                // With the default case-sensitive comparer, pc7 and PC7 are
                                // different keys.
                                ht.Add(s.Machine, null);
                                Logger.Instance.Verbose("Adding machine:" + s.Machine);
                            }//else
                        }
                        catch
                        {
                            Logger.Instance.Verbose("Duplicate, Skipping:" + s.Machine);
                        }//catch
                    }
                    else //exclude from list
                    {
                        // The literal entry is removed first, which does nothing if it is absent.
                        // DNS is then used to remove the other forms this host may have been
                        // stored under.
                        ht.Remove(s.Machine);
                        try
                        {
                            IPAddress ip = null;
                            IPAddress.TryParse(s.Machine, out ip);
                            IPHostEntry ipHost = System.Net.Dns.GetHostEntry(s.Machine);
                            // Compares the uppercase host name with the entry as typed, so a
                            // lowercase entry also causes the full uppercase name to be removed.
                            if (ipHost.HostName.ToUpper() != s.Machine)
                            {
                                ht.Remove(ipHost.HostName.ToUpper());
                            }//if
                            // Removes the uppercase short name, which is the form the add branch
                            // and the AD scope store.
                            ht.Remove(ipHost.HostName.ToUpper().Split('.')[0]);
                            IPAddress[] ipList = ipHost.AddressList;
                            if (ipList != null && ipList.Length > 0)
                            {

                                foreach (IPAddress ip1 in ipList)
                                {
                                    // Removes only addresses without a colon, meaning IPv4, other
                                    // than the entry itself, which was already removed. This
                                    // clears addresses that range or subnet scopes added for the
                                    // same host.
                                    if (
                                    !ip1.ToString().Contains(":")
                                     && ip1.ToString() != s.Machine
                                    )
                                    {

                                        ht.Remove(ip1.ToString());
                                    }//if
                                }//foreach
                            }//if
                        }
                        catch
                        {
                            // we don't care if the resolution fails
                        }//catch
                    }//else
                }//foreach
            }//try
            catch (Exception e)
            {
                Logger.Instance.Error(e, "Failed to resolve machine list scope.");
            }//catch
        }//Resolve()

        /// <summary>
        /// Resolves the active directory scopes.
        /// </summary>
        /// <param name="adScopes">The ad scopes.</param>
        /// <param name="ht">The ht.</param>
        private static void Resolve(PolicyDeploymentActiveDirectoryScopes adScopes, Hashtable ht)
        {
            // Each AD scope is resolved on its own, and errors are logged inside the call.
            foreach (PolicyDeploymentActiveDirectoryScope s in adScopes.Scopes)
            {
                Resolve(s, ht);
            }//foreach
        }//Resolve()

        /// <summary>
        /// Resolves the specified deployment active directory scope.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <param name="ht">The ht.</param>
        private static void Resolve(PolicyDeploymentActiveDirectoryScope scope, Hashtable ht)
        {
            try
            {
                // A path that does not exist is only traced and skipped, so no entries are added
                // for it.
                if (DirectoryEntry.Exists(scope.Path))
                {
                    using (DirectoryEntry entry = new DirectoryEntry(scope.Path))
                    {
                        using (DirectorySearcher ds = new DirectorySearcher(entry))
                        {
                            // Restricts the search to computer objects below the scope path.
                            ds.Filter = "(objectClass=computer)";
                            using (SearchResultCollection results = ds.FindAll())
                            {
                                foreach (SearchResult result in results)
                                {
                                    string machineName;
                                    using (DirectoryEntry computerEntry = result.GetDirectoryEntry())
                                    {
                                        // Name is the relative name such as "CN=pc7". Substring(3)
                                        // drops that three-character prefix and the rest is
                                        // uppercased, so it becomes PC7 and matches the short-name
                                        // form used elsewhere.
                                        machineName = computerEntry.Name.ToString().Substring(3).ToUpper();
                                    }//using
                                    try
                                    {
                                        // A computer already present, whether from another scope
                                        // or an earlier result, throws ArgumentException, which is
                                        // ignored.
                                        ht.Add(machineName, null);
                                    }
                                    catch (ArgumentException)
                                    {
                                        // don't care about duplicates
                                    }//catch
                                }//foreach
                            }//using
                        }//using
                    }//using
                }
                else
                {
                    Logger.Instance.Trace("Failed to resolve AD scope (\"{0}\"). The directory entry does not exist.", scope.Path);
                }//else
            }//try
            catch (Exception ex)
            {
                // Logs the path, or a placeholder when the scope itself is null.
                Logger.Instance.Error(ex, "Invalid AD Path (\"{0}\")", scope!=null?scope.Path:"NULL SCOPE");
            }//catch
        }//Resolve()
        #endregion
    }//class Scopes
}//namespace Enterprise.Arsenal.Deployment
