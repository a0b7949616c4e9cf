using System;
using System.Windows.Forms;
using Enterprise.Logging;

namespace Enterprise.ReportViewer
{
    static class Program
    {
        /// <summary>
        /// The console starts the viewer with the site host as the first argument; without one the
        /// viewer opens with no initial site.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Logger.Instance.Verbose("{0}{0}{0}Report viewer starting...", Environment.NewLine);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new EnterpriseReportViewer(args.Length > 0 ? args[0] : null));
        }
    }
}
