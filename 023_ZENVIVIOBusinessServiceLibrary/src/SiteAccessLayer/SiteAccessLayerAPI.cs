using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.OperatingSystem;
using Enterprise.Arsenal.Util;
using Enterprise.Logging;
using Enterprise.Logging.Util;
using Enterprise.Serialization;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.CommonSDK.Utilities;
using ZENVIVIO.Business.Contracts.DTOs.Exclusions;
using ZENVIVIO.Business.Contracts.DTOs.Integrations;
using ZENVIVIO.Business.Contracts.DTOs.JIT;
using ZENVIVIO.Business.Contracts.DTOs.Licensing;
using ZENVIVIO.Business.Contracts.DTOs.Policy;
using ZENVIVIO.Business.Contracts.DTOs.ScanLog;
using ZENVIVIO.Business.Contracts.DTOs.Sites;
using ZENVIVIO.Business.Contracts.DTOs.Software.Generic;
using ZENVIVIO.Business.Contracts.DTOs.VIE;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.UpdateService;

namespace ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer
{
    /// <summary>
    /// Raised when roaming agents are to be purged as deferred work; the event args carry the
    /// affected agents.
    /// </summary>
    public delegate void PurgeRoamingAgentsDeferredWorkEventHandler(object sender, AgentsChangedEventArgs e);
}
