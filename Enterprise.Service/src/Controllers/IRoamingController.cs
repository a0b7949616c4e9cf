using Enterprise.Arsenal.DeferredWorkQueue;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Service.Controllers
{
    /// <summary>
    /// Interface for website call controller classes
    /// </summary>
    interface IRoamingController
    {
        /// <summary>
        /// Returns the Deferred Work item's data normalized to the appropriate form for roaming ZENVIVIO
        /// </summary>
        string GetDataAttributeValue(DeferredWork item);
    }
}
