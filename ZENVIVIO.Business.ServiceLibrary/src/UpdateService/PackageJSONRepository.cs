using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    /// <summary>
    /// Keeps the software packages of the Spurs manifest and describes them as JSON for agents
    /// that are not on the site's network: the agent installers, the upgrader and the components
    /// (device control drivers) an agent adds to itself.
    /// </summary>
    public class PackageJSONRepository
    {
        private readonly object _syncObject = new object();
        private readonly List<SpursPackageXmlData> _packages = new List<SpursPackageXmlData>();
        private readonly List<SpursPackageDefinition> _componentDefinitions = new List<SpursPackageDefinition>
        {
            new DeviceControlX86Package(),
            new DeviceControlX64Package()
        };

        public void Initialize(List<SpursPackageXmlData> packages)
        {
            lock (_syncObject)
            {
                _packages.Clear();
                _packages.AddRange(packages.Where(p => p != null));
            }
        }

        /// <summary>
        /// Replaces the packages of the same type, SKU and language with the updated ones.
        /// </summary>
        public void UpdatePackages(List<SpursPackageXmlData> updatedPackages)
        {
            lock (_syncObject)
            {
                foreach (var updated in updatedPackages)
                {
                    _packages.RemoveAll(p => p.SpursPackageType.PackageType == updated.SpursPackageType.PackageType
                                             && p.SKU == updated.SKU
                                             && p.SpursPackageType.Language == updated.SpursPackageType.Language);
                    _packages.Add(updated);
                }
            }
        }

        public bool IsAnyComponents(List<SpursPackageXmlData> packages)
        {
            return packages.Any(IsComponent);
        }

        public bool IsOnlyComponents(List<SpursPackageXmlData> packages)
        {
            return packages.Count > 0 && packages.All(IsComponent);
        }

        /// <summary>
        /// The components an agent of the given SKU and version can take.
        /// </summary>
        public string GetComponentsForSKU(int skuCode, string agentVersion)
        {
            var version = ParseVersion(agentVersion);
            lock (_syncObject)
            {
                var components = _packages
                    .Where(p => _componentDefinitions.Any(d => d.Name == p.SpursPackageType.PackageType
                                                                 && d.IsSupportedBy((ProductCodeEnum)skuCode, version)))
                    .ToList();
                return ToJSON(components);
            }
        }

        /// <summary>
        /// The agent installer of the given SKU that suits the agent's operating system version:
        /// the one with the lowest "up to" OS version the agent's OS does not pass; a package without
        /// one suits every OS. Nothing is offered to an agent that has that version already.
        /// </summary>
        public string GetUpdateSoftwareForSKU(int skuCode, string agentVersion, string agentOSCode, string agentOS)
        {
            var currentVersion = ParseVersion(agentVersion);
            var osVersion = ParseVersion(agentOSCode);
            lock (_syncObject)
            {
                var candidates = _packages
                    .Where(p => p.SpursPackageType.PackageType == BusinessAgentPackages.PACKAGE_NAME_TYPE && p.SKU == skuCode)
                    .Select(p =>
                    {
                        var upto = new Version();
                        var intendedFor = string.Empty;
                        var limited = SpursPackageType.IsAbleToParsePackageData(p.SpursPackageType.PackageTypeData, ref upto, ref intendedFor);
                        return new { Package = p, Upto = limited ? upto : null };
                    })
                    .Where(c => c.Upto == null || osVersion <= c.Upto)
                    .OrderBy(c => c.Upto == null ? 1 : 0)
                    .ThenBy(c => c.Upto)
                    .Select(c => c.Package)
                    .Where(p => ParseVersion(p.VersionAsString) > currentVersion)
                    .Take(1)
                    .ToList();
                return ToJSON(candidates);
            }
        }

        /// <summary>
        /// The agent upgrader package.
        /// </summary>
        public string UpgraderPackageJSON
        {
            get
            {
                lock (_syncObject)
                {
                    return ToJSON(_packages.Where(p => p.SpursPackageType.PackageType == AgentUpgraderPackage.PACKAGE_NAME_TYPE).ToList());
                }
            }
        }

        /// <summary>
        /// The agent installers and the upgrader, which agents older than 9.5 take from their policy
        /// to upgrade themselves.
        /// </summary>
        public List<SpursPackageXmlData> GetPre95UpgradePackages()
        {
            lock (_syncObject)
            {
                return _packages
                    .Where(p => p.SpursPackageType.PackageType == BusinessAgentPackages.PACKAGE_NAME_TYPE
                                || p.SpursPackageType.PackageType == AgentUpgraderPackage.PACKAGE_NAME_TYPE)
                    .ToList();
            }
        }

        private bool IsComponent(SpursPackageXmlData package)
        {
            return _componentDefinitions.Any(d => d.Name == package.SpursPackageType.PackageType);
        }

        private static Version ParseVersion(string version)
        {
            Version parsed;
            return !string.IsNullOrEmpty(version) && Version.TryParse(version, out parsed) ? parsed : new Version();
        }

        private static string ToJSON(List<SpursPackageXmlData> packages)
        {
            return JsonConvert.SerializeObject(packages.Select(p => new
            {
                PackageType = p.SpursPackageType.PackageType,
                PackageTypeData = p.SpursPackageType.PackageTypeData,
                Language = p.SpursPackageType.Language,
                p.SKU,
                Version = p.VersionAsString,
                p.PackageVersion,
                p.URL,
                p.MD5,
                p.FileSize
            }));
        }
    }
}
