using System;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.ComputerDiscovery
{
  public class DiscoveredComputer
  {
    /// <summary>
    /// Gets and sets the computer name
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets and sets the domain
    /// </summary>
    public string Domain { get; set; }

    /// <summary>
    /// Gets and sets the IP address
    /// </summary>
    public string IPAddress { get; set; }

    /// <summary>
    /// Gets and sets the operating system
    /// </summary>
    public string ADOperatingSystem { get; set; }

    /// <summary>
    /// Gets and sets the operating system version
    /// </summary>
    public string ADOperatingSystemVersion { get; set; }

    /// <summary>
    /// Gets and sets the network major version number
    /// </summary>
    public int NMajor { get; set; }

    /// <summary>
    /// Gets and sets the network minor version number
    /// </summary>
    public int NMinor { get; set; }

    /// <summary>
    /// Identifies how the computer was discovered
    /// </summary>
    public ComputerDiscoveryTypeEnum DiscoveryType { get; set; }

    /// <summary>
    /// This field determines if an AVDiscovered table entry should be 
    /// saved or updated depending on the AVDiscoveredExists value
    /// when returned from the service
    /// </summary>
    public bool SavedOrUpdated { get; set; }

    /// <summary>
    /// Strings start empty so callers can concatenate and compare without null checks; discovery
    /// defaults to Manual until a discoverer sets it.
    /// </summary>
    public DiscoveredComputer()
    {
      Name = String.Empty;
      Domain = String.Empty;
      IPAddress = String.Empty;
      ADOperatingSystem = String.Empty;
      ADOperatingSystemVersion = String.Empty;
      // Zero versions mean none were reported; only network discovery fills these.
      NMajor = 0;
      NMinor = 0;
      DiscoveryType = ComputerDiscoveryTypeEnum.Manual;
      SavedOrUpdated = false;
    }
  }
}
