/*
 * Entry point: logs startup, sets visual styles, skin and text rendering, then runs
 * EnterpriseConsole until it closes.
 */
using System;
using System.Windows.Forms;
using Enterprise.Logging;
using ZENVIVIO.Business.CommonUI.Tools;

namespace Enterprise.Console
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Logger.Instance.Verbose("{0}{0}{0}Console starting...", Environment.NewLine);
            Application.EnableVisualStyles();
            Enterprise.Arsenal.Utility.SkinMe();
            // Must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new EnterpriseConsole());
        } //Main
    } //Program class
}
