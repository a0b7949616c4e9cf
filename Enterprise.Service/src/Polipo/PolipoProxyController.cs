using System;
using System.IO;
using System.Threading;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary;

namespace Enterprise.Service.Polipo
{
    /// <summary>
    /// Runs the caching web proxy (Polipo) the agents download their updates through: writes its
    /// configuration from the template, keeps the process alive and purges its disk cache.
    /// </summary>
    public class PolipoProxyController : IPolipoProxyController
    {
        public const string POLIPO_EXE_PATH = @"Polipo\Polipo.exe";
        public const string POLIPO_CONFIG_DIR_PATH = @"Polipo\Config";
        public const string POLIPO_CACHE_DIR_PATH = @"Polipo\Cache";
        public const string POLIPO_TEMPLATE_CONFIG_FILE_NAME = "configtemplate.ini";
        public const string POLIPO_CONFIG_FILE_NAME = "config.ini";
        /// <summary>
        /// Placeholder in the template, replaced by the app data path with forward slashes and no
        /// trailing slash. For example, "C:\Data\" becomes "C:/Data", so the cache root is
        /// "C:/Data/Polipo/Cache/".
        /// </summary>
        const string PROGRAM_DATA_DIRECTORY_PATTERN = "/_ZENVIVIO_PROGRAM_DATA_DIRECTORY_";

        static PolipoProxyController singleton = new PolipoProxyController();

        IApplicationAsProcess _application;
        Thread _watchThread;
        AutoResetEvent _shutdownEvent = new AutoResetEvent(false);
        object _syncRoot = new object();
        string _cachePath;
        DateTime _lastPurgeAt = DateTime.Now;

        public static PolipoProxyController Instance
        {
            get { return singleton; }
        }

