/*
 * Downloads definition files over HTTP into a local directory, checking each against an expected
 * MD5 and retrying failed or mismatched downloads. DownloadDefinitions is the entry point: it
 * builds the base URLs and then, on a multi-core machine with SyncMode off, hands the list to
 * DownloadFilesAsync. That method runs up to ten web clients, each of which pulls its next file
 * through DownloadNextFile. AwaitingToDownload polls until no file is left NotStarted or
 * InProgress, or until progress stalls. If the parallel pass throws or leaves a non-patch file
 * unsuccessful, the list is downloaded again one file at a time through the retrying DownloadFile.
 */
namespace ZENVIVIO.Business.Mirroring.Managers
{
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Threading;
    using ZENVIVIO.Business.Mirroring.Interfaces;

    /// <summary>
    /// Retry delays and sync mode are read once, from the application settings, in the constructor.
    /// The FilesToDownload list and its statuses are shared between the polling thread and the web
    /// clients' completion callbacks, and are guarded by _syncRoot.
    /// </summary>
    public class DownloadManager : IDownloadManager
    {
        # region Private Members

        /// <summary>
        /// Upper bound on parallel clients; AwaitingToDownload also reuses it as the modulus for
        /// its progress log.
        /// </summary>
        private const int NUMBER_OF_WEBCLIENTS = 10;

        /// <summary>
        /// Number of unchanged 500 ms polls (about 60 s) before AwaitingToDownload treats the
        /// downloads as stuck.
        /// </summary>
        private const int NUMBER_OF_SLEEP_ITERATIONS = 120;

        public const string RETRY_TIMEOUT_KEYNAME = "RetryTimeout";
        public const int RETRY_TIMEOUT_DEFAULT = 1000;

        public const string RETRY_TIMEOUT_MD5_KEYNAME = "RetryTimeoutMD5Error";
        public const int RETRY_TIMEOUT_MD5_DEFAULT = 1500;

        public const string SYNC_MODE_KEYNAME = "SyncMode";
        public const bool SYNC_MODE_DEFAULT = false;

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Single shared client used by the synchronous DownloadFile and DownloadString; the
        /// parallel path creates its own clients instead.
        /// </summary>
        private WebClient client = new WebClient();

        /// <summary>
        /// Kept separately so that clients created later in DownloadFilesAsync get the same proxy
        /// as the shared client.
        /// </summary>
        private IWebProxy _proxy;

        private object _syncRoot = new object();

        /// <summary>
        /// This field, the next and _destinationDirectory are overwritten on each
        /// DownloadDefinitions call and read by DownloadNextFile and the one-by-one loop.
        /// </summary>
        private string _baseAVXURL = string.Empty;

        private string _basePatchesURL = string.Empty;

        private string _destinationDirectory = string.Empty;

        # endregion

        /// <summary>
        /// Virtual, so a subclass can change whether DownloadDefinitions takes the parallel path,
        /// which needs a value above 1.
        /// </summary>
        public virtual int ProcessorCount
        {
            get
            {
                return Environment.ProcessorCount;
            }
        }

        internal int RetryTimeout { get; private set; }

        internal int RetryTimeoutForMD5Error { get; private set; }

        internal bool SyncMode { get; private set; }

        public DownloadManager(IWebProxy proxy)
        {                      
            _proxy = proxy;
            client.Proxy = proxy;
            
            // default values
            this.RetryTimeout = RETRY_TIMEOUT_DEFAULT;
            // Defaults must be set before InitializeSettings, because it accepts a configured
            // value only when it is greater than the current one, so each default acts as the
            // minimum.
            this.RetryTimeoutForMD5Error = RETRY_TIMEOUT_MD5_DEFAULT;
            this.SyncMode = SYNC_MODE_DEFAULT;

            this.InitializeSettings(ConfigurationManager.AppSettings);
        }

