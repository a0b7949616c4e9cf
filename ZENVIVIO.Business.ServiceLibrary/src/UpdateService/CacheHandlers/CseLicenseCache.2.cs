/*
 * Declares a delegate that takes a status string and returns a bool.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.Licensing;
using Enterprise.Logging;
using System.Net.Security;
using System.ServiceModel.Description;
using ZENVIVIO.Business.Interfaces;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue;
using ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers
{
    /// <summary>
    /// If several handlers are combined into one delegate and invoked, the caller sees only the
    /// bool returned by the last one.
    /// </summary>
    public delegate bool CseLicenseUpdateStatusEventHandler(string status);
}
