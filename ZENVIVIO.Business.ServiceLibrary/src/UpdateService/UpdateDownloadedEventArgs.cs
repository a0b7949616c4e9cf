using System;
using System.Collections.Generic;
using ZENVIVIO.Business.ServiceLibrary.UpdateService.CacheHandlers;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    /// <summary>
    /// Carries the packages whose files changed in the manifest that was just downloaded.
    /// </summary>
    public class UpdateDownloadedEventArgs : EventArgs
    {
        public UpdateDownloadedEventArgs()
        {
            UpdatedPackages = new List<SpursPackageXmlData>();
        }

        public List<SpursPackageXmlData> UpdatedPackages { get; set; }
    }
}
