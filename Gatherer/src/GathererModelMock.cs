/*
 * Stands in for a product model in tests. GatherLogs sends five status texts through the
 * controller, sleeping SleepTime milliseconds after each, and then copies the static
 * IsUploadSuccessful into Success. The static settings are shared by every instance. Tests set
 * them before a run and read WasGatherLogsCalled afterwards.
 */
using System;

namespace Gatherer
{
    public class GathererModelMock : IGathererModel
    {
        public static bool IsUploadSuccessful { get; set; }
        public static int SleepTime { get; set; }
        public static bool WasGatherLogsCalled { get; set; }
        public CustomerInfo Info {get; set;}
        public bool Success;
        public bool Succeeded
        {
            get { return Success; }
        }

        /// <summary>
        /// Takes about five times SleepTime. For example, a SleepTime of 100 gives a run of roughly
        /// 500 ms.
        /// </summary>
        public void GatherLogs()
        {
            WasGatherLogsCalled = true;
            _controller.SetStatusText("Gathering log files...");
            System.Threading.Thread.Sleep(SleepTime);

            _controller.SetStatusText("1...");
            System.Threading.Thread.Sleep(SleepTime);

            _controller.SetStatusText("2...");
            System.Threading.Thread.Sleep(SleepTime);

            _controller.SetStatusText("4...");
            System.Threading.Thread.Sleep(SleepTime);

            _controller.SetStatusText("8...");
            System.Threading.Thread.Sleep(SleepTime);

            // Succeeded stays false, the default, until this line runs at the very end.
            Success = IsUploadSuccessful;
        }
        private IGathererController _controller;

        public GathererModelMock(IGathererController controller)
        {
            _controller = controller;
        }

        public void Start()
        {
            this.GatherLogs();
        }

        /// <summary>
        /// Stop, IsInstalled and LogPathLocation throw NotSupportedException. GetInstalledProducts
        /// never calls IsInstalled on the mock.
        /// </summary>
        public void Stop()
        {
            throw new NotSupportedException();
        }

        public bool IsInstalled()
        {
            throw new NotSupportedException();
        }

        public void LogEvent(string Error)
        {
        }

        public void Start(CustomerInfo info)
        {
        }

        public void SetLocalMode() { }

        public string GetCultureCode()
        {
            return "EN-US";
        }
        public string LogPathLocation
        {
            get { throw new NotSupportedException(); }
        }
    }
}
