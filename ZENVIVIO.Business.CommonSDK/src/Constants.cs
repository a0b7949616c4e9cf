using System;

namespace ZENVIVIO.Business.CommonSDK
{
    /// <summary>
    /// Threat ids from the VM guest are raised by this offset, so guest id 5 becomes 20000005.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// VM Guest needs to add this value to Beetle Threat Id to get Epo Threat Id
        /// </summary>
        public const Int32 BEETLE_THREATID_OFFSET = 20000000;
    }
}
