namespace Enterprise.Console.AgentInstallation
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using Enterprise.Logging;

    /// <summary>
    /// Resolves a computer given by name or by IP address to both its name and its IPv4 address.
    /// </summary>
    public static class ComputerIdentificationRepo
    {
        /// <summary>
        /// A name is resolved to its first IPv4 address; an address is resolved to its host name
        /// (short name, upper case). What cannot be resolved stays as given, so a name always comes
        /// back and the address may stay empty.
        /// </summary>
        public static void GetNameAndIPAddress(string machineNameOrIP, ref string machineName, ref string ipAddress)
        {
            IPAddress address;
            if (IPAddress.TryParse(machineNameOrIP, out address))
            {
                ipAddress = machineNameOrIP;
                machineName = machineNameOrIP;
                try
                {
                    string hostName = Dns.GetHostEntry(address).HostName;
                    if (!string.IsNullOrEmpty(hostName))
                    {
                        machineName = hostName.Split('.')[0].ToUpper();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Trace("Could not resolve the name of {0}: {1}", machineNameOrIP, ex.Message);
                }
            }
            else
            {
                machineName = machineNameOrIP;
                try
                {
                    IPAddress ipv4 = Dns.GetHostAddresses(machineNameOrIP).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                    if (ipv4 != null)
                    {
                        ipAddress = ipv4.ToString();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Trace("Could not resolve the address of {0}: {1}", machineNameOrIP, ex.Message);
                }
            }
        }
    }
}
