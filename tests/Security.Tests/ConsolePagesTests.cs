/*
 * Drives the console's policy pages, site pages, pending-deployments tab and two dialogs against
 * the test service, reached through a SiteAccessLayerClient that each test instance builds in its
 * constructor and disconnects in Dispose. Most tests make their own policy by copying the default
 * one (NewPolicy) and host a page in a form with the stored policy and a local copy (Show). They
 * change or leave its controls and call SavePolicyValues, which writes into the local copy. Then
 * they save that copy to the site and read it back to compare. Accepting answers the modal windows
 * a button opens from a timer, while Field, Find and PumpUntil come from FormReach.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.ConsoleTab.PendingDeployments;
using Enterprise.Console.UI.PolicyConfiguration;
using Enterprise.Console.UI.PolicyConfiguration.ActiveProtection;
using Enterprise.Console.UI.PolicyConfiguration.AdminKnown;
using Enterprise.Console.UI.PolicyConfiguration.Agent;
using Enterprise.Console.UI.PolicyConfiguration.Firewall.BasicFirewall;
using Enterprise.Console.UI.PolicyConfiguration.Firewall.WebFiltering;
using Enterprise.Console.UI.PolicyConfiguration.PatchManagement;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Console.UI.VssConfiguration;
using ZENVIVIO.Business.CommonSDK.Enums;
using Xunit;
using static Security.Tests.FormReach;

namespace Security.Tests
{
    /// <summary>
    /// Policy and site pages and the deployment dialogs, driven as the console drives them,
    /// against the service side on a free port through the console's own site client.
    /// </summary>
    [Collection("ServiceSite")]
    public class ConsolePagesTests : IClassFixture<RemotedService>, IDisposable
    {
        private readonly RemotedService _service;
        /// <summary>
        /// Connected to the service's DAL port on localhost; every other constructor argument is
        /// null.
        /// </summary>
        private readonly SiteAccessLayerClient _salc;

        public ConsolePagesTests(RemotedService service)
        {
            _service = service;
            _salc = new SiteAccessLayerClient(null, new VssConnectionData { SiteHost = "localhost", SitePort = service.Host.DalPort }, null, null, null, null);
            // Pumps the message loop for up to 20 seconds until the client has its license,
            // policies and agents, so no test starts before the first data from the site has
            // arrived; a timeout fails the constructor and with it the test.
            Assert.True(PumpUntil(() => _salc.VssLicense != null && _salc.Policies != null && _salc.Agents != null, 20));
        }

        public void Dispose()
        {
            // Closes this test's connection; the next test builds its own client in its
            // constructor.
            _salc.Disconnect();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants by name; Single throws when the name matches no control or
            // several, and the cast throws when the control has another type, so a renamed or
            // duplicated control fails the test instead of acting on the wrong one.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs open, which shows modal windows, while a user fills each window (fill) and accepts
        /// it: its accept button, or Yes on a message box. Windows still open after ten seconds close.
        /// Returns the names of the windows' types, in the order they opened.
        /// </summary>
        private static List<string> Accepting(Action open, Action<Form> fill = null)
        {
            // Windows already handled, kept so that each window is filled and accepted once
            // however many ticks see it.
            var seen = new List<Form>();
            // Counts a visible modal window per tick, not elapsed time: with one window open it
            // passes 100 after about ten seconds at 100 ms per tick, and from then on every
            // visible modal window is closed on each tick.
            int ticks = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the
                // message loop a modal window runs while open() is blocked in it.
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because filling, accepting or closing a window
                    // changes Application.OpenForms while it is being walked.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        if (++ticks > 100)
                            form.Close();
                        else if (!seen.Contains(form))
                        {
                            seen.Add(form);
                            if (fill != null)
                                fill(form);
                            // The 'as' cast yields null when the accept button is not a Windows
                            // Forms Button, and such a window is answered Yes instead.
                            var accept = form.AcceptButton as Button;
                            if (accept != null)
                                accept.PerformClick();
                            else
                                form.DialogResult = DialogResult.Yes;
                        }
                    }
                };
                timer.Start();
                // Runs inside the using block so the timer is alive for every window open() shows;
                // it is disposed only after open() returns.
                open();
            }
            // Type names in the order the windows were first seen, e.g. the path dialog and then
            // the message box for a blocked file.
            return seen.Select(f => f.GetType().Name).ToList();
        }

        /// <summary>
        /// A policy of the site for one test, copied from the default one as the console copies it.
        /// </summary>
        private PolicyXmlData NewPolicy(string name)
        {
            var policy = _salc.GetDefaultPolicy().Clone(true);
            policy.Name = name;
            _salc.SavePolicy(policy);
            // Read back by GUID, so the test starts from what the site stored rather than from the
            // in-memory copy.
            return _salc.GetPolicyByGuid(policy.GUID);
        }

        /// <summary>
        /// A page as the policy editor shows it: the site, the policy and its local copy, hosted in
        /// a window.
        /// </summary>
        private static Form Show(PC_BasePolicyControl page, SiteAccessLayerClient salc, PolicyXmlData policy, PolicyXmlData local)
        {
            // The caller disposes the returned form, which disposes the hosted page with it.
            var host = new Form();
            host.Controls.Add(page);
            // The page is shown first and only then given its site, its policy and its local copy.
            host.Show();
            page.WritePolicy = true;
            page.SALC = salc;
            page.CurrentPolicy = policy;
            page.LocalPolicy = local;
            return host;
        }

        [Fact]
        public void AFileAddedOnTheAlwaysAllowedOrBlockedPageIsSavedToThatListOfThePolicy()
        {
            var policy = NewPolicy("Known lists");
            var local = policy.Clone(false);
            // Both pages share one local copy, so the single SavePolicy after the loop stores the
            // additions of both.
            foreach (var page in new PC_BasePolicyControl[] { new PC_Exclusions(), new PC_Inclusions() })
            {
                string file = page is PC_Exclusions ? "allowed.exe" : "blocked.exe";
                using (Show(page, _salc, policy, local))
                {
                    Assert.False(page.IsDirty());
                    // The path dialog, then for a blocked file the warning, answered Yes.
                    var windows = Accepting(() => Find<SimpleButton>(page, "btnAddFile").PerformClick(),
                                            form => { var dialog = form as PC_KnownGoodBadPathDialog; if (dialog != null) dialog.Path = file; });
                    // An allowed file opens only the path dialog; a blocked file also raises a
                    // message box, which Accepting answers Yes.
                    Assert.Equal(page is PC_Exclusions ? new[] { "PC_KnownGoodBadPathDialog" } : new[] { "PC_KnownGoodBadPathDialog", "MessageBoxForm" }, windows);
                    Assert.True(page.IsDirty());
                    // Writes the page's lists into the shared local copy, not to the site.
                    page.SavePolicyValues();
                }
            }
            _salc.SavePolicy(local);

            var saved = _salc.GetPolicyByGuid(policy.GUID).ActiveProtectionSettings;
            // Except removes the entries the policy already had, so only the added file is left: a
            // stored list of the defaults plus allowed.exe gives exactly allowed.exe.
            Assert.Equal(new[] { "allowed.exe" }, saved.CustomKnownGood.List.Select(i => i.Data).Except(policy.ActiveProtectionSettings.CustomKnownGood.List.Select(i => i.Data)));
            Assert.Equal(new[] { "blocked.exe" }, saved.CustomKnownBad.List.Select(i => i.Data).Except(policy.ActiveProtectionSettings.CustomKnownBad.List.Select(i => i.Data)));
            // The added blocked entry must be stored with the File item type.
            Assert.All(saved.CustomKnownBad.List.Where(i => i.Data == "blocked.exe"), i => Assert.Equal((int)CustomKnownItemTypesEnum.File, i.Type));
        }

        [Fact]
        public void TheKnownExtensionsPageLeftAsLoadedIsNotDirtyAndSavesThePolicysTicks()
        {
            var policy = NewPolicy("Known extensions");
            var local = policy.Clone(false);
            var page = new PC_APKnownBadPrograms();
            using (Show(page, _salc, policy, local))
            {
                // Apply stays unlit, and the page saved as loaded keeps the policy's ticks.
                Assert.False(page.IsDirty());
                page.SavePolicyValues();
            }
            _salc.SavePolicy(local);

            // Ticks of the stored policy; at least one must be set, or an all-off comparison could
            // pass without the page keeping anything.
            var ticks = policy.ActiveProtectionSettings.ZenvivioKnownExtensions.List.Select(i => i.Enabled).ToList();
            Assert.Contains(true, ticks);
            // After the page saved and the local copy went to the site, every extension keeps its
            // tick in the same order.
            Assert.Equal(ticks, _salc.GetPolicyByGuid(policy.GUID).ActiveProtectionSettings.ZenvivioKnownExtensions.List.Select(i => i.Enabled));
        }

        [Fact]
        public void TheAdvertisementPageSavedAsLoadedKeepsTheBuiltInRulesThePolicyTurnsOff()
        {
            // Two built-in rules of the site's definitions; the policy turns the first one off.
            var database = Path.Combine(Field<ServiceSite>(_service, "_site").Root, "ZENVIVIO Business", "SQLite", "ZENVIVIO.db");
            // Writes straight into the site's SQLite database. The one statement adds two rows: id
            // 9001 with ads.example.com and id 9002 with banners.ads.example.com, since @id + 1
            // and the || concatenation are evaluated by SQLite.
            using (var connection = new SQLiteConnection("Data Source=" + database))
            using (var command = new SQLiteCommand("INSERT INTO WEBFILTER_ADVERTISEMENT (WEBFILTERADVERTISEMENTID, MATCHTYPE, URL) VALUES (@id, 0, @url), (@id + 1, 0, 'banners.' || @url)", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@id", 9001);
                command.Parameters.AddWithValue("@url", "ads.example.com");
                command.ExecuteNonQuery();
            }
            // The turned-off rule is set only on this in-memory copy and never saved to the site;
            // the test checks what the page writes into the local copy.
            var policy = NewPolicy("Advertisements").Clone(false);
            policy.FirewallSettings.WebFilterSettings.DisabledAdvertisements.Add(9001);
            var local = policy.Clone(false);
            var page = new PC_AdvertisementBlocking();
            using (Show(page, _salc, policy, local))
            {
                Assert.False(page.IsDirty());
                page.SavePolicyValues();
            }
            // The page saved as loaded neither drops 9001 nor adds 9002.
            Assert.Equal(new[] { 9001 }, local.FirewallSettings.WebFilterSettings.DisabledAdvertisements);
        }

        [Fact]
        public void TheProxyEnteredOnThePolicyAndSitePagesIsSavedToThePolicyAndTheSiteConfig()
        {
            var policy = NewPolicy("Proxy");
            var local = policy.Clone(false);
            // The site page edits a copy of the site config, and its save is checked on that copy.
            var config = _salc.VssConfig.Clone();
            var policyPage = new PC_ProxySettings();
            var sitePage = new VC_ProxySettings { LocalConfig = config, SALC = _salc };
            // The using blocks dispose the host form with the policy page and the site page, which
            // is never hosted in a form.
            using (Show(policyPage, _salc, policy, local))
            using (sitePage)
            {
                // The site page loads its values from the copy before it is edited.
                sitePage.LoadConfigValues();
                foreach (Control page in new Control[] { policyPage, sitePage })
                {
                    // The user name box stays disabled until both Enabled and Use authentication
                    // are checked, which the next assertion checks.
                    Assert.False(Find<TextEdit>(page, "txtUserName").Enabled);
                    Find<CheckEdit>(page, "cbEnabled").Checked = true;
                    Find<CheckEdit>(page, "cbUseAuth").Checked = true;
                    Assert.True(Find<TextEdit>(page, "txtUserName").Enabled);
                    // The spaces around the address are entered on purpose; both saves are
                    // expected to store proxy.localhost without them.
                    Find<TextEdit>(page, "txtAddress").Text = " proxy.localhost ";
                    Find<SpinEdit>(page, "txtPort").Value = 3128;
                    Find<TextEdit>(page, "txtUserName").Text = "user";
                    Find<TextEdit>(page, "txtPassword").Text = "secret";
                }
                Assert.True(policyPage.IsDirty());
                Assert.True(sitePage.IsDirty());
                policyPage.SavePolicyValues();
                // SaveConfigValues reports success and writes into the config copy read below.
                Assert.True(sitePage.SaveConfigValues());
            }
            _salc.SavePolicy(local);

            var saved = _salc.GetPolicyByGuid(policy.GUID).ProxySettings;
            // The password is compared in clear text on both sides.
            Assert.Equal(new object[] { true, "proxy.localhost", 3128, true, "user", "secret" },
                         new object[] { saved.Enabled, saved.Address, saved.Port, saved.UseAuth, saved.UserName, saved.PasswordClearText });
            var site = config.ProxyParameters;
            Assert.Equal(new object[] { true, "proxy.localhost", 3128, true, "user", "secret" },
                         new object[] { site.UseProxy, site.Address, site.Port, site.UseAuth, site.Username, site.PasswordClearText });
        }

        [Fact]
        public void ThePatchSchedulingPageKeepsThePolicysDayForAnEmptiedBoxAndSavesADayWhileHidden()
        {
            // Days 12 and 14 are set only on this in-memory copy, which becomes the page's stored
            // policy.
            var policy = NewPolicy("Patch scheduling").Clone(false);
            policy.PatchManagement.PatchScanSchedule.DayOfMonth = 12;
            policy.PatchManagement.PatchInstallationSchedule.DayOfMonth = 14;
            var local = policy.Clone(false);
            // The editor gives the page its site and policy before it shows it.
            var page = new PC_PatchScheduling { SALC = _salc, CurrentPolicy = policy, LocalPolicy = local };
            using (Show(page, _salc, policy, local))
            {
                foreach (string schedule in new[] { "Scanning", "Installation" })
                {
                    // Monthly by day, and the user empties the day box.
                    Field<CheckEdit>(page, "rbMonthly" + schedule).Checked = true;
                    // Blanks the text of the numeric box inside the day editor, as a user emptying
                    // the box would.
                    Field<SchedulingMonthly>(page, "schedulingMonthly" + schedule).txtDayOfMonth.Controls.OfType<NumericUpDown>().Single().Text = "";
                }
                Assert.True(page.IsDirty());
                page.SavePolicyValues();
                // Both emptied boxes save the policy's own days, 12 for scanning and 14 for
                // installation.
                Assert.Equal(new[] { 12, 14 }, new[] { local.PatchManagement.PatchScanSchedule.DayOfMonth, local.PatchManagement.PatchInstallationSchedule.DayOfMonth });

                // OK saves every changed page, also one the editor no longer shows.
                Field<SchedulingMonthly>(page, "schedulingMonthlyInstallation").txtDayOfMonth.Value = 20;
                // A hidden page must still write its changes when saved.
                page.Hide();
                page.SavePolicyValues();
            }
            Assert.Equal(20, local.PatchManagement.PatchInstallationSchedule.DayOfMonth);
        }

        [Fact]
        public void APendingDeploymentIsRescheduledAndThenCancelledFromTheListOfThePendingDeploymentsTab()
        {
            var policy = NewPolicy("Deployments");
            // An agent saved to the test's policy, so the pending deployment can be listed under
            // that policy.
            var agent = new AgentData { AGENTGUID = Guid.NewGuid().ToString().ToUpper(), POLICYGUID = policy.GUID, AGENTNAME = "PC-PENDING", AGENTDOMAIN = "WORKGROUP",
                                        AGENTSTATUSENUM = AgentStatusEnum.ScanComplete, AGENTSKU = (int)AgentProductCodeEnum.VPE, LANGUAGECODE = "EN" };
            _salc.SaveAgent(agent);
            // A deployment the site has pending for it.
            _service.Console.Call((site, status) => { site.UpdateAgentDeployStatus(status); return true; },
                                  new AgentDeployStatusDAO { AGENTGUID = agent.AGENTGUID, AGENTNAMEORIP = agent.AGENTNAME, POLICYGUID = policy.GUID, AGENTSKU = agent.AGENTSKU,
                                                             LASTDEPLOYSTATUSID = (int)DeployStatusEnum.Pending, DEPLOYAT = new DateTime(2030, 1, 1, 0, 0, 0, DateTimeKind.Utc) });
            // Counts the pending deployments of this agent only, so other tests' agents under the
            // site do not change the count.
            Func<int> pending = () => _salc.GetAgentDeployStatusPending(policy.GUID).Count(s => s.AGENTGUID == agent.AGENTGUID);
            Assert.Equal(1, pending());

            using (var host = new Form())
            {
                var tab = new PendingDeploymentsTab { SALC = _salc };
                host.Controls.Add(tab);
                host.Show();
                // The tab's grid is a private field, read by reflection to count and select rows.
                var grid = (GridView)typeof(PendingDeploymentsTab).GetField("gvDeploymentHistory", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tab);
                // Loads the pending deployments of the one policy, which here are the single one
                // created above.
                tab.LoadControl(new List<string> { policy.GUID });
                Assert.Equal(1, grid.RowCount);

                // Reschedule: the tab asks for the product and time, then confirms the list.
                Assert.True(PumpUntil(() => _salc.Agents.ContainsKey(agent.AGENTGUID), 10));
                grid.SelectRow(0);
                // A fixed time 30 days from today, at 13:45.
                var deployAt = DateTime.Today.AddDays(30).AddHours(13).AddMinutes(45);
                // The tab first asks for product and time, then shows its confirmation; each is
                // accepted in that order.
                Assert.Equal(new[] { "ScheduleAgentUpgradeDialog", "RescheduleDeploy" },
                             Accepting(() => tab.RescheduleDeploy(null, null), form => { var chooser = form as ScheduleAgentUpgradeDialog; if (chooser != null) chooser.DeployAt = deployAt; }));
                Assert.Equal(deployAt, _salc.GetAgentDeployStatusDataByAgentGuid(agent.AGENTGUID).DEPLOYAT);
                // Rescheduling changes the deploy time but leaves the deployment pending.
                Assert.Equal(1, pending());

                // Reloads the grid before selecting the row to cancel.
                tab.RefreshClick(null, null);
                grid.SelectRow(0);
                // The cancel asks one confirmation, answered Yes by Accepting, and afterwards the
                // agent has no pending deployment.
                Assert.Equal(new[] { "DeleteDeployHistory" }, Accepting(() => tab.CancelDeploy(null, null)));
                Assert.Equal(0, pending());
            }
        }

        [Fact]
        public void AFirstPortAloneInTheAddPortDialogGivesASinglePort()
        {
            // Neither radio button is checked when the dialog opens; a first port alone is a single port.
            using (var dialog = new PC_AddPortDialog { PortNameLookups = new List<FirewallLookupValue> { new FirewallLookupValue { Description = "HTTP", Value = 80 } } })
            {
                dialog.Show();
                var first = Field<ComboBoxEdit>(dialog, "cboFirstPort");
                // Chooses the only offered port, HTTP with value 80.
                first.SelectedItem = first.Properties.Items[0];
                Field<SimpleButton>(dialog, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // The values the dialog stores for a single port: start 80, end -1 and type 0.
                Assert.Equal(new[] { 80, -1, 0 }, new[] { dialog.PortData.PortStart, dialog.PortData.PortEnd, dialog.PortData.PortType });
            }
        }

        [Fact]
        public void TheAlertRecipientsPageLoadedAsStoredIsNotDirtyAndKeepsTheSenderAddress()
        {
            var config = new VssConfig();
            config.EmailServerParameters.FromAddress = "console@localhost";
            // While this scope lasts, the product registry value named Email Address holds two
            // recipients.
            using (new ProductRegistryValue("Email Address", "admin@localhost,security@localhost"))
            using (var host = new Form())
            {
                var page = new VC_AlertRecipients { LocalConfig = config };
                host.Controls.Add(page);
                host.Show();
                page.LoadConfigValues();
                Assert.False(page.IsDirty());
                // The sender box shows the config's FromAddress, not one of the recipient
                // addresses.
                Assert.Equal("console@localhost", Field<TextEdit>(page, "txtAlertEmailAddress").Text);
            }
        }
    }
}
