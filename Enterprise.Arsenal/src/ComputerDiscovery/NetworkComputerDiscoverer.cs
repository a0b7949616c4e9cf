using System;
using System.Collections.Generic;
using Enterprise.Arsenal.Data;
using Logger = Enterprise.Logging.Logger;

namespace Enterprise.Arsenal.ComputerDiscovery
{
  public class NetworkComputerDiscoverer : INetworkComputerDiscoverer
  {
    /// <summary>
    /// Compared against upper-cased names, so any casing of localhost is skipped.
    /// </summary>
    private const string LOCALHOST = "LOCALHOST";

    /// <summary>
    /// This method uses Win32 API to attempt to scan the network using the provided domain
    /// </summary>
    /// <param name="domain">scope of the search</param>
    /// <returns>list of computers</returns>
    public List<DiscoveredComputer> SearchForComputers(string domain)
    {
      var tempList = new List<DiscoveredComputer>();

      try
      {
        Logger.Instance.Debug("Iterating through {0}...", domain);
        // The flags select the server kinds listed for this domain.
        var mySniffer = new NetworkSniffer((ServerType.SV_TYPE_WORKSTATION | ServerType.SV_TYPE_SERVER | ServerType.SV_TYPE_NT | ServerType.SV_TYPE_WFW | ServerType.SV_TYPE_SERVER_NT | ServerType.SV_TYPE_WINDOWS), domain);

        for (var i = 0; i < mySniffer.Length; i++)
        {
          // Each name triggers a DNS lookup and a directory query, so large domains make this loop
          // slow.
          if (!mySniffer[i].Name.ToUpper().Equals(LOCALHOST))
          {
            // try and resolve the ip address
            string resolvedIPAddress = NetworkSniffer.GetHostIPAddressOrEmptyString(mySniffer[i].Name);

            // try and get the rest from the Active Directory manual search
            DiscoveredComputer discoveredComputerAD = ADComputerDiscoverer.SearchForComputer(mySniffer[i].Name);

            tempList.Add(new DiscoveredComputer
            {
              Name = mySniffer[i].Name,
              Domain = domain,
              IPAddress = resolvedIPAddress,
              ADOperatingSystem = discoveredComputerAD.ADOperatingSystem,
              ADOperatingSystemVersion = discoveredComputerAD.ADOperatingSystemVersion,
              NMajor = mySniffer[i].VersionMajor,
              NMinor = mySniffer[i].VersionMinor,
              DiscoveryType = ComputerDiscoveryTypeEnum.Network
            });
          }
        }
      }
      catch (Exception x)
      {
        // An error ends the scan, but computers found before it are still returned.
        Logger.Instance.Error(x, "NetworkComputerDiscoverer failed while searching for available computers on domain {0}", domain);
      }
      return tempList;
    }

    /// <summary>
    /// This method uses Win32 API to attempt to get the available domains
    /// </summary>
    /// <returns>list of domains</returns>
    public List<string> GetDomains()
    {
      Logger.Instance.Debug("Getting domains and workgroups...");

      List<string> tempList = new List<string>();

      try
      {
        // The current user's domain is always listed first, even if browsing fails afterwards.
        tempList.Add(Environment.UserDomainName.ToUpper());
        Logger.Instance.Debug("\tFound domain {0}", Environment.UserDomainName.ToUpper());
        NetworkSniffer domainSniffer = new NetworkSniffer(ServerType.SV_TYPE_DOMAIN_ENUM, null);

        for (int i = 0; i < domainSniffer.Length; i++)
        {
          // The comparison is case-sensitive against the unmodified name, so the same domain in
          // another case is listed twice.
          if (Environment.UserDomainName != domainSniffer[i].Name)
          {
            tempList.Add(domainSniffer[i].Name);
            Logger.Instance.Debug("\tFound domain {0}", domainSniffer[i].Name);
          }
        }
      }
      catch (Exception x)
      {
        Logger.Instance.Error(x, "NetworkComputerDiscoverer failed while searching for available domains.");
      }

      return tempList;
    }
  }
}
