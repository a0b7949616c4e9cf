/*
 * Reads local network adapter data from the Windows IP helper API and browses the network for
 * servers through the NetApi browse call, turning native structures into managed value types.
 * GetAdapters walks the native adapter linked list into NetworkAdapterInfo values, each holding an
 * IpAddressInfo array, and the static primary-address helpers pick from that result using
 * IpAddressInfo.CheckForBadAddress. A NetworkSniffer instance does its whole browse in the
 * constructor, copies each entry into a NetworkComputers value and frees the native buffer. After
 * that it only serves the copied array through its indexer, Length and enumerator, and browse
 * status codes are reported through LastError.
 */
using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// This class wraps IP address information for each network connection.
    /// </summary>
    public struct IpAddressInfo
    {
        /// <summary>
        /// Addresses are held as text, not parsed, and no format check happens on construction or
        /// assignment, so any string, including null, can be stored.
        /// </summary>
        private string _ipAddress;
        private string _netMask;
        private string _gatewayAddress;

        /// <summary>
        /// A value type: assigning or passing one copies the value, so changing a copy's property
        /// does not change the element stored in an array.
        /// </summary>
        public IpAddressInfo(string ipAddress, string netMask, string gatewayAddress)
        {
            _ipAddress = ipAddress;
            _netMask = netMask;
            _gatewayAddress = gatewayAddress;
        }

        public IpAddressInfo(string ipAddress, string netMask)
        {
            _ipAddress = ipAddress;
            _netMask = netMask;
            _gatewayAddress = "0.0.0.0";
        }

        #region Properties

        public string IpAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public string NetMask
        {
            get { return _netMask; }
            set { _netMask = value; }
        }
		
        public string Gateway
        {
            get { return _gatewayAddress; }
            set { _gatewayAddress = value; }
        }

        /// <summary>
        /// Returns true when the address must not be used: null, the all-zero text, any text
        /// starting with 169.254 unless listenOnAPIPA is set, or any text containing a colon, which
        /// rejects IPv6 forms. Matching is plain string comparison on the given text. E.g. an
        /// address starting with 169.254 gives true when listenOnAPIPA is false and false when it
        /// is true.
        /// </summary>
        public static bool CheckForBadAddress(string ipAddressStr, bool listenOnAPIPA)
        {
            if (ipAddressStr == null ||
                ipAddressStr.Equals("0.0.0.0") ||
                (ipAddressStr.StartsWith("169.254") && !listenOnAPIPA) ||
                ipAddressStr.Contains(":"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Writes one indented trace line, laid out to sit under the adapter header written by
        /// NetworkAdapterInfo.ToLogger.
        /// </summary>
        public void ToLogger()
        {
            Logger.Instance.Trace("    IP: {0}, Mask: {1}, Gateway: {2}", _ipAddress, _netMask, _gatewayAddress);
        }
    }

    /// <summary>
    /// This struct stores network adapter information collected via GetAdaptersInfo.
    /// </summary>
    public struct NetworkAdapterInfo
    {
        #region Private Properties
        /// <summary>
        /// GetAdapters sets this to true for each adapter it parses; a default-constructed value
        /// keeps false.
        /// </summary>
        private bool _isValid;
        private int _interfaceIndex;
        private string _interfaceType;
        private string _interfaceName;
        private string _interfaceDesc;
        private bool _interfaceDhcpEnabled;
        private string _dhcpServerAddress;
        /// <summary>
        /// For DHCP adapters these hold local times converted by GetAdapters; other adapters get
        /// the Unix epoch as a placeholder.
        /// </summary>
        private DateTime _dhcpLeaseObtained;
        private DateTime _dhcpLeaseExpires;
        private string _ipAddress;
        /// <summary>
        /// Holds every entry of the native address list in native order; GetAdapters treats the
        /// last entry as primary and copies it into _ipAddress and _subnetMask.
        /// </summary>
        private IpAddressInfo[] _ipAddressList;
        private string _subnetMask;
        private string _defaultGateway;
        private string _macAddress;
        private bool _hasWins;
        private string _primaryWins;
        private string _secondaryWins;
        #endregion

        #region Public Properties
        public bool Valid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }
		
        public int Index
        {
            get { return _interfaceIndex; }
            set { _interfaceIndex = value; }
        }

        public string Type
        {
            get { return _interfaceType; }
            set { _interfaceType = value; }
        }

        public string Name
        {
            get { return _interfaceName; }
            set { _interfaceName = value; }
        }

        public string Description
        {
            get { return _interfaceDesc; }
            set { _interfaceDesc = value; }
        }

        public bool DhcpEnabled
        {
            get { return _interfaceDhcpEnabled; }
            set { _interfaceDhcpEnabled = value; }
        }

        public string DhcpServer 
        {
            get { return _dhcpServerAddress; }
            set { _dhcpServerAddress = value; }
        }

        public DateTime DhcpLeaseObtained
        {
            get { return _dhcpLeaseObtained; }
            set { _dhcpLeaseObtained = value; }
        }

        public DateTime DhcpLeaseExpires 
        {
            get { return _dhcpLeaseExpires; }
            set { _dhcpLeaseExpires = value; }
        }

        public string IpAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public IpAddressInfo[] IpAddressList
        {
            get { return _ipAddressList; }
            set { _ipAddressList = value; }
        }

        public string SubnetMask
        {
            get { return _subnetMask; }
            set { _subnetMask = value; }
        }

        public string DefaultGateway
        {
            get { return _defaultGateway; }
            set { _defaultGateway = value; }
        }

        public string MacAddress
        {
            get { return _macAddress; }
            set { _macAddress = value; }
        }

        public bool HasWins
        {
            get { return _hasWins; }
            set { _hasWins = value; }
        }

        public string PrimaryWins
        {
            get { return _primaryWins; }
            set { _primaryWins = value; }
        }

        public string SecondaryWins
        {
            get { return _secondaryWins; }
            set { _secondaryWins = value; }
        }
        #endregion

        #region Public Methods
        public string GetPrimaryIpAddress()
        {
            string ipAddr = "0.0.0.0";
            int primaryIndexer = 0;
            if (_ipAddressList != null && _ipAddressList.Length > 0)
            {
                primaryIndexer = _ipAddressList.Length - 1;
                ipAddr = _ipAddressList[primaryIndexer].IpAddress;
            }

            return ipAddr;
        }

        /// <summary>
        /// Logs a separator and summary lines; the per-address list is written only when there are
        /// two or more entries, since a single entry would repeat the IpAddress and Mask already on
        /// the summary line.
        /// </summary>
        public void ToLogger()
        {
            Logger.Instance.Trace("-----------------------------------------------------------");
            Logger.Instance.Trace("Index: {0}, Name: {1}, Description: {2}", Index, Name, Description);
            Logger.Instance.Trace("IpAddress: {0}, Mask: {1}, Gateway: {2}, Mac: {3}", IpAddress, SubnetMask, DefaultGateway, MacAddress);
            if (_ipAddressList != null && _ipAddressList.Length > 1)
            {
                Logger.Instance.Trace("IpAddress List:");
                foreach (IpAddressInfo ipInfo in _ipAddressList)
                {
                    ipInfo.ToLogger();
                }
            }
            Logger.Instance.Trace("Dhcp: {0}, Server: {1}, Obtained: {2}, Expires: {3}", DhcpEnabled.ToString(), DhcpServer, DhcpLeaseObtained.ToString(), DhcpLeaseExpires.ToString());
            Logger.Instance.Trace("Wins: {0}, Primary: {1}, Secondary: {2}", HasWins.ToString(), PrimaryWins, SecondaryWins);
        }

        /// <summary>
        /// Logs each adapter and then one closing separator; a null or empty array logs nothing,
        /// not even the separator.
        /// </summary>
        public static void ToLogger(NetworkAdapterInfo[] adapterList)
        {
            if (adapterList != null && adapterList.Length > 0)
            {
                foreach (NetworkAdapterInfo adapter in adapterList)
                {
                    adapter.ToLogger();
                }

                Logger.Instance.Trace("-----------------------------------------------------------");
            }
        }
        #endregion
    }

    /// <summary>
    /// A network wrapper for getting information about domain members
    /// </summary>
    public class NetworkSniffer : IEnumerable, IDisposable
    {
        #region Structures
        /// <summary>
        /// This structure is used by various Netapi32 functions including NetWkstaEnum and NetServerEnum.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct SERVER_INFO_101
        {
            /// <summary>
            /// Field order and types mirror the native level-101 server record so
            /// Marshal.PtrToStructure can read it; the two string fields are pointers to Unicode
            /// text in the NetApi buffer and become managed strings when marshaled.
            /// </summary>
            public int sv101_platform_id;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string sv101_name;
            public int sv101_version_major;
            public int sv101_version_minor;
            public int sv101_type;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string sv101_comment;
        }

        /// <summary>
        /// Public struct that creates an IP Address string
        /// </summary>
        public struct IP_ADDRESS_STRING
        {
            /// <summary>
            /// Holds the address text inline in a fixed-size character field rather than as a
            /// pointer, matching the native layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Address;
        }

        /// <summary>
        /// Public struct that holds IP Address information
        /// </summary>
        public struct IP_ADDR_STRING
        {
            /// <summary>
            /// Native singly linked list node: Next points to the following node, or is zero at the
            /// end of the list.
            /// </summary>
            public IntPtr Next;
            public IP_ADDRESS_STRING IpAddress;
            public IP_ADDRESS_STRING Mask;
            public Int32 Context;

            /// <summary>
            /// Copies the node that curr.Next points to into a new managed value; the pointer is
            /// read without a check, so callers must test Next for zero first, as GetAdapters does.
            /// </summary>
            public static IP_ADDR_STRING NextAddress(IP_ADDR_STRING curr)
            {
                return (IP_ADDR_STRING)Marshal.PtrToStructure(curr.Next, typeof(IP_ADDR_STRING));
            }
        }

        /// <summary>
        /// Public struct that holds network information from an adapter
        /// </summary>
        public struct IP_ADAPTER_INFO
        {
            /// <summary>
            /// Sequential layout must match the native adapter record exactly, since
            /// GetAdaptersInfo fills a raw buffer and each record is read with
            /// Marshal.PtrToStructure; adding, removing or resizing a field shifts every later
            /// field. Next links to the following adapter record in the same buffer.
            /// </summary>
            public IntPtr Next;
            public Int32 ComboIndex;
            /// <summary>
            /// The inline name and description buffers are 260 and 132 characters, each four more
            /// than the MAX_ADAPTER_NAME_LENGTH and MAX_ADAPTER_DESCRIPTION_LENGTH constants below.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string AdapterName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
            public string AdapterDescription;
            public uint AddressLength;
            /// <summary>
            /// Holds up to eight hardware address bytes; only the first AddressLength of them are
            /// formatted by GetAdapters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Address;
            public int Index;
            public uint Type;
            public uint DhcpEnabled;
            public IntPtr CurrentIpAddress;
            /// <summary>
            /// The first address, gateway, DHCP server and WINS nodes are embedded by value in the
            /// record; only further nodes are reached through their Next pointers.
            /// </summary>
            public IP_ADDR_STRING IpAddressList;
            public IP_ADDR_STRING GatewayList;
            public IP_ADDR_STRING DhcpServer;
            public bool HaveWins;
            public IP_ADDR_STRING PrimaryWinsServer;
            public IP_ADDR_STRING SecondaryWinsServer;
            /// <summary>
            /// Lease times arrive as seconds since the Unix epoch and are converted by GetAdapters.
            /// </summary>
            public Int32 LeaseObtained;
            public Int32 LeaseExpires;
        }
        #endregion

        #region Constants
        private const int MAX_ADAPTER_DESCRIPTION_LENGTH = 128;
        private const int MAX_ADAPTER_NAME_LENGTH = 256;
        private const int MAX_ADAPTER_ADDRESS_LENGTH = 8;
        private const int MIB_IF_TYPE_OTHER = 1;
        private const int MIB_IF_TYPE_ETHERNET = 6;
        private const int MIB_IF_TYPE_TOKENRING = 9;
        private const int MIB_IF_TYPE_FDDI = 15;
        private const int MIB_IF_TYPE_PPP = 23;
        private const int MIB_IF_TYPE_LOOPBACK = 24;
        private const int MIB_IF_TYPE_SLIP = 28;
        /// <summary>
        /// Return codes compared against the results of GetAdaptersInfo and NetServerEnum.
        /// </summary>
        private const int ERROR_BUFFER_OVERFLOW = 111;
        private const int ERROR_ACCESS_DENIED = 5;
        private const int ERROR_MORE_DATA = 234;
        private const int ERROR_NO_BROWSER_SERVERS = 6118;
        #endregion

        /// <summary>
        /// Filled once by the constructor when the browse succeeds; stays null if NetServerEnum
        /// returned an error code, and is set back to null by Dispose.
        /// </summary>
        NetworkComputers[] _computers;

        /// <summary>
        /// Enumerator for computers
        /// </summary>
        public class ComputerEnumerator : IEnumerator
        {
            /// <summary>
            /// Refers to the sniffer's own array rather than a copy, so it sees the same elements
            /// as the indexer.
            /// </summary>
            NetworkComputers[] aryComputers;
            int indexer;
            
            /// <summary>
            /// An enumerator for computer classes.
            /// </summary>
            /// <param name="networkComputers">An array of network computer objects.</param>
            internal ComputerEnumerator(NetworkComputers[] networkComputers)
            {
                aryComputers = networkComputers;
                // Starts before the first element, so Current can be read only after MoveNext has
                // returned true.
                indexer = -1;
            }

            /// <summary>
            /// Used internally by enumerable classes to reset the internal indexer.
            /// </summary>
            public void Reset()
            {
                indexer = -1;
            }

            /// <summary>
            /// Returns the current computer information object.
            /// </summary>
            public object Current
            {
                get { return aryComputers[indexer]; }
            }

            /// <summary>
            /// Returns true if enumerator is valid, false otherwise.
            /// </summary>
            public bool MoveNext()
            {
                if (aryComputers == null)
                {
                    return false;
                }

                // The index advances at most to Length and then stops, so calls past the end keep
                // returning false. For a two-element array the index goes 0, 1, 2 with results
                // true, true, false; an empty array moves to 0 and returns false at once; a null
                // array, as after Dispose, returns false without moving.
                if (indexer < aryComputers.Length)
                {
                    indexer++;
                }

                return (indexer != aryComputers.Length);
            }
        }

        /// <summary>
        /// struct that holds computer information from browse results.
        /// </summary>
        public struct NetworkComputers
        {
            /// <summary>
            /// Wraps a marshaled copy of the native record, so it stays readable after the
            /// constructor frees the NetApi buffer.
            /// </summary>
            SERVER_INFO_101 _computerinfo;

            internal NetworkComputers(SERVER_INFO_101 info)
            {
                _computerinfo = info;
            }

            public string Name
            {
                get { return _computerinfo.sv101_name; }
            }

            public bool DomainMember
            {
                // Tests whether the bit with value 256 is set in sv101_type, using the numeric
                // value of MAX_ADAPTER_NAME_LENGTH as the mask.
                get { return ((MAX_ADAPTER_NAME_LENGTH & _computerinfo.sv101_type) > 0); }
            }

            public string Comment
            {
                get { return _computerinfo.sv101_comment; }
            }

            public int VersionMajor
            {
                get { return _computerinfo.sv101_version_major; }
            }

            public int VersionMinor
            {
                get { return _computerinfo.sv101_version_minor; }
            }

            public int ComputerType
            {
                get { return _computerinfo.sv101_type; }
            }
        }

        /// <summary>
        /// Stays empty unless NetServerEnum returned a code other than success or ERROR_MORE_DATA;
        /// then holds a message formatted from the string resources with that code.
        /// </summary>
        private string _lastError = "";

        /// <summary>
        /// Initializes an instance of NetworkSniffer specifying <see cref="ServerType"/>.
        /// </summary>
        /// <param name="serverType">The type of server being queried</param>
        /// <param name="domain">The domain being queried</param>
        public NetworkSniffer(ServerType serverType, string domain)
            : this(UInt32.Parse(Enum.Format(typeof(ServerType), serverType, "x"), System.Globalization.NumberStyles.HexNumber), domain)
        { }

        /// <summary>
        /// Runs the whole browse at construction; the ServerType overload reaches this one by
        /// formatting the enum value as hex text and parsing it back, so the flag bits pass through
        /// unchanged, e.g. a value of 3 becomes hex text and then 3 again. A prefmaxlen of -1 lets
        /// NetServerEnum size its own buffer.
        /// </summary>
        public NetworkSniffer(uint serverType, string domainName)
        {
            int entriesread, totalentries, iRetval;
            IntPtr pBuffer = IntPtr.Zero;
            Type t=typeof(SERVER_INFO_101);

            // The finally block releases the NetApi buffer whether the switch completes or
            // marshaling a record throws.
            try
            {
                iRetval= NetServerEnum(null, 101, out pBuffer, -1, out entriesread, out totalentries, serverType, domainName, IntPtr.Zero);
                Logger.Instance.Verbose("NetworkSniffer loaded {0} of {1} entries.", entriesread, totalentries);

                switch (iRetval)
                {
                    case 0:
                    // ERROR_MORE_DATA still delivers entriesread valid records, so it is treated
                    // like success and yields a partial list; Length then reports entriesread,
                    // which can be below the totalentries value logged above.
                    case ERROR_MORE_DATA:
                        _computers = new NetworkComputers[entriesread];

                        // Records lie back to back in the buffer, so each step advances by the
                        // marshaled size of SERVER_INFO_101; that size must match the native
                        // record or later entries are read from the wrong offset. The address is
                        // carried as a long so the arithmetic holds in 64-bit processes.
                        long blockStart = pBuffer.ToInt64();
                        for (int i = 0; i < entriesread; i++)
                        {
                            SERVER_INFO_101 si = (SERVER_INFO_101)Marshal.PtrToStructure((IntPtr)blockStart, t);
                            _computers[i] = new NetworkComputers(si);
                            blockStart = blockStart + Marshal.SizeOf(t);
                        }
                        break;

                    // On these error paths _computers stays null, so Length is 0 and enumeration
                    // yields nothing; only LastError tells a failed browse from an empty result.
                    case ERROR_ACCESS_DENIED:
                        _lastError = String.Format(StringResources.AddAndInstallAgents_Error5, domainName, iRetval);
                        break;

                    case ERROR_NO_BROWSER_SERVERS:
                        _lastError = String.Format(StringResources.AddAndInstallAgents_Error6118, iRetval);
                        break;
                        
                    default:
                        _lastError = String.Format(StringResources.AddAndInstallAgents_Error2107, iRetval);
                        break;
                }
            }
            finally
            {
                //NetApiBufferFree Frees the memory that the NetApiBufferAllocate function allocates.
                NetApiBufferFree(pBuffer);
                pBuffer = IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Unicode marshaling matches the wide-character NetApi entry point, so the domain string
        /// is passed as UTF-16.
        /// </summary>
        [DllImport("Netapi32", CharSet = CharSet.Unicode)]
        private static extern int NetServerEnum(
            string servername,                                                           // Server to enumerate from
            int level,                                                                  // Level of information required
            out IntPtr bufptr,                                                          // buffer of return data structures
            int prefmaxlen,                                                             // maximum length
            out int entriesread,                                                        // number of entries read
            out int totalentries,                                                       // total number of entries
            uint servertype,                                                            // Type of server to enumerate
            [MarshalAs(UnmanagedType.LPWStr)] string domain,                            // Name of the domain
            IntPtr resume_handle                                                        // Holds the position to start list
        );

        [DllImport("netapi32.dll")]
        private static extern int NetApiBufferFree(IntPtr buf);

        /// <summary>
        /// Retrieve information about the host and associated adapters
        /// </summary>
        [DllImport("iphlpapi.dll", CharSet = CharSet.Ansi)]
        public static extern int GetAdaptersInfo(IntPtr pAdapterInfo, ref long pBufOutLen);

        /// <summary>
        /// Only drops the copied array, since the constructor already freed the browse buffer.
        /// Afterwards Length is 0, a new enumerator yields nothing and the indexer throws.
        /// </summary>
        public void Dispose()
        {
            _computers = null;
        }

        /// <summary>
        /// Each call returns a fresh enumerator positioned before the first computer.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new ComputerEnumerator(_computers);
        }

        #region Public Static Methods

        /// <summary>
        /// Logs information about local network connections
        /// </summary>
        public static void LogNetworkInterfaces(string serverStr)
        {
            // Exceptions from GetAdapters or the adapter logging are caught and logged here rather
            // than passed to the caller.
            try
            {
                NetworkAdapterInfo[] adapterList = GetAdapters();
                NetworkAdapterInfo.ToLogger(adapterList);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "No fatal error occured when attempting to enumerate network adapters");
            }
        }

        /// <summary>
        /// This method attempts to obtain a local endpoint with the specified addressFamily.
        /// </summary>
        private static string GetIPAddress(AddressFamily addressFamily)
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up)
                    foreach (GatewayIPAddressInformation gw in ni.GetIPProperties().GatewayAddresses)
                    {
                        if (!gw.Address.ToString().Equals("0.0.0.0"))
                        {
                            var address = ni.GetIPProperties().UnicastAddresses
                                .Where(x => x.Address.AddressFamily == addressFamily)
                                .Select(y => y.Address)
                                .FirstOrDefault();

                            if (address != null)
                                return address.ToString();
                        }
                    }
            }
            return string.Empty;
        }

        /// <summary>
        /// This method attempts to obtain the local endpoint entry for IpV4 traffic.
        /// </summary>
        public static string GetLocalIPv4Entry()
        {
            return GetIPAddress(AddressFamily.InterNetwork);
        }

        /// <summary>
        /// This method attempts to obtain the local endpoint entry for IpV6 traffic.
        /// </summary>
        public static string GetLocalIPv6Entry()
        {
            // Uses the same search as the IPv4 form, so the gateway check still compares against
            // the IPv4 all-zero text.
            return GetIPAddress(AddressFamily.InterNetworkV6);
        }

        public static string GetHostIPv4Entry(string serverStr)
        {
            string ipEntry = "0.0.0.0";

            IPHostEntry hostInfo = Dns.GetHostEntry(serverStr);

            int listLength = hostInfo.AddressList.Length;
            for (int i = 0; i < listLength; i++)
            {
                if (!hostInfo.AddressList[i].ToString().Equals("127.0.0.1"))
                {
                    string address = hostInfo.AddressList[i].ToString();

                    if (!address.Contains(":"))
                    {
                        ipEntry = address;
                        break;
                    }
                }
            }

            return ipEntry;
        }

        /// <summary>
        /// Gets the host IP address being queried, or string empty if lookup fails.
        /// </summary>
        public static string GetHostIPAddressOrEmptyString(string hostName)
        {
            string ipEntry = string.Empty;
            try
            {
                ipEntry = GetHostIPv4Entry(hostName);
            }
            catch (SocketException)
            {
                Logger.Instance.Verbose("NetworkSniffer was unable to get IP address for {0} computer.", hostName);
            }
            return ipEntry;
        }

        /// <summary>
        /// Returns the primary IP address assigned to the local machine.
        /// </summary>
        public static string GetPrimaryIpAddress(bool listenOnAPIPA, out bool isDhcp)
        {
            // Walks adapters in the order GetAdapters returned them and stops at the first whose
            // primary address passes CheckForBadAddress, returning that address with its DHCP
            // flag. Example with listenOnAPIPA false: a first adapter on a 169.254 address with
            // DHCP and a second static one with a routable address give the second address and
            // isDhcp false. If every adapter is rejected, the last adapter's address and flag are
            // returned anyway; exceptions from GetAdapters propagate.
            isDhcp = false;
            string ipAddrStr = "0.0.0.0";
            NetworkAdapterInfo[] adapterList = GetAdapters();

            if (adapterList != null && adapterList.Length > 0)
            {
                foreach (NetworkAdapterInfo adapter in adapterList)
                {
                    ipAddrStr = adapter.GetPrimaryIpAddress();
                    isDhcp = adapter.DhcpEnabled;
                    if (!IpAddressInfo.CheckForBadAddress(ipAddrStr, listenOnAPIPA))
                    {   
                        break;
                    }
                }
            }

            return ipAddrStr;
        }

        /// <summary>
        /// Returns the primary IP address assigned to the local machine.
        /// </summary>
        public static string GetPrimaryIpAddress(bool listenOnAPIPA)
        {
            // Form for callers that do not need the DHCP flag.
            bool isDhcp;
            return GetPrimaryIpAddress(listenOnAPIPA, out isDhcp);
        }

        /// <summary>
        /// Returns the primary IP or host name, defaulting to the machine name
        /// if IP address is DHCP assigned.
        /// </summary>
        public static string GetPrimaryIpAddressOrHostname(bool listenOnAPIPA)
        {
            // result starts null so that a throwing address lookup falls through to the host-name
            // branch below.
            bool isDhcp = false;
            string result = null;

            try
            {
                result = NetworkSniffer.GetPrimaryIpAddress(listenOnAPIPA, out isDhcp);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "Error getting primary IP address. Defaulting to hostname from DNS.");
            }

            if (isDhcp || string.IsNullOrEmpty(result))
            {
                // Once active, IP of DHCP addresses often change which won't work for long-running sites.
                if (isDhcp)
                    Logger.Instance.Verbose("IP address {0} is from DHCP. Using machine name {1} instead", result, Environment.MachineName);

                try
                {
                    // Prefers the DNS host name of this machine; if the lookup throws, the bare
                    // machine name is used, so this branch always leaves result set.
                    result = Dns.GetHostEntry(Environment.MachineName).HostName;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to find {0} in DNS. Just using {0}.", Environment.MachineName);
                    result = Environment.MachineName;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the local machine network adapter information.
        /// </summary>
        public static NetworkAdapterInfo[] GetAdapters()
        {
            // Collects one NetworkAdapterInfo per native adapter record, and throws
            // InvalidOperationException carrying the API code when GetAdaptersInfo fails.
            ArrayList nicList = new ArrayList();

            // Enumerate the local connections using GetAdaptersInfo
            long structSize = Marshal.SizeOf(typeof(IP_ADAPTER_INFO));
            // The first call gets a buffer sized for one adapter record; when more space is needed
            // GetAdaptersInfo returns ERROR_BUFFER_OVERFLOW and writes the required size into
            // structSize, and the buffer is grown to that size for a second call. Any other
            // nonzero code from either call leads to the failure branch below.
            IntPtr pArray = Marshal.AllocHGlobal((int)structSize);

            int outBufLen = GetAdaptersInfo(pArray, ref structSize);
            if (outBufLen == ERROR_BUFFER_OVERFLOW)
            {
                pArray = Marshal.ReAllocHGlobal(pArray, (IntPtr)structSize);
                outBufLen = GetAdaptersInfo(pArray, ref structSize);
            }

            if (outBufLen == 0)
            {
                IntPtr p = pArray;
                IP_ADAPTER_INFO ai = new IP_ADAPTER_INFO();
                // The first record is read unconditionally, then each record's Next pointer is
                // followed until it is zero.
                do
                {
                    NetworkAdapterInfo adapter = new NetworkAdapterInfo();
                    ai = (IP_ADAPTER_INFO)Marshal.PtrToStructure(p, typeof(IP_ADAPTER_INFO));

                    adapter.Index = ai.Index;

                    // Add all IP addresses to the IP List
                    ArrayList ipAddrList = new ArrayList();
                    // The first address node is embedded in the adapter record and further nodes
                    // are followed through Next; address and mask text is trimmed before storing.
                    IP_ADDR_STRING ips = ai.IpAddressList;
                    IpAddressInfo ipInfo = new IpAddressInfo(ips.IpAddress.Address.Trim(), ips.Mask.Address.Trim());
                    ipAddrList.Add(ipInfo);
                    while (ips.Next != IntPtr.Zero)
                    {
                        ips = IP_ADDR_STRING.NextAddress(ips);
                        ipInfo = new IpAddressInfo(ips.IpAddress.Address.Trim(), ips.Mask.Address.Trim());
                        ipAddrList.Add(ipInfo);
                    }
                    adapter.IpAddressList = (IpAddressInfo[])ipAddrList.ToArray(typeof(IpAddressInfo));

                    // save off the primary properties
                    int primaryIndexer = ipAddrList.Count - 1;
                    // The last collected address becomes the adapter's primary IpAddress and
                    // SubnetMask, matching NetworkAdapterInfo.GetPrimaryIpAddress; the list has at
                    // least one entry here, so the index is never negative.
                    IpAddressInfo primInfo = (IpAddressInfo)ipAddrList[primaryIndexer];
                    adapter.IpAddress = primInfo.IpAddress;
                    adapter.SubnetMask = primInfo.NetMask;

                    // Process the rest of the connection details
                    string typeStr = String.Empty;
                    // Maps the native interface type to a display name; every value without its
                    // own case, including MIB_IF_TYPE_OTHER, becomes "Other/Unknown".
                    switch (ai.Type)
                    {
                        case MIB_IF_TYPE_ETHERNET:
                            typeStr = "Ethernet";
                            break;
                        case MIB_IF_TYPE_TOKENRING:
                            typeStr = "Token Ring";
                            break;
                        case MIB_IF_TYPE_FDDI:
                            typeStr = "FDDI";
                            break;
                        case MIB_IF_TYPE_PPP:
                            typeStr = "PPP";
                            break;
                        case MIB_IF_TYPE_LOOPBACK:
                            typeStr = "Loopback";
                            break;
                        case MIB_IF_TYPE_SLIP:
                            typeStr = "Slip";
                            break;
                        default:
                            typeStr = "Other/Unknown";
                            break;
                    }

                    adapter.Type = typeStr.Trim();
                    adapter.Name = ai.AdapterName.Trim();
                    adapter.Description = ai.AdapterDescription.Trim();

                    // Add DHCP information
                    adapter.DhcpEnabled = (ai.DhcpEnabled == 1) ? true : false;
                    // Lease times are seconds since the Unix epoch; the base DateTime has
                    // unspecified kind, which ToLocalTime treats as UTC before shifting to local
                    // time. Non-DHCP adapters get "N/A" and the epoch itself as placeholders.
                    if (ai.DhcpEnabled == 1)
                    {
                        adapter.DhcpServer = ai.DhcpServer.IpAddress.Address.Trim();
                        DateTime start = new DateTime(1970, 1, 1);
                        DateTime obtainedTime = start.AddSeconds(ai.LeaseObtained);
                        obtainedTime = obtainedTime.ToLocalTime();
                        adapter.DhcpLeaseObtained = obtainedTime;
                        DateTime expiresTime = new DateTime(1970, 1, 1).AddSeconds(ai.LeaseExpires).ToLocalTime();
                        adapter.DhcpLeaseExpires = expiresTime;
                    }
                    else
                    {
                        adapter.DhcpServer = "N/A";
                        adapter.DhcpLeaseObtained = new DateTime(1970, 1, 1);
                        adapter.DhcpLeaseExpires = new DateTime(1970, 1, 1);
                    }

                    // Only the first gateway node is read; further gateways in the native list are
                    // not collected.
                    adapter.DefaultGateway = ai.GatewayList.IpAddress.Address.Trim();

                    string macAddr = String.Empty;
                    // Formats the first AddressLength bytes as two-digit upper-case hex joined by
                    // hyphens: the loop writes all but the last with a trailing hyphen, and the
                    // last byte is appended after. With AddressLength 3 and bytes 0A, 1B, 2C the
                    // result is "0A-1B-2C"; with AddressLength 0 the loop writes nothing and byte
                    // 0 is still printed.
                    int numBytes = Int32.Parse(ai.AddressLength.ToString());
                    for (int cnt = 0; cnt < numBytes - 1; cnt++)
                    {
                        macAddr += String.Format("{0:X2}-", ai.Address[cnt]);
                    }
                    int lastByte = numBytes > 0 ? numBytes - 1 : 0;
                    adapter.MacAddress = String.Format("{0}{1:X2}", macAddr, ai.Address[lastByte]);

                    adapter.HasWins = ai.HaveWins;
                    // WINS servers are copied only when the native record reports them; otherwise
                    // both are set to "N/A".
                    if (ai.HaveWins)
                    {
                        adapter.PrimaryWins = ai.PrimaryWinsServer.IpAddress.Address.Trim();
                        adapter.SecondaryWins = ai.SecondaryWinsServer.IpAddress.Address.Trim();
                    }
                    else
                    {
                        adapter.PrimaryWins = "N/A";
                        adapter.SecondaryWins = "N/A";
                    }

                    adapter.Valid = true;
                    nicList.Add(adapter);

                    // Get next entry
                    p = ai.Next;
                }
                while (p != IntPtr.Zero);

                // Freed only after every record has been copied into managed values, since the
                // records and their embedded nodes live inside this buffer.
                Marshal.FreeHGlobal(pArray);
            }
            else
            {
                // Freed before throwing so the failure path does not keep the native buffer.
                Marshal.FreeHGlobal(pArray);
                throw new InvalidOperationException("GetAdaptersInfo failed: " + outBufLen);
            }

            NetworkAdapterInfo[] result = null;
            // result stays null only when no adapter was collected, which is why callers in this
            // class check for null before use.
            if (nicList != null && nicList.Count > 0)
            {
                result = new NetworkAdapterInfo[nicList.Count];
                nicList.CopyTo(result, 0);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Returns the computer information at the specified position.
        /// </summary>
        public NetworkComputers this[int item]
        {
            // Indexes the copied array directly, so it throws for an index out of range and when
            // _computers is null after a failed browse or Dispose.
            get { return _computers[item]; }
        }

        /// <summary>
        /// Returns the last error message produced while browsing.
        /// </summary>
        public string LastError
        {
            get { return _lastError; }
        }

        /// <summary>
        /// Returns the number of computers found.
        /// </summary>
        public int Length
        {
            get
            {
                // A null array, after a failed browse or Dispose, counts as zero computers, unlike
                // the indexer, which throws.
                if (_computers != null)
                {
                    return _computers.Length;
                }

                return 0;
            }
        }
    }
}
