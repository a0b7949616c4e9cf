using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Text;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;

namespace Enterprise.Arsenal.ComputerDiscovery
{
  /// <summary>
  /// Finds computers through Active Directory and converts domain names to NetBIOS form.
  /// </summary>
  public class ADComputerDiscoverer : IADComputerDiscoverer
  {
    /// <summary>
    /// Static cache of domain name to NetBIOS name, shared by all instances and never cleared; the
    /// dictionary is not synchronized.
    /// </summary>
    private static Dictionary<string, string> _domainsPairs = new Dictionary<string, string>();
    
    #region Methods    
    /// <summary>
    /// This method will use Active Directory to search for computers
    /// </summary>
    /// <returns></returns>
    public List<DiscoveredComputer> SearchForComputers()
    {
      List<DiscoveredComputer> retVals = new List<DiscoveredComputer>();

      try
      {
        // When the user domain equals the machine name the account is local, meaning the host is
        // not joined to a domain.
        string domain = Environment.UserDomainName.ToUpper();

        // this should be returning the netbios name so can be compared
        if (domain != Environment.MachineName.ToUpper())
        {
          using (DirectorySearcher ds = new DirectorySearcher("(objectClass=computer)"))
          {
            // Setting PageSize enables paged results, so more than the server's size limit of
            // entries can be returned.
            ds.PageSize = 1000;
            using (SearchResultCollection srches = ds.FindAll())
            {
              foreach (SearchResult sr in srches)
              using (DirectoryEntry entry = sr.GetDirectoryEntry())
              {
                // A computer with no cn throws here and ends the whole search through the outer
                // catch, returning what was gathered so far.
                string computerName = entry.Properties["cn"].Value.ToString().ToUpper();
                string os = string.Empty;
                string spack = string.Empty;
                string osversion = string.Empty;

                // Each attribute may be absent; a missing one leaves its empty string instead of
                // dropping the computer.
                try
                {
                  os = entry.Properties["operatingsystem"].Value.ToString();
                }
                catch { }
                try
                {
                  spack = entry.Properties["operatingsystemservicepack"].Value.ToString();
                }
                catch { }
                try
                {
                  osversion = entry.Properties["operatingsystemversion"].Value.ToString();
                }
                catch { }

                // attempt to get IP
                string computerIP = NetworkSniffer.GetHostIPAddressOrEmptyString(computerName);

                // Every result is tagged with the local user's domain, not the domain read from
                // the directory entry.
                retVals.Add(new DiscoveredComputer
                {
                  Domain = domain,
                  Name = computerName,
                  IPAddress = computerIP,
                  ADOperatingSystem = os + " " + spack,
                  ADOperatingSystemVersion = osversion,
                  DiscoveryType = ComputerDiscoveryTypeEnum.ActiveDirectory
                });
              }
            }
          }
        }
        else
        {
          Logger.Instance.Trace("The VSS is not on a machine that is a member of a domain. Skipping Active Directory search for unprotected computers.");
        }
      }
      catch (DirectoryServicesCOMException comEx)
      {
        Logger.Instance.Error(comEx, "COM Exception when attempting to locate computers using Active Directory.");
      }
      catch (Exception x)
      {
        Logger.Instance.Error(x, "Could not find computers using Active Directory.");
      }

      return retVals;
    }

    /// <summary>
    /// Always returns an object; when lookup fails only Name and DiscoveryType are set.
    /// </summary>
    public static DiscoveredComputer SearchForComputer(string ComputerName)
    {
      string osName = string.Empty;
      string spack = string.Empty;
      string osVersion = string.Empty;

      DiscoveredComputer discoveredComputer = new DiscoveredComputer
      {
        Name = ComputerName,
        DiscoveryType = ComputerDiscoveryTypeEnum.ActiveDirectory
      };

      try
      {
        using(DirectorySearcher ds = new DirectorySearcher("(objectClass=computer)"))
        {
          string escapedName = EscapeLdapFilterValue(ComputerName);
          // The name is escaped so characters like '*' or ')' cannot change the filter's meaning.
          ds.Filter = ("(&(objectClass=computer)(|(cn=" + escapedName + ") (dn=" + escapedName + ")))");
          SearchResult srch = ds.FindOne();

          if (srch != null)
          {
            ResultPropertyCollection resultCol = srch.Properties;
            foreach (string propertyName in resultCol.PropertyNames)
            {
              if (propertyName == "operatingsystem")
              {
                // Only the first value of each attribute is used.
                osName = resultCol[propertyName][0].ToString();
              }

              if (propertyName == "operatingsystemservicepack")
              {
                spack = resultCol[propertyName][0].ToString();
              }

              if (propertyName == "operatingsystemversion")
              {
                osVersion = resultCol[propertyName][0].ToString();
              }
            }

            // With no service pack the result ends in a trailing space, for example "Windows 7 ".
            discoveredComputer.ADOperatingSystem = osName + " " + spack;
            discoveredComputer.ADOperatingSystemVersion = osVersion;
          }
        }
      }
      catch (DirectoryServicesCOMException comEx)
      {
        Logger.Instance.Verbose("Unable to look-up computer - {0} due to COM Exception. " + comEx.Message, ComputerName);
      }
      catch (Exception x)
      {
        Logger.Instance.Verbose("Unable to look-up computer - {0}. " + x.Message, ComputerName);
      }

      return discoveredComputer;
    }

