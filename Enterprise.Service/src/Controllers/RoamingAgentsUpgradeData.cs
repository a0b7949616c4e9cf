/*
 * Carries a list of package data and a list of string and integer pairs; the constructor starts
 * both lists empty so callers can add to them without null checks.
 */
using System.Collections.Generic;
using Enterprise.Arsenal;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;

namespace Enterprise.Service.Controllers
{
    public class RoamingAgentsUpgradeData
    {
        public List<SpursPackageXmlData> Packages { get; set; }

        public List<Pair<string, int>> Agents { get; set; }

        public RoamingAgentsUpgradeData()
        {
            this.Packages = new List<SpursPackageXmlData>();
            this.Agents = new List<Pair<string, int>>();
        }
    }
}
