using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Xunit;
using static Security.Tests.FormReach;

namespace Security.Tests
{
    /// <summary>
    /// The site configuration wizard of the console, on a site whose service downloads the
    /// update server stand-in's packages, walked with Next as a user walks it.
    /// </summary>
    [Collection("ServiceSite")]
    public class WizardTests : IDisposable
    {
        private readonly ConsoleSession _session;
        private readonly ServiceSite _site;

        public WizardTests(ServiceSite site)
        {
            _site = site;
            _session = new ConsoleSession(0);
        }

        public void Dispose()
        {
            _session.Dispose();
        }

        [Fact]
        public void EachPageShowsItsControlsOnScreenAndNextReachesFinish()
        {
            var packages = Path.Combine(_site.Root, "WizardPackages");
            PackageFolder.Make(packages);
            var probe = _site.InNewDomain<UpdateSiteProbe>();
            // The port is kept because the console has to connect to this service.
            int dalPort = ServiceSite.FreePort();
            Assert.True(probe.Start(Path.Combine(_site.Root, "WizardSite"), packages, dalPort, ServiceSite.FreePort()), "the service did not start");
            try
            {
                // The console's site list is replaced with just this service.
                ConsoleConfigCache.Instance.Config.SiteConnections.Clear();
                ConsoleConfigCache.Instance.Config.SiteConnections.Add(new VssConnectionData { SiteHost = "LOCALHOST", SitePort = dalPort });
                var pages = new List<string>();
                var result = DialogResult.None;
                using (var console = ConsoleSiteTests.OpenConsole())
                {
                    ConsoleSiteTests.Answering(() => ConsoleSiteTests.Invoke(console, "popSiteConfigurationWizard_ItemClick"), form =>
                    {
                        var wizard = Field<WizardControl>(form, "wizardControl");
                        var buttons = ConsoleSiteTests.Descendants(wizard).OfType<Button>().ToList();
                        // Single throws unless exactly one button carries each caption.
                        Button next = buttons.Single(b => b.Text == wizard.NextText), finish = buttons.Single(b => b.Text == wizard.FinishText);
                        Func<Control, Rectangle> onScreen = c => c.RectangleToScreen(c.ClientRectangle);
                        while (true)
                        {
                            // The condition is never true, so this pumps messages for the whole
                            // time and lets the page lay out before it is measured.
                            PumpUntil(() => false, 1);
                            var page = wizard.SelectedPage;
                            bool last = page == wizard.Pages[wizard.Pages.Count - 1];
                            var button = last ? finish : next;
                            // The page fills the wizard above its buttons, its controls show on it,
                            // and the button that goes on is on the screen.
                            bool shown = page.Visible && wizard.ClientRectangle.Contains(page.Bounds) && onScreen(page).Bottom <= onScreen(button).Top
                                && (page.Controls.Count == 0 || page.Controls.Cast<Control>().Any(c => c.Visible && page.ClientRectangle.IntersectsWith(c.Bounds)))
                                && Screen.FromControl(form).WorkingArea.Contains(onScreen(button));
                            pages.Add(page.Name + (shown ? "" : " not shown"));
                            // The agent status page keeps its button disabled until the downloads
                            // land. If the button never enables, the loop ends early and later
                            // pages are missing.
                            if (!PumpUntil(() => button.Enabled, 90) || last)
                                break;
                            next.PerformClick();
                        }
                        if (finish.Visible && finish.Enabled)
                            finish.PerformClick();
                        result = form.DialogResult;
                        // Setting DialogResult on a modal form closes it, so the wizard never
                        // stays open after the test.
                        if (form.Visible)
                            form.DialogResult = DialogResult.Abort;
                    });
                }
                Assert.Empty(pages.Where(p => p.EndsWith(" not shown")));
                // This page is reached only if the service's downloads let the earlier pages go
                // on.
                Assert.Contains("wp_AgentStatus", pages);
                Assert.Equal("completionWizardPage", pages.Last());
                Assert.Equal(DialogResult.OK, result);
            }
            finally
            {
                probe.StopAll();
            }
        }
    }
}
