/*
 * Base for controllers that run their Process method on a single background thread. Start creates
 * and starts the thread under the subclass's ThreadName unless IsRunning is already set. Stop sets
 * ShutdownEvent, waits up to five seconds for the thread to finish, and aborts it on timeout.
 * Subclasses supply Process and Events, and their loop has to observe ShutdownEvent for Stop to
 * end it without Abort.
 */
using System;
using System.Threading;
using Enterprise.Logging;

namespace Enterprise.Service.Controllers
{
    public abstract class BaseController
    {
        protected const int SHUTDOWN_REQUEST_EVENT_ID = 0;

        protected AutoResetEvent ShutdownEvent = new AutoResetEvent(false);

        protected Thread _processThread = null;

        public abstract string ThreadName { get; }

        protected abstract AutoResetEvent[] Events { get; }

        protected abstract void Process();

        protected bool IsRunning { get; private set; }

        public void Start()
        {
            if (!this.IsRunning)
            {
                _processThread = new Thread(Process);
                _processThread.IsBackground = true;
                _processThread.Name = ThreadName;

                Logger.Instance.Trace("Starting {0} ...", ThreadName);
                _processThread.Start();
                IsRunning = true;
            }
            else
            {
                Logger.Instance.Trace("{0} thread is already running.", ThreadName);
            }
        }

        public void Stop()
        {
            try
            {
                // Calling Stop before any Start leaves _processThread null; the resulting
                // exception is caught below and only logged.
                if (_processThread.ThreadState != ThreadState.Stopped)
                {
                    ShutdownEvent.Set();

                    Logger.Instance.Trace("Thread Join {0}", ThreadName);
                    if (!_processThread.Join(5000))
                    {
                        try
                        {
                            Logger.Instance.Trace("Join failed, aborting {0}", ThreadName);
                            _processThread.Abort();
                        }
                        catch (Exception ex)
                        {
                            Logger.Instance.Verbose("Failed to abort {0}, exception: {1}", ThreadName, ex.ToString());
                        }
                    }
                    else
                    {
                        Logger.Instance.Trace("{0} thread stopped", ThreadName);
                    }
                }
                // IsRunning is cleared whether the thread joined, was aborted or had already
                // stopped, so a later Start creates a new thread.
                IsRunning = false;
            }
            catch (Exception ex)
            {
                Logger.Instance.Verbose("Failed to stop {0}, exception: {1}", ThreadName, ex.ToString());
            }
        }
    }
}
