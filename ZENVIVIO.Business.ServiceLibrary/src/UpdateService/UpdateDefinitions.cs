/*
 * Declares the handler delegate for update-downloaded events, taking a sender and
 * UpdateDownloadedEventArgs.
 */
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Service;
using Enterprise.Logging;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Timers;
using ZENVIVIO.Business.Contracts.DTOs.Policy;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Foundation;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
    #region Delegates

    /// <summary>
    /// The SoftwareUpdateDownloaded methods on IPolicyList and IDeferredWorkAgentPinger both fit
    /// this signature, so either can be attached as a handler.
    /// </summary>
    public delegate void UpdateDownloadedEventHandler(object sender, UpdateDownloadedEventArgs e);

    #endregion Delegates
}