        private void InitializeSettings(NameValueCollection appSettings)
        {
            try
            {
                // With no settings at all, the defaults stay and nothing is logged.
                if (appSettings != null && appSettings.Count > 0)
                {
                    // retry timeout
                    string strTimeout = appSettings[RETRY_TIMEOUT_KEYNAME] ?? string.Empty;
                    if (!string.IsNullOrEmpty(strTimeout))
                    {
                        int tOut = 0;
                        // Comparison is strictly greater: "2000" raises the timeout to 2000 ms,
                        // while "1000" or "500" keeps 1000 and logs an error, as does non-numeric
                        // text.
                        if (int.TryParse(strTimeout, out tOut) && tOut > this.RetryTimeout) // minimum RETRY_TIMEOUT_DEFAULT
                        {
                            this.RetryTimeout = tOut;
                        }
                        else
                        {
                            log.ErrorFormat("Unable to parse <{0}> parameter or value <{1}> is smaller than minimum", RETRY_TIMEOUT_KEYNAME, strTimeout);
                        }
                    }

                    // MD5 retry timeout
                    string strTimeoutMD5 = appSettings[RETRY_TIMEOUT_MD5_KEYNAME] ?? string.Empty;
                    if (!string.IsNullOrEmpty(strTimeoutMD5))
                    {
                        int tOut = 0;
                        if (int.TryParse(strTimeoutMD5, out tOut) && tOut > this.RetryTimeoutForMD5Error) // minimum RETRY_TIMEOUT_MD5_DEFAULT
                        {
                            this.RetryTimeoutForMD5Error = tOut;
                        }
                        else
                        {
                            log.ErrorFormat("Unable to parse <{0}> parameter or value <{1}> is smaller than minimum", RETRY_TIMEOUT_MD5_KEYNAME, strTimeoutMD5);
                        }
                    }

                    // synchronous download
                    string strSyncMode = appSettings[SYNC_MODE_KEYNAME] ?? bool.FalseString;
                    // Ordinal, case-sensitive match against "True": "true" or "TRUE" leaves
                    // SyncMode false.
                    if (bool.TrueString == strSyncMode)
                    {
                        this.SyncMode = true;
                    }

                    log.InfoFormat("Defined retry timeout {0} ms, retry timeout for MD5 mismatch errors {1} ms, SyncMode {2}", this.RetryTimeout, this.RetryTimeoutForMD5Error, this.SyncMode);
                }
            }
            catch (Exception ex)
            {
                // Settings assigned before the exception keep their new values; the rest keep
                // their defaults.
                log.Error("Failed setup retry timeouts", ex);
            }
        }

        /// <summary>
        /// Without an expected MD5, an existing file is always downloaded again and the result is
        /// not verified.
        /// </summary>
        public string DownloadFile(string url, string destinationPath)
        {
            return DownloadFile(url, destinationPath, string.Empty);
        }

        /// <summary>
        /// Makes up to four attempts and returns an empty string on success or when the file is
        /// skipped. After the last failure it returns a message holding the final exception text
        /// and a trailing newline. Every failed attempt sleeps RetryTimeout, including the fourth.
        /// </summary>
        public virtual string DownloadFile(string url, string destinationPath, string expectedMD5)
        {
            string ex = string.Empty;
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    // Will throw exception on failure
                    var sWatch = Stopwatch.StartNew();

                    // The download is skipped only when the file exists, an MD5 is given, and the
                    // helper reports it as not different.
                    if (!File.Exists(destinationPath) ||
                        string.IsNullOrEmpty(expectedMD5) ||
                        MD5Helper.IsMD5OfUncompressedFileDifferent(destinationPath, expectedMD5))
                    {
                        client.DownloadFile(url, destinationPath);                        
                        
                        sWatch.Stop();
                        // A mismatching download is deleted and turned into an exception, so it
                        // goes through the same catch, sleep and retry as a network failure.
                        if (!string.IsNullOrEmpty(expectedMD5) && MD5Helper.IsMD5OfUncompressedFileDifferent(destinationPath, expectedMD5))
                        {
                            if (File.Exists(destinationPath))
                            {
                                File.Delete(destinationPath);
                            }

                            throw new Exception("MD5 mismatch");
                        }

                        if (log.IsInfoEnabled)
                        {
                            log.InfoFormat("Downloading file from {0} took {1} ms", url, sWatch.ElapsedMilliseconds);
                        }
                    }

                    return string.Empty;
                }
                catch (Exception ex1)
                {
                    ex = ex1.ToString();
                    log.ErrorFormat("Failed attempt #{0} downloading file <{1}>, exception:<{2}>.", i + 1, url, ex1);
                    Thread.Sleep(this.RetryTimeout);
                    continue;
                }
            }

