/*
 * Starts the form on the site access port: the first argument if it parses, else a default.
 */
using System;
using System.Windows.Forms;
using Enterprise.Arsenal;

namespace BypassKeyInsertionTool
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
			int portNumber = Utility.GetDALPort();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

			try
			{
				// A missing or non-numeric argument throws here, and the swallowed exception
				// leaves the default port.
				portNumber = Convert.ToInt32(args[0]);
			}
			catch
			{
			}

			BypassKeyInsertionToolForm f = new BypassKeyInsertionToolForm();
			f.PortNumber = portNumber;
            Application.Run(f);
        }
    }
}
