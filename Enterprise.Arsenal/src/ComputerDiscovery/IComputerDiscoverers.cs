using System.Collections.Generic;

namespace Enterprise.Arsenal.ComputerDiscovery
{
  /// <summary>
  /// Finds the computers of the network's domains and workgroups.
  /// </summary>
  public interface INetworkComputerDiscoverer
  {
    List<DiscoveredComputer> SearchForComputers(string domain);

    List<string> GetDomains();
  }

  /// <summary>
  /// Finds the computers of the Active Directory.
  /// </summary>
  public interface IADComputerDiscoverer
  {
    List<DiscoveredComputer> SearchForComputers();
  }
}
