using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using Enterprise.Console;
using Enterprise.Console.UI.PolicyConfiguration;
using Enterprise.Console.UI.VssConfiguration;
using Xunit;

namespace Security.Tests
{
    public class ConsoleTests
    {
        static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }

        [Fact]
        public void MainWindowBuildsWithMenusSiteTreeAndTabs()
        {
            // The console sets the thread culture from the registry; the test thread gets its own back.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (var console = new EnterpriseConsole())
                {
                    var controls = Descendants(console).ToList();

                    Assert.Contains(controls.OfType<MenuStrip>(), menu => menu.Items.Count >= 3);
                    Assert.Contains(controls, c => c is TreeList);
                    Assert.Contains(controls, c => c is XtraTabControl);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        static void AssertAllBuild(Func<Type, bool> isPage)
        {
            var pageTypes = typeof(EnterpriseConsole).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && t.IsSubclassOf(typeof(Control)) && t.GetConstructor(Type.EmptyTypes) != null && isPage(t))
                .ToList();
            Assert.NotEmpty(pageTypes);

            var failures = new List<string>();
            foreach (Type pageType in pageTypes)
            {
                try
                {
                    using ((Control)Activator.CreateInstance(pageType)) { }
                }
                catch (Exception ex)
                {
                    failures.Add(pageType.Name + ": " + (ex.InnerException ?? ex).Message);
                }
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        [Fact]
        public void EveryPolicyAndSitePropertyPageBuilds()
        {
            AssertAllBuild(t => t.IsSubclassOf(typeof(PC_BasePolicyControl)) || t.IsSubclassOf(typeof(VC_BaseConfigurationControl)));
        }

        [Fact]
        public void EveryConsoleTabAndAgentDetailsTabBuilds()
        {
            AssertAllBuild(t => t.Namespace != null
                                && (t.Namespace.StartsWith("Enterprise.Console.ConsoleTab") || t.Namespace == "Enterprise.Console.UI.AgentGrid"));
        }

        [Fact]
        public void EveryAgentDeploymentAndInstallerDialogBuilds()
        {
            AssertAllBuild(t => t.Namespace != null
                                && (t.Namespace.StartsWith("Enterprise.Console.UI.AgentInstallation") || t.Namespace.StartsWith("Enterprise.Console.AgentInstallation")
                                    || t.Namespace == "Enterprise.Console.Dialogs.Deployment" || t.Namespace == "Enterprise.Console.UI.Dialogs.Installation"));
        }
    }
}
