/*
 * Starts either a collection through SupportGatherer with no window or the InfoServer form.
 */
using System;
using System.Windows.Forms;

namespace Enterprise.SupportTools.CustomerTools.InfoServer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Only exactly one argument equal to "-Gatherer", case-sensitive, takes the no-window
            // path.
            if (1 == args.Length && args[0] == @"-Gatherer")
            {
                SupportGatherer.GatherLogs();
                return;
            }

            Application.Run(new InfoServer());
        }
    }
}
