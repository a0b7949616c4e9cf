/*
 * Runs one background thread that wakes at a fixed interval and compares the process's virtual
 * memory size with a byte threshold. When the size exceeds the threshold, it logs the sizes and
 * forces a full garbage collection. The single instance is created statically and reached through
 * Instance. Start sets the threshold (and optionally the interval) and launches the thread; Stop
 * signals the shared event, waits briefly and aborts the thread if it has not ended.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Service
{

    /// <summary>
    /// Periodically forces a garbage collection when the virtual memory size
    /// of the process exceeds the configured limit.
    /// </summary>
    public class VirtualMemManager
    {
        static VirtualMemManager singleton = new VirtualMemManager();

        private ManualResetEvent _trimmerEvent;
        private Thread _trimmerThread;
        
        /// <summary>
        /// Default wait between checks: 0.25 minutes, that is 15 seconds.
        /// </summary>
        private double _trimmerIntervalMinutes = .25;
        /// <summary>
        /// 512 × 1024 × 1024 bytes; Start replaces it with the value passed in.
        /// </summary>
        private long _svcMem = 536870912;  //512Mb

        // This constructor prevents instantiation from other classes
        private VirtualMemManager() 
        {
            _trimmerEvent = new ManualResetEvent(false);
        }

        
        #region Properties

        /// <summary>
        /// 	Gets the Singleton instance of the VirtualMemManager
        /// </summary>
        public static VirtualMemManager Instance
        {
            get { return singleton; }
        }

        #endregion

        
        #region Methods

        public void Start(long svcMem)
        {
            _svcMem = svcMem;
            _trimmerThread = new Thread(TrimmerThread);
            _trimmerThread.IsBackground = true;
            _trimmerThread.Name = "VMEMOMAN";
            Logger.Instance.Trace("Thread Start Virtual Memory Manager");
            _trimmerThread.Start();
        }

        public void Start(double trimmerIntervalMinutes, long svcMem)
        {
            _trimmerIntervalMinutes = trimmerIntervalMinutes;
            Start(svcMem);
        }

        void TrimmerThread()
        {
            try
            {
                // WaitOne returns false on timeout, so the loop checks once per interval and exits
                // as soon as Stop sets the event. The event is never reset, so a thread started
                // after Stop leaves at its first wait.
                while (!_trimmerEvent.WaitOne(TimeSpan.FromMinutes(_trimmerIntervalMinutes), false))
                {
                    if (Process.GetCurrentProcess().VirtualMemorySize64 > _svcMem)
                    {
                        Logger.Instance.Trace("GC Collect VM InUse={0}, TM={1}", Process.GetCurrentProcess().VirtualMemorySize64.ToString(), GC.GetTotalMemory(false).ToString());
                        // Generation 2 in forced mode collects every generation. The check repeats
                        // each interval, so a size that stays above the threshold triggers a
                        // collection on every pass.
                        GC.Collect(2, GCCollectionMode.Forced);
                    }
                }
            }
            catch (Exception e)
            {
                #region Exception: ThreadAbortException

                // An abort from Stop arrives here as an exception; it is not logged when the
                // thread's state shows that an abort was requested.
                if (_trimmerThread.ThreadState != System.Threading.ThreadState.AbortRequested)
                {
                    Logger.Instance.Error(e, "Failed to create memory monitor thread.");
                }

                #endregion
            }
        }

        public void Stop()
        {
            _trimmerEvent.Set();

            if (_trimmerThread != null)
            {
                // Waits up to 500 ms for the loop to notice the event before falling back to
                // Abort, whose failure is only logged.
                if (_trimmerThread.Join(500))
                {
                    Logger.Instance.Trace("Thread Join Virtual Memory Manager");
                }
                else
                {
                    try
                    {
                        Logger.Instance.Trace("Join failed, aborting Virtual Memory Manager");
                        _trimmerThread.Abort();
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Error(e, "Failed to abort Virtual Memory Manager");
                    }
                }
            }
        }

        #endregion

    }
}
