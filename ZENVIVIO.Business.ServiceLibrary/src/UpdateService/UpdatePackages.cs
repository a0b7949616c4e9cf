/*
 * Declares two enums that classify update packages: which package definition a package is, and
 * whether it is software or definitions.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Service;

using Enterprise.Logging;


using Polipo.WrapperLib;

using System.Net.NetworkInformation;
using System.Timers;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;
using Xceed.Zip;
using System.Management;
using ZENVIVIO.Business.Interfaces;
using System.Security.Cryptography;
using ZENVIVIO.Business.Contracts.DTOs.Policy;
using Enterprise.Arsenal.Data;
using Microsoft.Win32;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    /// <summary>
    /// Members take implicit values from Agent = 0 to Gatherer = 9, so inserting or reordering a
    /// member renumbers every later one.
    /// </summary>
    public enum SpursPackageDefinitionType
    {
        Agent, BetaAgent, LegacyAgent, AgentUpgrader, PatchAgent, DeviceControlX86, DeviceControlX64, InstallerServices, XSLTemplates, Gatherer
    }

    /// <summary>
    /// By default numbering, Software is 0 and Definitions is 1.
    /// </summary>
    public enum PackageKindEnum
    {
        Software, Definitions
    }
}
