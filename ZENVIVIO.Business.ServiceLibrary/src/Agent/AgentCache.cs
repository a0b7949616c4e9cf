/*
 * Computes summary statistics over agent records: a live count of active agents read through
 * DBALCache, and, from a caller-supplied dictionary of agents, tallies by operating system, by
 * agent version and by license SKU, plus a Hyper-V host and VM summary. The OS, version and SKU
 * methods first keep only agents that are active and whose AGENTVERSION is not "0.0.0". They then
 * build their result by incrementing counters in a new list. The Hyper-V summary filters by VMROLE
 * instead and applies neither the active nor the version filter. The methods keep no state of
 * their own, so each call rebuilds its result from its input.
 */
namespace ZENVIVIO.Business.ServiceLibrary.Agent
{
    using Enterprise.Arsenal;
    using Enterprise.Arsenal.Agent;
    using Enterprise.Arsenal.Data;
    using Enterprise.Arsenal.Licensing;
    using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
   
    /// <summary>
    ///   Methods for retrieving agent counts out of the database or cached items.
    /// </summary>
    public static class AgentCache
    {
        #region Public Properties

        /// <summary>
        ///   Gets the active agents count.
        /// </summary>
        public static int ActiveAgentsCount
        {
            // Recomputed on every read from the agents that DBALCache.DBAL returns for
            // DBALCache.SiteGuid, and agents whose AGENTSKU is 435 are left out of the count.
            get { return DBALCache.DBAL.GetAgents(DBALCache.SiteGuid).Where(a => a.Value.ISACTIVE && a.Value.AGENTSKU != 435).Count(); }
        }
        #endregion

        #region Public Methods and Operators
       
        /// <summary>
        ///   Gets the agent count by os.
        /// </summary>
        /// <param name="allAgents">All agents.</param>
        /// <returns>List of agents by os</returns>
        public static AgentOssXmlData GetAgentCountByOs(Dictionary<string, AgentData> allAgents)
        {
            AgentOssXmlData list = new AgentOssXmlData();
            // Only the dictionary values are used and the keys are discarded, so grouping relies
            // entirely on fields of AgentData.
            List<AgentData> agents =
                allAgents.Where(a => a.Value.ISACTIVE && a.Value.AGENTVERSION != "0.0.0").Select(a => a.Value).ToList();
            foreach (AgentData agent in agents)
            {
                // Each agent starts as a one-count entry that is added only if no matching entry
                // exists, so the first agent seen in a group supplies that group's AgentLanguage.
                AgentOsXmlData aosx = new AgentOsXmlData
                    {
                        AgentCount = 1,
                        AgentLanguage = agent.LANGUAGECODE,
                        OsName = agent.AGENTOS,
                        OsType = agent.AGENTOSCODE
                    };

                AgentOsXmlData agos = null;

                // Groups on the pair OsName and OsType, not on language, using a linear search of
                // the entries built so far. For example, agents with (A, 1), (A, 1) and (A, 2)
                // give two entries with counts 2 and 1.
                if ((agos = list.List.Where(a => a.OsName == aosx.OsName && a.OsType == aosx.OsType).FirstOrDefault()) != null)
                {
                    agos.AgentCount += 1;
                }
                else
                {
                    list.List.Add(aosx);
                }
            }

            return list;
        }

        /// <summary>
        /// Get license count by SKU
        /// </summary>
        /// <param name="allAgents">list of all agents</param>
        /// <returns>list of license usage by SKU</returns>
        public static LicenseUsageBySKUList GetLicenseCountBySKU(Dictionary<string, AgentData> allAgents)
        {
            // Android and iOS agents get rows of their own below, so they are excluded from the
            // per-SKU counts and each mobile agent is counted in only one row.
            AgentDeviceTypeEnum androidDeviceType = AgentDeviceTypeEnum.android;
            AgentDeviceTypeEnum iosDeviceType = AgentDeviceTypeEnum.ios;

            LicenseUsageBySKUList list = new LicenseUsageBySKUList();
            List<AgentData> agents =
                allAgents.Where(a => a.Value.ISACTIVE && a.Value.AGENTVERSION != "0.0.0").Select(a => a.Value).ToList();

            // Adds one row for each AgentProductCodeEnum value except SERVERADVANCED, in the order
            // Enum.GetValues returns them. Each row counts non-mobile agents whose AGENTSKU equals
            // that value.
            foreach (ZENVIVIO.Business.CommonSDK.Enums.AgentProductCodeEnum enumValue in System.Enum.GetValues(typeof(ZENVIVIO.Business.CommonSDK.Enums.AgentProductCodeEnum)))
            {
                if (enumValue != ZENVIVIO.Business.CommonSDK.Enums.AgentProductCodeEnum.SERVERADVANCED)
                {
                    list.Add(new LicenseUsageBySKU
                    {
                        NumberOfAgents = agents.Where(x => x.AGENTSKU == (int)enumValue && x.DEVICETYPE != (int)androidDeviceType && x.DEVICETYPE != (int)iosDeviceType).Count(),
                        SKUName = enumValue.ToString(),
                        SKUNumber = (int)enumValue
                    });
                }
            }

            // Android
            list.Add(new LicenseUsageBySKU()
            {
                NumberOfAgents = agents.Where(a => a.DEVICETYPE == (int)androidDeviceType).Count(),
                SKUName = androidDeviceType.GetEnumDescription(),
                SKUNumber = (int)Business.CommonSDK.Enums.AgentProductCodeEnum.ANDROIDADVANCED
            });


            // iOS
            list.Add(new LicenseUsageBySKU()
            {
                NumberOfAgents = agents.Where(a => a.DEVICETYPE == (int)iosDeviceType).Count(),
                SKUName = iosDeviceType.GetEnumDescription(),
                SKUNumber = (int)Business.CommonSDK.Enums.AgentProductCodeEnum.IOSADVANCED
            });



            // The two device-type rows come after all enum rows and count agents by DEVICETYPE
            // whatever their AGENTSKU. They take ANDROIDADVANCED and IOSADVANCED as SKUNumber,
            // which the loop above also emits as rows of its own, counting only non-mobile agents.
            return list;
        }