    /// <summary>
    /// Converts <see cref="dnsDomainName"/> to its NetBIOS name and returns it. If no mapping is found, the method returns the passed domain name.
    /// </summary>
    /// <param name="dnsDomainName">The domain name to look for in the AD structure and convert to its NetBIOS counterpart.</param>
    /// <returns>The found NetBIOS version of <see cref="dnsDomainName"/> or the passed domain name if none is found.</returns>
    /// <remarks>
    /// <para>This was tested using a multiple level structure including parentdomain.com, subdomain.parentdomain.com and subdomain2.parentdomain.com.
    /// Note the distinction between DNS/FDQN version domain names and NetBIOS names: they will not work correctly with this method.</para>
    /// <para>The method work in a similar way to how it is implemented at <see href="http://www.pinvoke.net/default.aspx/netapi32/DsRolerGetPrimaryDomainInformation.html">pinvoke.net</see>,
    /// but only for Active Directory purposes, as there is simpler and faster methods to check a node's domain/workgroup membership information.</para>
    /// <seealso href="http://msdn.microsoft.com/en-us/library/windows/desktop/aa772273%28v=vs.85%29.aspx">JOIN_STATUS enumeration</seealso>
    /// <seealso href="http://msdn.microsoft.com/en-us/library/windows/desktop/cc352946%28v=vs.85%29.aspx">DOMAIN_CONTROLLER_INFO structure</seealso>
    /// <seealso href="http://www.pinvoke.net/default.aspx/netapi32/DsRolerGetPrimaryDomainInformation.html">DsRolerGetPrimaryDomainInformation at pinvoke.net</seealso>
    /// </remarks>
    public static string GetNetbiosDomainName(string dnsDomainName)
    {
      string domainFoundInAD = string.Empty;

      // Null or empty input returns the empty string and is not cached; cached names are returned
      // without any directory query.
      if (!string.IsNullOrEmpty(dnsDomainName) && !_domainsPairs.TryGetValue(dnsDomainName, out domainFoundInAD))
      {
        if (dnsDomainName.Contains("."))
        {
          try
          {
            // Find the configurationNamingContext property
            DirectoryEntry entryRoot = new DirectoryEntry(string.Format(@"LDAP://{0}/RootDSE", dnsDomainName));
            // RootDSE supplies the configuration partition path, under which Partitions holds one
            // crossRef per domain.
            string configurationContainerString = (string)entryRoot.Properties["configurationNamingContext"][0];

            // Create the DirectoryEntry
            DirectoryEntry entry = new DirectoryEntry(@"LDAP://cn=Partitions," + configurationContainerString);

            using (DirectorySearcher search = new DirectorySearcher(entry))
            {
              // Searches recursively from the current node in the tree. Lower order children (other multi-level subdomains) will not be searched.
              search.SearchScope = SearchScope.OneLevel;
              
              // Only need the netbios name
              search.PropertiesToLoad.Add("netbiosname");
              
              // Matching DNS Root value and non empty NetBIOS name values
              search.Filter = string.Format("(&(objectcategory=Crossref)(dnsRoot={0})(netBIOSName=*))", EscapeLdapFilterValue(dnsDomainName));
              
              // Use FindOne on the search
              SearchResult result = search.FindOne();
              
              if (result != null)
              {
                domainFoundInAD = (string) result.Properties["netbiosname"][0];
                // Results are upper-cased both here and when cached, so first and repeat calls
                // return the same case.
                domainFoundInAD = domainFoundInAD.ToUpper();
              }
              else
              {
                domainFoundInAD = dnsDomainName;
              }
            }
          }
          catch(Exception ex)
          {
            Logger.Instance.Debug("Could not find convert FQDN {0} to NetBIOS. Exc: {1}", dnsDomainName, ex.ToString());
            // Failures are cached too, so an unreachable domain is not retried for the life of the
            // process.
            domainFoundInAD = dnsDomainName;
          }
        }
        else
        {
          // Since no dot/period/FQDN is there, this is a single label name (a NetBIOS name) already.
          domainFoundInAD = dnsDomainName;
        }

        // A name passed through unchanged is returned in its original case on this call but
        // upper-cased on later cache hits.
        _domainsPairs[dnsDomainName] = domainFoundInAD.ToUpper();
      }

      return domainFoundInAD;
    }

    /// <summary>
    /// Escapes the characters that have a special meaning in an LDAP search filter
    /// </summary>
    /// <param name="value">Value to place in the filter</param>
    /// <returns>The escaped value</returns>
    private static string EscapeLdapFilterValue(string value)
    {
      // Null and empty pass through unchanged.
      if (string.IsNullOrEmpty(value))
      {
        return value;
      }

      StringBuilder escaped = new StringBuilder();
      foreach (char c in value)
      {
        switch (c)
        {
          // The backslash must be escaped along with the rest; the escapes follow the LDAP filter
          // hex form, for example "(" becomes "\28".
          case '\\': escaped.Append(@"\5c"); break;
          case '*': escaped.Append(@"\2a"); break;
          case '(': escaped.Append(@"\28"); break;
          case ')': escaped.Append(@"\29"); break;
          case '\0': escaped.Append(@"\00"); break;
          default: escaped.Append(c); break;
        }
      }

      return escaped.ToString();
    }
  }

  #endregion Methods

}