            return string.Format("Can't download file <{0}>, exception: <{1}>{2}", url, ex, Environment.NewLine);
        }

        public virtual List<DefinitionFile> FilesToDownload { get; private set; }

        /// <summary>
        /// Returns true when every non-patch file ends in Success, or when the list holds only
        /// patches; false makes DownloadDefinitions fall back to the sequential loop.
        /// </summary>
        private bool DownloadFilesAsync()
        {
            List<AwesomeWebClient> clients = new List<AwesomeWebClient>();

            // One client per file up to ten: 3 files get 3 clients, 25 files get 10.
            int numberOfClients = FilesToDownload.Count < NUMBER_OF_WEBCLIENTS ? FilesToDownload.Count : NUMBER_OF_WEBCLIENTS;
            for (int i = 0; i < numberOfClients; i++)
            {
                var client = new AwesomeWebClient();
                client.Proxy = _proxy;

                // Runs when a client finishes a file. The file is identified by the UserState that
                // DownloadNextFile passed to DownloadFileAsync.
                client.DownloadFileCompleted += (s, e) =>
                {
                    DefinitionFile dFile = e.UserState as DefinitionFile;

                    // The counter counts completions for this file, across every client that has
                    // handled it.
                    dFile.DownloadAttempts++;
                    if (e.Cancelled || e.Error != null || MD5Helper.IsMD5OfUncompressedFileDifferent(dFile.DownloadDestinationPath, dFile.MD5))
                    {
                        try
                        {
                            // If file exists and MD5 is invalid, we should remove it before trying to re-download it.
                            if (File.Exists(dFile.DownloadDestinationPath))
                            {
                                File.Delete(dFile.DownloadDestinationPath);
                            }
                        }
                        catch (Exception ex)
                        {
                            log.ErrorFormat("Failed to delete incomplete file <{0}>, exception:<{1}>", dFile.DownloadDestinationPath, ex);
                        }

                        // Cancellation or a transport error fails the file at once; only an MD5
                        // mismatch is retried, until the fourth completed attempt makes
                        // DownloadAttempts 4.
                        if (e.Cancelled || e.Error != null || dFile.DownloadAttempts > 3)
                        {
                            dFile.Status = DownloadStatusEnum.Failed;

                            if (e.Error != null || dFile.DownloadAttempts > 3)
                                log.ErrorFormat("Failed to download file <{0}>, exception:<{1}>. Attempt <{2}>.", dFile.LocalName, e.Error, dFile.DownloadAttempts);
                        }
                        else
                        {
                            log.ErrorFormat("Failed to download file <{0}>, expected MD5:<{1}>. Attempt <{2}>. Sleep 1.5s.", dFile.LocalName, dFile.MD5, dFile.DownloadAttempts);
                            Thread.Sleep(this.RetryTimeoutForMD5Error);
                            // Putting the file back to NotStarted lets DownloadNextFile hand it
                            // out again, to this client or any other, possibly after earlier
                            // NotStarted files.
                            dFile.Status = DownloadStatusEnum.NotStarted;
                            DownloadNextFile(client);
                        }
                    }
                    else
                    {
                        dFile.Status = DownloadStatusEnum.Success;
                        log.InfoFormat("Downloaded {0}.", dFile.Name);
                        DownloadNextFile(client);
                    }
                };

                clients.Add(client);
            }

            int initialDownloadCount = FilesToDownload.Count;
            // Starts one file per client; from then on each client chains its next file from its
            // own completion callback, until DownloadNextFile finds nothing left.
            clients.ForEach(c => DownloadNextFile(c));

            AwaitingToDownload(clients, initialDownloadCount);

            var allAvxDownloaded = FilesToDownload.Where(f => !f.IsPatch);
            if (allAvxDownloaded != null && allAvxDownloaded.Any())
            {
                return allAvxDownloaded.All(f => f.Status == DownloadStatusEnum.Success);
            }

            // If only patches were downloaded re-try not nessessary.
            return true;
        }

        /// <summary>
        /// Blocks the caller, polling every 500 ms. Each poll counts files still NotStarted or
        /// InProgress, and that count decides whether to keep waiting.
        /// </summary>
        private void AwaitingToDownload(List<AwesomeWebClient> clients, int initialDownloadCount)
        {
            int currentIteration = 0;
            int oldNumberOfFilesToDownload = initialDownloadCount;
            int currentNumberOfFilesToDownload = 0;
            bool doAwaiting = true;

            while (doAwaiting)
            {
                Thread.Sleep(500);

                doAwaiting = clients.Any(c => c.IsBusy);

                lock (_syncRoot)
                {
                    currentNumberOfFilesToDownload =
                        FilesToDownload.Where(fd => fd.Status == DownloadStatusEnum.NotStarted || fd.Status == DownloadStatusEnum.InProgress).Count();

                    doAwaiting = currentNumberOfFilesToDownload > 0;
                }

                // The stall counter resets whenever the pending count changes, so only 120
                // consecutive polls with no change trigger cancellation.
                if (currentNumberOfFilesToDownload == oldNumberOfFilesToDownload)
                {
                    currentIteration++;

                    if (currentIteration > NUMBER_OF_SLEEP_ITERATIONS)
                    {
                        // SOMETHING'S WRONG! 
                        doAwaiting = false;

                        log.Error("Some files are stuck.");

                        // Cancelled clients complete with e.Cancelled set, which marks their
                        // current file Failed in the completion handler.
                        clients.ForEach(c => c.CancelAsync());

                        log.Info("Wait for clients to stop. Up to 2 minutes ...");

                        // The counter is already at 121 here, so this extra wait lasts up to 240
                        // more polls, about two minutes, and ends earlier once no client is busy.
                        while (currentIteration <= 360 && clients.Any(c => c.IsBusy))
                        {
                            if (currentIteration % NUMBER_OF_WEBCLIENTS == 0)
                            {
                                log.Info("...");
                            }

                            Thread.Sleep(500);
                            currentIteration++;
                        }
                    }
                }
                else
                {
                    oldNumberOfFilesToDownload = currentNumberOfFilesToDownload;
                    currentIteration = 0;
                }    
            }
        }

        /// <summary>
        /// Called for each client at start-up and again from that client's completion callback, so
        /// it may run on several threads at once.
        /// </summary>
        public virtual void DownloadNextFile(WebClient wc)
        {
            // Acquire next file to download.
            DefinitionFile dFile = null;
            // Choosing and marking the file inside the lock stops two clients from taking the same
            // NotStarted file.
            lock (_syncRoot)
            {
                dFile = FilesToDownload.Where(f => f.Status == DownloadStatusEnum.NotStarted).FirstOrDefault();
                // Files already on disk with a matching MD5 are marked Success without
                // downloading, and the next NotStarted file is tried. The loop ends when a file is
                // set to InProgress or none remain.
                while (dFile != null && dFile.Status != DownloadStatusEnum.InProgress)
                {
                    dFile.DownloadDestinationPath = Path.Combine(_destinationDirectory, dFile.LocalName);
                    if (!File.Exists(dFile.DownloadDestinationPath) ||
                        string.IsNullOrEmpty(dFile.MD5) ||
                        MD5Helper.IsMD5OfUncompressedFileDifferent(dFile.DownloadDestinationPath, dFile.MD5))
                    {
                        dFile.Status = DownloadStatusEnum.InProgress;
                    }
                    else
                    {
                        dFile.Status = DownloadStatusEnum.Success;
                        dFile = FilesToDownload.Where(f => f.Status == DownloadStatusEnum.NotStarted).FirstOrDefault();
                    }
                }
            }

            if (dFile != null)
            {
                string downloadString = string.Empty;

                if (dFile.IsPatch)
                {
                    downloadString = _basePatchesURL + dFile.PatchURL;
                }
                else
                {
                    downloadString = _baseAVXURL + dFile.Name;
                }

                // The download starts outside the lock, and dFile becomes the UserState seen by
                // the completion handler. When no file is left the client simply goes idle.
                wc.DownloadFileAsync(new Uri(downloadString), dFile.DownloadDestinationPath, dFile);
            }
        }

        public string DownloadDefinitions(string baseUrl, string destinationDirectory, List<DefinitionFile> files)
        {
            if (files == null || files.Count == 0)
            {
                return "No files to download specified";
            }

            // Non-patch files are fetched from baseUrl + "/avx/" + Name.
            _baseAVXURL = baseUrl + "/avx/";
            Uri baseUri = new Uri(baseUrl);
            UriBuilder ub = new UriBuilder(baseUri.Scheme, baseUri.Host, baseUri.Port);
            _basePatchesURL = ub.Uri + "v1/patches/";

            _destinationDirectory = destinationDirectory;

            try
            {
                if (ProcessorCount > 1 && !SyncMode)
                {
                    lock (_syncRoot)
                    {
                        FilesToDownload = files;
                    }

                    if (DownloadFilesAsync())
                        return string.Empty;
                }
            }
            catch(ThreadAbortException ex)
            {
                log.Error("Thread was aborted.", ex);
                // Resetting the abort lets the thread go on to the sequential fallback below
                // instead of ending.
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                log.Error("Failed to download definitions asynchronously.", ex);
            }

            // Reached when the machine has a single core, SyncMode is on, the parallel pass
            // returned false, or it threw.
            log.Info("Attempting to download definitions one-by-one.");

            /* fall back to slow download if single core or fast fails*/
            string errorMessage = string.Empty;
            // Every file is processed again, but DownloadFile skips those already on disk with a
            // matching MD5.
            foreach (DefinitionFile file in files)
            {
                string fileURL = file.IsPatch ? _basePatchesURL + file.PatchURL : _baseAVXURL + file.Name;
                file.DownloadDestinationPath = Path.Combine(_destinationDirectory, file.LocalName);
                if (file.IsPatch)
                {
                    // A patch's result is discarded, so a failed patch does not stop the loop or
                    // change the returned message.
                    this.DownloadFile(fileURL, file.DownloadDestinationPath, file.MD5);
                }
                else
                {
                    errorMessage = this.DownloadFile(fileURL, file.DownloadDestinationPath, file.MD5);
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        // The first non-patch failure stops the loop, and its message is returned;
                        // files after it are not attempted.
                        break;
                    }
                }
            }
            return errorMessage;
        }

        public string DownloadString(string url)
        {
            return client.DownloadString(url);
        }

        /// <summary>
        /// Changes the proxy for the shared client and for clients created by later parallel
        /// passes, but not for clients that already exist.
        /// </summary>
        public void SetProxy(IWebProxy proxy)
        {
            _proxy = proxy;
            client.Proxy = proxy;
        }
    }
}
