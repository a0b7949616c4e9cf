using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Configuration.DefaultValue;
using Enterprise.Arsenal.Configuration.Model;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.IO;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Logging;
using Enterprise.Arsenal.OperatingSystem;
using Enterprise.Arsenal.OperatingSystem.Device;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.Util;
using Enterprise.Arsenal.VisualStudio;

using Enterprise.Logging;
using Enterprise.Logging.Util;
using Enterprise.Logging.Definitions;
using Enterprise.Serialization;

using EnterpriseResources;
using EnterpriseResources.xml.XslTemplate;

using Polipo.WrapperLib;

using System.Net.NetworkInformation;
using System.Timers;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Business.CommonSDK.Utilities;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonSDK.Enums.AgentSettings;
using ZENVIVIO.Foundation;
using Xceed.Zip;
using System.Management;
using ZENVIVIO.Business.CommonSDK.Models.AgentSettings;
using ZENVIVIO.Business.Interfaces;
using System.Security.Cryptography;
using ZENVIVIO.Business.Contracts.Exceptions;
using ZENVIVIO.Business.Contracts.Classes;
using ZENVIVIO.Business.Contracts.DTOs.Policy;
using Enterprise.Arsenal.Data;
using Microsoft.Win32;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers.BackgroundTasks.HyperV;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    /// <summary>
    /// Kinds of software package definitions, covering agent builds, driver architectures,
    /// installers and templates.
    /// </summary>
    public enum SpursPackageDefinitionType
    {
        Agent, BetaAgent, LegacyAgent, AgentUpgrader, PatchAgent, DeviceControlX86, DeviceControlX64, InstallerServices, XSLTemplates, Gatherer
    }

    /// <summary>
    /// Separates software packages from definition packages.
    /// </summary>
    public enum PackageKindEnum
    {
        Software, Definitions
    }
}
