/*
 * Starts the Windows Forms application. It reads a debug switch, builds the controller, and runs
 * the controller's start form only if write permissions are confirmed; otherwise it shows a
 * warning and exits. LogEvent appends one line per call to GathererLog.txt in the current user's
 * application data folder.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Gatherer
{
	static class Program
	{
		public static string _initialLogFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			using (IGathererView view = null)
			{
				bool debugMode = false;
				// Any argument equal to -debug in any letter case, e.g. -Debug, turns on debug
				// mode; other arguments are ignored.
				foreach (string arg in args)
				{
					if (arg.ToUpper() == "-DEBUG")
					{
                        debugMode = true;
                    }
                }
				IGathererController controller = new GathererController(debugMode);
				// No form is shown unless the controller confirms write permissions; otherwise
				// only the warning box appears and Main returns.
				if(controller.ConfirmWritePermissions())
				{
                    LogEvent("Starting Application.");
                    Application.Run(controller.StartForm());
				}
                else
                {
                    MessageBox.Show("ERROR: WRITE PERMISSIONS REQUIRED ON CURRENT DIRECTORY!", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
			}
        }

        public static void LogEvent(string msg, params object[] args)
        {
            // Every failure, including an unwritable folder, is swallowed so logging can never
            // stop the application.
            try
            {
                string logFile = Path.Combine(_initialLogFilePath, "GathererLog.txt");
                string message = string.Empty;
                // string.Format runs only when arguments are given, so a message without arguments
                // is written as is, even if it contains braces.
                if (args != null && args.Length > 0)
                {
                    message = string.Format(msg, args);
                }
                else
                {
                    message = msg;
                }
                // File.AppendText creates the file if needed, and the using block closes it after
                // each line so the next call can reopen it.
                using (StreamWriter file = File.AppendText(logFile))
                {
                    file.WriteLine(message);
                }
            }
            catch { }
        }
	}
}