        public bool IsInitialized { get; private set; }
        public string PolipoExePath { get; private set; }
        public TimeSpan PurgingInterval { get; set; }
        public int PurgeIfLastAccessOlderDays { get; set; }
        public TimeSpan KeepAliveInterval { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Writes the proxy's configuration under appDataPath and prepares its process. The
        /// controller stays uninitialized when the proxy is not installed.
        /// </summary>
        public void Initialize(string installPath, string appDataPath, string userName, string password)
        {
            lock (_syncRoot)
            {
                // Re-initializing stops the process and the watch thread first. The caller must
                // call Start again afterwards.
                Stop();
                UserName = userName;
                Password = password;
                PolipoExePath = Path.Combine(installPath, POLIPO_EXE_PATH);
                _cachePath = Path.Combine(appDataPath, POLIPO_CACHE_DIR_PATH);
                IsInitialized = false;
                try
                {
                    string configDir = Path.Combine(appDataPath, POLIPO_CONFIG_DIR_PATH);
                    Directory.CreateDirectory(configDir);
                    Directory.CreateDirectory(_cachePath);
                    string templatePath = Path.Combine(configDir, POLIPO_TEMPLATE_CONFIG_FILE_NAME);
                    // The template is written only when absent, so an edited template is kept.
                    // config.ini is regenerated from it on every call.
                    if (!File.Exists(templatePath))
                    {
                        File.WriteAllText(templatePath,
                            "proxyAddress = \"0.0.0.0\"\n" +
                            "diskCacheRoot = \"" + PROGRAM_DATA_DIRECTORY_PATTERN + "/Polipo/Cache/\"\n" +
                            "localDocumentRoot = \"" + PROGRAM_DATA_DIRECTORY_PATTERN + "/Polipo/Web/\"\n");
                    }
                    string config = File.ReadAllText(templatePath).Replace(PROGRAM_DATA_DIRECTORY_PATTERN, appDataPath.Replace('\\', '/').TrimEnd('/'));
                    // Credentials are appended only when a user name is given; the password may be
                    // empty.
                    if (!string.IsNullOrEmpty(userName))
                    {
                        config += string.Format("\nauthCredentials = \"{0}:{1}\"\n", userName, password);
                    }
                    string configPath = Path.Combine(configDir, POLIPO_CONFIG_FILE_NAME);
                    File.WriteAllText(configPath, config);

                    // The config is written even without the executable. IsInitialized then stays
                    // false and Start does nothing.
                    if (!File.Exists(PolipoExePath))
                    {
                        Logger.Instance.Verbose("Polipo proxy is not installed at {0}.", PolipoExePath);
                        return;
                    }
                    string arguments = string.Format("-c \"{0}\"", configPath);
                    // The process wrapper is reused across initializations and pointed at the new
                    // path and config.
                    if (_application == null)
                    {
                        _application = new ApplicationAsProcess(PolipoExePath, arguments);
                    }
                    else
                    {
                        _application.Update(PolipoExePath, arguments);
                    }
                    IsInitialized = true;
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to initialize the Polipo proxy.");
                }
            }
        }

        /// <summary>
        /// Starts the proxy process and the thread that keeps it running and purges its cache.
        /// </summary>
        public void Start()
        {
            lock (_syncRoot)
            {
                if (!IsInitialized)
                {
                    return;
                }
                _application.Start();
                // A second Start restarts the process but never adds a second watch thread.
                if (_watchThread == null)
                {
                    // Clears a signal left over from an earlier Stop so the new thread does not
                    // exit at once.
                    _shutdownEvent.Reset();
                    _watchThread = new Thread(WatchProcess);
                    _watchThread.IsBackground = true;
                    _watchThread.Name = "POLIPO";
                    _watchThread.Start();
                }
            }
        }

        public void Stop()
        {
            lock (_syncRoot)
            {
                if (_watchThread != null)
                {
                    _shutdownEvent.Set();
                    if (!_watchThread.Join(5000))
                    {
                        Logger.Instance.Trace("Join failed, aborting POLIPO");
                        _watchThread.Abort();
                    }
                    _watchThread = null;
                }
                if (_application != null)
                {
                    _application.Stop();
                }
            }
        }

        private void WatchProcess()
        {
            // The interval is read once when the thread starts, so a changed value applies only
            // after Stop and Start. Zero or negative means one minute.
            TimeSpan interval = KeepAliveInterval > TimeSpan.Zero ? KeepAliveInterval : TimeSpan.FromMinutes(1);
            while (!_shutdownEvent.WaitOne(interval, false))
            {
                // Errors are logged and swallowed so the watch thread keeps running.
                try
                {
                    if (!_application.IsProcessRunning())
                    {
                        Logger.Instance.Verbose("Polipo proxy is not running, restarting it.");
                        _application.Start();
                    }
                    // A zero interval disables purging. _lastPurgeAt starts at construction, and
                    // the check runs only once per keep-alive tick. With a 24 h interval and a 1
                    // min tick, a purge runs within a minute of being due.
                    if (PurgingInterval > TimeSpan.Zero && DateTime.Now - _lastPurgeAt >= PurgingInterval)
                    {
                        _lastPurgeAt = DateTime.Now;
                        PurgeCache();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Polipo proxy watch failed.");
                }
            }
        }

        /// <summary>
        /// Deletes the cached files not accessed for PurgeIfLastAccessOlderDays days.
        /// </summary>
        private void PurgeCache()
        {
            if (!Directory.Exists(_cachePath))
            {
                return;
            }
            // Both sides are UTC. With 0 days, every file last accessed before now is deleted.
            DateTime oldest = DateTime.UtcNow.AddDays(-PurgeIfLastAccessOlderDays);
            int purged = 0;
            foreach (string file in Directory.GetFiles(_cachePath, "*", SearchOption.AllDirectories))
            {
                // Each file has its own try, so one locked file does not stop the rest of the
                // purge.
                try
                {
                    if (File.GetLastAccessTimeUtc(file) < oldest)
                    {
                        File.Delete(file);
                        purged++;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(ex, "Failed to purge {0} from the Polipo cache.", file);
                }
            }
            Logger.Instance.Verbose("Purged {0} files from the Polipo cache.", purged);
        }
    }
}
