/*
 * Keeps the process's working set small by asking Windows to trim it from a background thread:
 * once at start, then once per interval until stopped. The statically created single instance is
 * shared through Instance. Start launches the thread, TrimNow trims on demand from the caller's
 * thread, and Stop signals the event, waits briefly and aborts the thread if needed. The Windows
 * calls are made through kernel32 using the current process's handle.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Service
{
    /// <summary>
    /// Periodically trims the working set of the process.
    /// Calling SetWorkingSetSize(-1, -1) forces a trim of the working set.
    /// </summary>
    public class WorkingSetManager
    {
        static WorkingSetManager singleton = new WorkingSetManager();
        private ManualResetEvent _trimmerEvent;
        private Thread _trimmerThread;

        [DllImport("kernel32.dll")]
        static extern bool GetProcessWorkingSetSize(IntPtr hProcess, out IntPtr lpMinimumWorkingSetSize, out IntPtr lpMaximumWorkingSetSize);

        [DllImport("kernel32.dll")]
        static extern bool SetProcessWorkingSetSize(IntPtr hProcess, IntPtr dwMinimumWorkingSetSize, IntPtr dwMaximumWorkingSetSize);
        /// <summary>
        /// Default of 5 minutes between trims, replaced by Start(double).
        /// </summary>
        double _trimmerIntervalMinutes = 5;
        
        // This constructor prevents instantiation from other classes
        private WorkingSetManager()
        {
            _trimmerEvent = new ManualResetEvent(false);
        }

        #region Properties

        /// <summary>
        /// 	Gets the Singleton instance of the WorkingSetManager
        /// </summary>
        public static WorkingSetManager Instance
        {
            get { return singleton; }
        }
        #endregion



        #region Methods
        /// <summary>
        /// On success, the out parameters receive the minimum and maximum working set sizes in
        /// bytes; on failure both stay 0.
        /// </summary>
        public bool GetWorkingSetSize(out int minSize, out int maxSize)
        {
            IntPtr min = Marshal.AllocHGlobal(4);
            IntPtr max = Marshal.AllocHGlobal(4);
            Marshal.WriteInt32(min, 0);
            Marshal.WriteInt32(max, 0);
            minSize = 0;
            maxSize = 0;

            bool ret = WorkingSetManager.GetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, out min, out max);
            if (ret)
            {
                // ToInt32 throws OverflowException in a 64-bit process if a size exceeds
                // Int32.MaxValue.
                minSize = min.ToInt32();
                maxSize = max.ToInt32();
            }

            return ret;
        }

        private bool SetWorkingSetSize(int minSize, int maxSize)
        {
            // Passing -1 for both sizes becomes (SIZE_T)-1 in the native call, which Windows
            // treats as a request to remove as many pages as possible from the working set.
            return WorkingSetManager.SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, new IntPtr(minSize), new IntPtr(maxSize));
        }

        public void Start()
        {
            _trimmerThread = new Thread(TrimmerThread);
            _trimmerThread.IsBackground = true;
            _trimmerThread.Name = "WSETMEMO";
            Logger.Instance.Trace("Thread Start Working Set Manager");
            _trimmerThread.Start();
        }

        public void Start(double intervalInMinutes)
        {
            _trimmerIntervalMinutes = intervalInMinutes;
            Start();
        }

        void TrimmerThread()
        {
            try
            {
                // Trims once immediately, so the first trim does not wait a full interval.
                SetWorkingSetSize(-1, -1);
                // WaitOne returns false on each timeout, so the loop trims once per interval until
                // Stop sets the event. The event is never reset, so a thread started after Stop
                // exits at its first wait.
                while (!_trimmerEvent.WaitOne(TimeSpan.FromMinutes(_trimmerIntervalMinutes), false))
                {
                    SetWorkingSetSize(-1, -1);
                }
            }
            catch (Exception e)
            {
                #region Exception: ThreadAbortException

                // An abort requested by Stop is not logged; any other exception ends the thread
                // after being logged.
                if (_trimmerThread.ThreadState != System.Threading.ThreadState.AbortRequested)
                {
                    Logger.Instance.Error(e, "Failed to create working set trimmer thread.");
                }

                #endregion
            }
        }

        public void TrimNow()
        {
            // Runs on the caller's thread and works whether or not Start has been called.
            SetWorkingSetSize(-1, -1);
        }

        public void Stop()
        {
            _trimmerEvent.Set();

            if (_trimmerThread != null)
            {
                // 500 ms is the longest Stop waits for the loop to end before falling back to
                // Abort.
                if (_trimmerThread.Join(500))
                {
                    Logger.Instance.Trace("Thread Join Working Set Manager");
                }
                else
                {
                    try
                    {
                        Logger.Instance.Trace("Join failed, aborting Working Set Manager");
                        _trimmerThread.Abort();
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "Failed to abort Working Set Manager thread.");
                    }
                }
            }
        }

        #endregion

    }
}
