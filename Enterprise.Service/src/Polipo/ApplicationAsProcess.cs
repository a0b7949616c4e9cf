using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using Enterprise.Logging;
using ZENVIVIO.Business.ServiceLibrary.Policy;

namespace Enterprise.Service.Polipo
{
    public class ApplicationAsProcess : IApplicationAsProcess
    {
        private Process _process;
        private ProcessStartInfo _pi;
        private string _name;

        public ApplicationAsProcess(string fullPath, string arguments)
        {
            if (!File.Exists(fullPath))
            {
                // Checked only here; Update accepts any path without this check.
                throw new ArgumentException("Incorrect path", "fullPath");
            }

            _pi = new ProcessStartInfo(fullPath);

            // Set working directory.
            var fi = new FileInfo(fullPath);
            Logger.Instance.Verbose("Set working directory {0}", fi.DirectoryName);
            _pi.WorkingDirectory = fi.DirectoryName;

            _pi.CreateNoWindow = true;
            // UseShellExecute must be false for CreateNoWindow to take effect and for the
            // executable to be started directly.
            _pi.UseShellExecute = false;

            if (!string.IsNullOrEmpty(arguments))
            {
                _pi.Arguments = arguments;
            }

            _name = Path.GetFileNameWithoutExtension(fullPath);

            Logger.Instance.Verbose("Application {0} {1} will run as a background process", fullPath, arguments);
        }

        #region IApplicationAsProcess implementation

        public void Update(string fullPath, string arguments)
        {
            if (IsProcessRunning())
            {
                // Kill is asynchronous, so the old process may still be exiting when the new
                // settings are applied.
                _process.Kill();
                _process = null;
            }

            _pi.FileName = fullPath;
            
            var fi = new FileInfo(fullPath);
            Logger.Instance.Verbose("Set working directory {0}", fi.DirectoryName);
            _pi.WorkingDirectory = fi.DirectoryName;

            if (!string.IsNullOrEmpty(arguments))
            {
                _pi.Arguments = arguments;
            }
            else
            {
                // Cleared explicitly so arguments from the previous configuration are not reused.
                _pi.Arguments = string.Empty;
            }

            _name = Path.GetFileNameWithoutExtension(fullPath);
        }

        public void Start()
        {
            if (!IsProcessRunning())
            {
                Logger.Instance.Verbose("Starting process {0}", _pi.FileName);
                // Process.Start can return null when no new process is created, leaving the next
                // check to find the process by name and path.
                _process = Process.Start(_pi);
            }
        }

        public void Stop()
        {
            if (IsProcessRunning())
            {
                try
                {
                    Logger.Instance.Verbose("Stopping process {0}", _pi.FileName);
                    _process.Kill();
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    Logger.Instance.Error("Stop(): The process is terminating or process could not be terminated. {0}", ex);
                }
                catch (InvalidOperationException ex)
                {
                    Logger.Instance.Error("Stop(): The process has already exited or there is no process associated with Process object. {0}", ex);
                }
            }
        }

        public bool IsProcessRunning()
        {
            bool result = false;

            try
            {
                // Lookup by file name only, so same-named executables from other folders are
                // returned too.
                var processes = Process.GetProcessesByName(_name);

                if (_process != null)
                {
                    // A reused PID with the same name would also match here.
                    result = processes.Any(p => p.Id == _process.Id);
                    Logger.Instance.Verbose("Looking for process {0} with PID {1} ...", _name, _process.Id);
                }
                else
                {
                    if (processes.Length > 0)
                    {
                        Logger.Instance.Debug("Got {0} processes with name {1}.", processes.Length, _name);
                        // WMI supplies the executable path, which Process cannot reliably read for
                        // other sessions or 64-bit processes.
                        string wmiQuery = "SELECT ProcessId, ExecutablePath FROM Win32_Process";
                        using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiQuery))
                        using (ManagementObjectCollection moc = searcher.Get())
                        {
                            var query =
                                from p in processes
                                join mo in moc.Cast<ManagementObject>()
                                on p.Id equals (int)((uint)mo["ProcessId"])
                                select new
                                           {
                                               Process = p,
                                               Path = (string)mo["ExecutablePath"]
                                           };
                            // Adopts an already running copy at the configured path, so Stop can
                            // kill a process this object did not start; the path comparison is
                            // case-sensitive.
                            _process = query.Where(p => p.Path == _pi.FileName).Select(i => i.Process).FirstOrDefault();
                        }

                        if (_process != null)
                            result = true;
                    }
                }

                Logger.Instance.Verbose("Process {0} is {1} running.", _name, result ? "" : "NOT");
            }
            catch (COMException cex)
            {
                Logger.Instance.Error(cex, "IsProcessRunning: Error accessing WMI.");
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "IsProcessRunning threw an error.");
            }

            // Any failure reports not running, which lets Start launch another copy.
            return result;
        }

        #endregion
    }
}
