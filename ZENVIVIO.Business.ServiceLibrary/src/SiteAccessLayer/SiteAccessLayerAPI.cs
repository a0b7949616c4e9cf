/*
 * Declares an event handler delegate that takes a sender and AgentsChangedEventArgs and returns
 * nothing, the conventional .NET event shape.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.Contracts.DTOs.Policy;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.UpdateService;

namespace ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer
{
    public delegate void PurgeRoamingAgentsDeferredWorkEventHandler(object sender, AgentsChangedEventArgs e);
}