        /// <summary>
        /// Gets the agent count by version.
        /// </summary>
        /// <param name="allAgents">All agents.</param>
        /// <returns>List of agents by version</returns>
        public static AgentVersionsXmlData GetAgentCountByAgentVersion(Dictionary<string, AgentData> allAgents)
        {
            AgentVersionsXmlData list = new AgentVersionsXmlData();
            List<AgentData> agents =
                allAgents.Where(a => a.Value.ISACTIVE && a.Value.AGENTVERSION != "0.0.0").Select(a => a.Value).ToList();

            foreach (AgentData agent in agents)
            {
                AgentVersionXmlData avx = new AgentVersionXmlData
                    {
                        AgentVersion = agent.AGENTVERSION, 
                        AgentCount = 1, 
                        AgentLanguage = agent.LANGUAGECODE
                    };


                AgentVersionXmlData avxx = null;

                // Groups by AgentVersion alone, so later agents with the same version but a
                // different language only raise the count.
                if ((avxx = list.List.Where(a => a.AgentVersion == avx.AgentVersion).FirstOrDefault()) != null)
                {
                    avxx.AgentCount += 1;
                }
                else
                {
                    list.List.Add(avx);
                }
            }

            return list;
        }

        /// <summary>
        /// Gets the Hyper-V info from the given agents.
        /// </summary>
        /// <param name="allAgents">All agents.</param>
        /// <param name="numberOfIgnoredHosts">The number of ignored hosts.</param>
        /// <returns>
        /// The Hyper-V information.
        /// </returns>
        public static HyperVHostsAndVMsXmlData GetHyperVInfo(Dictionary<string, AgentData> allAgents, int numberOfIgnoredHosts)
        {
            HyperVHostsAndVMsXmlData Hyperv = new HyperVHostsAndVMsXmlData();
            // Unlike the other methods, this one has no ISACTIVE or "0.0.0" filter, so inactive
            // Hyper-V hosts and VMs are included in every figure.
            List<AgentData> hypervisorAgents = allAgents.Values.Where(a => a.VMROLE == (int)VMRoleEnum.HyperV_Host || a.VMROLE == (int)VMRoleEnum.HyperV_VM).ToList();

            List<AgentData> hosts = hypervisorAgents.Where(a => a.VMROLE == (int)VMRoleEnum.HyperV_Host).ToList();
            List<AgentData> vms = hypervisorAgents.Where(a => a.VMROLE == (int)VMRoleEnum.HyperV_VM).ToList();

            Hyperv.InstalledHyperVAgents = GetCountOfInstalledHyperVAgents(hosts, vms);
            // A VM counts as protected only when it has a non-empty PARENTAGENTGUID and
            // IsProtected is true. TotalVMs counts every VM either way.
            Hyperv.ProtectedVMs = vms.Where(v => !string.IsNullOrEmpty(v.PARENTAGENTGUID) && v.IsProtected).Count();
            Hyperv.TotalVMs = vms.Count();
            // Passed through unchanged; nothing in this class computes it.
            Hyperv.IgnoredHosts = numberOfIgnoredHosts;

            return Hyperv;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the number of hosts with Agents installed.
        /// </summary>
        /// <param name="hosts">Collection of hosts.</param>
        /// <param name="vms">Collection of VMs.</param>
        /// <returns>The number of hosts that have agents installed.</returns>
        private static int GetCountOfInstalledHyperVAgents(List<AgentData> hosts, List<AgentData> vms)
        {
            // A host is counted once if at least one VM names it through an exact PARENTAGENTGUID
            // match and has the SERVERSTANDARD SKU. For example, host H1 with two such VMs and
            // host H2 with none give a count of 1.
            int count = 0;
            foreach (AgentData host in hosts)
            {
                if (vms.Any(vm => vm.PARENTAGENTGUID == host.AGENTGUID && vm.AGENTSKU == (int)ZENVIVIO.Business.CommonSDK.Enums.AgentProductCodeEnum.SERVERSTANDARD))
                    count++;
            }
            return count;
        }
        #endregion
    }
}
