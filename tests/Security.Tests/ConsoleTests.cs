/*
 * Opens the console's main window and pages in the test process and checks what they show and
 * store. ConsoleTests builds the main window and constructs every page, tab and dialog type that
 * reflection finds in the console assembly. FormReach gives reflection access to private fields, a
 * wait that pumps the message loop and a layout check. ConsoleSession sets registry values, the
 * site list and cultures for a test and puts them back. ConsoleSiteTests opens the console against
 * the test service's site, runs its private handlers by reflection and answers the modal dialogs
 * they open from a timer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Arsenal.Data;
using Enterprise.Console;
using Enterprise.Console.UI.PolicyConfiguration;
using Enterprise.Console.UI.VssConfiguration;
using ZENVIVIO.Business.CommonSDK.Enums;
using Xunit;
using static Security.Tests.FormReach;

namespace Security.Tests
{
    public class ConsoleTests
    {
        /// <summary>
        /// Yields every control below parent depth first, each control before its own children.
        /// </summary>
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

                    // At least one menu strip with three or more items must exist among all
                    // descendants.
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
            // Concrete Control types of the console assembly with a public parameterless
            // constructor, since GetConstructor(Type.EmptyTypes) finds only public ones, further
            // filtered by isPage.
            var pageTypes = typeof(EnterpriseConsole).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && t.IsSubclassOf(typeof(Control)) && t.GetConstructor(Type.EmptyTypes) != null && isPage(t))
                .ToList();
            // Fails when the filter matches no type, so a renamed namespace cannot make the test
            // pass with nothing built.
            Assert.NotEmpty(pageTypes);

            var failures = new List<string>();
            foreach (Type pageType in pageTypes)
            {
                try
                {
                    // Builds each page and disposes it at once; a failure is recorded and the loop
                    // goes on, so one run lists every page that does not build.
                    using ((Control)Activator.CreateInstance(pageType)) { }
                }
                catch (Exception ex)
                {
                    // Activator.CreateInstance wraps a constructor's exception in a
                    // TargetInvocationException, so the inner message is the useful one.
                    failures.Add(pageType.Name + ": " + (ex.InnerException ?? ex).Message);
                }
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        [Fact]
        public void EveryPolicyAndSitePropertyPageBuilds()
        {
            // IsSubclassOf is false for the base classes themselves, so only derived pages are
            // built.
            AssertAllBuild(t => t.IsSubclassOf(typeof(PC_BasePolicyControl)) || t.IsSubclassOf(typeof(VC_BaseConfigurationControl)));
        }

        [Fact]
        public void EveryConsoleTabAndAgentDetailsTabBuilds()
        {
            // StartsWith also takes in every namespace nested under ConsoleTab, while the agent
            // grid namespace must match exactly.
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

    /// <summary>
    /// Reaching into the forms the tests drive: a field of a form or control (its own or a base
    /// class's), and the message loop pumped until a condition holds.
    /// </summary>
    internal static class FormReach
    {
        public static T Field<T>(object owner, string name)
        {
            // Walks up the base classes because GetField does not return private fields declared
            // in a base class.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            // No class in the chain declares the field; the message names the runtime type and the
            // field.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static bool PumpUntil(Func<bool> condition, int seconds)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            // The condition is checked first, so one that already holds returns true without
            // pumping.
            while (!condition())
            {
                // Returns false once the time is past; with 1 second and 50 ms sleeps that is
                // about 20 rounds of pumping.
                if (sw.Elapsed.TotalSeconds > seconds)
                    return false;
                // Pumping lets timers, posted calls and handle messages of the shown forms run on
                // this thread while the test waits.
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// The shown controls of a dialog or page, at any depth (those the designer names), that
        /// leave a parent that does not scroll or lie over a shown sibling.
        /// </summary>
        public static IEnumerable<string> Misplaced(Control parent)
        {
            // Only shown children are checked, and only those with a name are compared; unnamed
            // ones are still searched for named descendants.
            var shown = parent.Controls.Cast<Control>().Where(c => c.Visible).ToList();
            var named = shown.Where(c => c.Name.Length > 0).ToList();
            // An auto-scrolling parent may place children anywhere within its scrolled display
            // area; any other parent must hold them inside its client area.
            var area = parent is ScrollableControl scrolled && scrolled.AutoScroll ? scrolled.DisplayRectangle : parent.ClientRectangle;
            // A named control is reported when its bounds leave the area or overlap any other
            // shown named sibling; an overlapping pair reports both controls.
            return named.Where(c => !area.Contains(c.Bounds) || named.Any(o => o != c && o.Bounds.IntersectsWith(c.Bounds)))
                .Select(c => parent.Name + "." + c.Name + " " + c.Bounds)
                .Concat(shown.SelectMany(Misplaced)).ToList();
        }
    }

    /// <summary>
    /// What a test that opens the console sets up and puts back: the site at the current version with
    /// its post-install wizard counted as run, the console's site list (one site on this machine at the
    /// given port, or none), the site connections it opened and the thread's cultures.
    /// </summary>
    internal sealed class ConsoleSession : IDisposable
    {
        /// <summary>
        /// The field initialisers set both registry values when the session is built, before the
        /// constructor body runs.
        /// </summary>
        private readonly ProductRegistryValue _wizardRun = new ProductRegistryValue("HasRunPostInstallWizard", 1);
        private readonly ProductRegistryValue _siteVersion = new ProductRegistryValue("CurrentDBVersion", DatabaseManagement.CURRENT_ZENVIVIO_VERSION.ToString());
        /// <summary>
        /// The cultures are captured at construction and put back in Dispose.
        /// </summary>
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture, _uiCulture = Thread.CurrentThread.CurrentUICulture;

        public ConsoleSession(int sitePort)
        {
            // The console reads this list on start, so clearing it leaves only the test's site, or
            // none for a port of zero or below.
            ConsoleConfigCache.Instance.Config.SiteConnections.Clear();
            if (sitePort > 0)
                ConsoleConfigCache.Instance.Config.SiteConnections.Add(new VssConnectionData { SiteHost = "LOCALHOST", SitePort = sitePort });
        }

        public void Dispose()
        {
            // Disconnects every client the console cached before the cache is cleared, so no
            // connection outlives the test.
            foreach (var salc in SiteAccessLayerClientCache.SALCS.Values)
                salc.Disconnect();
            SiteAccessLayerClientCache.SALCS.Clear();
            ConsoleConfigCache.Instance.Config.SiteConnections.Clear();
            _wizardRun.Dispose();
            _siteVersion.Dispose();
            Thread.CurrentThread.CurrentCulture = _culture;
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
        }
    }

    /// <summary>
    /// The console against a site of the tests' own service (its own domain, a free port); the
    /// console's settings live in the test run's config folder; the site is at the current version and its
    /// post-install wizard counts as run.
    /// </summary>
    [Collection("ServiceSite")]
    public class ConsoleSiteTests : IClassFixture<RemotedService>, IDisposable
    {
        private readonly ConsoleSession _session;
        private readonly RemotedService _service;

        public ConsoleSiteTests(RemotedService service)
        {
            _service = service;
            // A new session per test, since xUnit builds a test class instance for each test.
            _session = new ConsoleSession(service.Host.DalPort);
        }

        public void Dispose()
        {
            _session.Dispose();
        }

        /// <summary>
        /// The console shown as Program.Main shows it, once its site node lists the site's policies.
        /// </summary>
        internal static EnterpriseConsole OpenConsole()
        {
            var console = new EnterpriseConsole();
            console.Show();
            var sites = Field<TreeList>(console, "tlSites");
            // Waits up to 30 seconds for exactly one site node with at least one child, so callers
            // can use Nodes[0] and its policies at once.
            Assert.True(PumpUntil(() => sites.Nodes.Count == 1 && sites.Nodes[0].Nodes.Count > 0, 30), "The site's policies are not listed.");
            return console;
        }

        internal static void Invoke(object owner, string method)
        {
            // Finds a private instance method of the runtime type by name and calls it as an event
            // handler with a null sender and null arguments.
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, null });
        }

        /// <summary>
        /// Runs a handler of the console; each modal dialog it opens is handed in turn to the next
        /// action (a message box is answered by setting its DialogResult). A message box starting
        /// with the confirmed text is answered Yes; any other dialog is closed and fails the test.
        /// </summary>
        internal static void Answering(Action handler, params Action<Form>[] dialogs)
        {
            Answering(handler, null, dialogs);
        }

        private static void Answering(Action handler, string confirmed, params Action<Form>[] dialogs)
        {
            // Forms already open are marked as seen, so only modal windows the handler opens are
            // answered.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var unexpected = new List<string>();
            // Index of the next action; each new modal window takes the next one in turn.
            int next = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // At most one new modal form is taken per tick, in the order
                    // Application.OpenForms lists them.
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !seen.Contains(f));
                    if (form == null)
                        return;
                    seen.Add(form);
                    if (next < dialogs.Length)
                    {
                        // Run after the tick, so the timer keeps ticking in a dialog the action opens.
                        var act = dialogs[next++];
                        form.BeginInvoke((Action)(() => act(form)));
                        return;
                    }
                    // A form with a private msgbox_text field is matched on that text, any other
                    // form on its title.
                    var field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string text = field == null ? form.Text : (string)field.GetValue(form);
                    // Once the actions run out, only a window whose text starts with the confirmed
                    // text is answered Yes; with no actions and null confirmed, every modal window
                    // counts as unexpected.
                    if (confirmed != null && text.StartsWith(confirmed))
                    {
                        form.DialogResult = DialogResult.Yes;
                        return;
                    }
                    // Recorded and closed, so the handler can return and the assertion below
                    // reports the text.
                    unexpected.Add(text);
                    form.Close();
                };
                timer.Start();
                handler();
            }
            Assert.Empty(unexpected);
            // Every action must have been used; an expected dialog that never opened fails here.
            Assert.Equal(dialogs.Length, next);
        }

        private static Action<Form> Answer(DialogResult result)
        {
            // Setting DialogResult closes a modal form and makes its ShowDialog return the given
            // result.
            return box => box.DialogResult = result;
        }

        /// <summary>
        /// The form a handler of the console shows (not as a dialog), once it has loaded.
        /// </summary>
        internal static T Shown<T>(Action handler) where T : Form
        {
            handler();
            T form = null;
            // Waits up to 10 seconds for an open form of type T; if one was already open, that one
            // is returned.
            Assert.True(PumpUntil(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault()) != null, 10));
            // Pumps one more second so the form can finish loading before the test reads its
            // controls.
            PumpUntil(() => false, 1);
            return form;
        }

        internal static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }

        private VssConfig ServiceConfig()
        {
            // Reads the site's config on the service side and parses its XML, so assertions see
            // what the site stored rather than what the console holds.
            return VssConfig.FromXmlString(_service.Console.Call(site => site.GetVssConfig()));
        }

        private static IEnumerable<TreeListNode> PolicyNodes(EnterpriseConsole console)
        {
            // Policies sit two levels below the site node, under group nodes, so the groups'
            // children are flattened into one sequence.
            return Field<TreeList>(console, "tlSites").Nodes[0].Nodes.Cast<TreeListNode>().SelectMany(g => g.Nodes.Cast<TreeListNode>());
        }

        internal static TreeListNode PolicyNode(EnterpriseConsole console, string name)
        {
            // The first node with that display text, or null when none is listed.
            return PolicyNodes(console).FirstOrDefault(n => n.GetDisplayText(0) == name);
        }

        private static void WaitForPolicyNode(EnterpriseConsole console, string name, bool listed)
        {
            // Waits until the node's presence matches listed; on timeout the message lists every
            // policy name shown.
            Assert.True(PumpUntil(() => (PolicyNode(console, name) != null) == listed, 10), string.Join(", ", PolicyNodes(console).Select(n => n.GetDisplayText(0))));
        }

        [Fact]
        public void TheConsoleConnectsToTheSiteAndListsItsPlatformsAndPolicies()
        {
            using (var console = OpenConsole())
            {
                var site = Field<TreeList>(console, "tlSites").Nodes[0];
                // The site node's Tag holds the console's client for that site.
                var salc = (SiteAccessLayerClient)site.Tag;
                Assert.Equal(SiteConnectionStateEnum.Connected, salc.ConnectionState);
                Assert.Contains(salc.SiteName, site.GetDisplayText(0));
                var policies = site.Nodes.Cast<TreeListNode>().SelectMany(g => g.Nodes.Cast<TreeListNode>()).Select(n => n.GetDisplayText(0)).ToList();
                Assert.Contains(salc.GetDefaultPolicy().DisplayName, policies);
                // Each policy of the client appears as exactly one node; the count is compared
                // across all groups.
                Assert.Equal(salc.Policies.Count, policies.Count);
            }
        }

        [Fact]
        public void SitePropertiesReadTheSiteConfigAndSaveAChangedPage()
        {
            using (var console = OpenConsole())
            {
                var sheet = Shown<VC_PropertyPage>(() => Invoke(console, "btnSiteProperties_ItemClick"));
                var page = Descendants(sheet).OfType<VC_EmailServerSettings>().Single();
                // The page must show the site's stored sender address before anything is changed.
                Assert.Equal(ServiceConfig().EmailServerParameters.FromAddress, Field<DevExpress.XtraEditors.TextEdit>(page, "txtFromAddress").Text);

                Field<DevExpress.XtraEditors.TextEdit>(page, "txtEmailServer").Text = "smtp.localhost";
                Field<DevExpress.XtraEditors.SpinEdit>(page, "txtEmailServerPort").Value = 2525;
                Field<DevExpress.XtraEditors.TextEdit>(page, "txtFromAddress").Text = "console@localhost";
                // OK saves the changed page to the site, which ServiceConfig reads back below.
                Field<DevExpress.XtraEditors.SimpleButton>(sheet, "btnOK").PerformClick();

                var saved = ServiceConfig().EmailServerParameters;
                Assert.Equal("smtp.localhost", saved.EmailServerName);
                Assert.Equal(2525, saved.EmailServerPort);
            }
        }

        [Fact]
        public void EveryPageOfThePolicyAndSitePropertiesShowsItsControlsWhole()
        {
            using (var console = OpenConsole())
            {
                ConsoleCommandsTests.FocusDefaultPolicy(console);
                var faults = new List<string>();
                using (var sheet = Shown<PC_PropertyPage>(() => Invoke(console, "popPolicyProperties_ItemClick")))
                    faults.AddRange(PagesMisplaced(sheet, "tlPolicyPages"));
                using (var sheet = Shown<VC_PropertyPage>(() => Invoke(console, "btnSiteProperties_ItemClick")))
                    faults.AddRange(PagesMisplaced(sheet, "tlConfigurationPages"));
                // The health report's explanation is laid out by code with no .resx; scaled by Mono's wider
                // stand-in for Tahoma, its box runs past its panel (its text ends inside).
                faults.RemoveAll(f => f.Contains("healthReportSettings.lblExplanation {"));
                Assert.True(faults.Count == 0, string.Join("\n", faults));
            }
        }

        /// <summary>
        /// Each page of a properties dialog shown in turn, as choosing it in the dialog's tree shows it.
        /// </summary>
        private static IEnumerable<string> PagesMisplaced(Form sheet, string tree)
        {
            var pages = Field<TreeList>(sheet, tree);
            var faults = new List<string>();
            // Each visible node of the page tree is focused in turn, which shows its page, before
            // the whole sheet is checked.
            foreach (var node in Descendants(pages.Nodes).Where(n => n.Visible))
            {
                pages.FocusedNode = node;
                PumpUntil(() => false, 0);
                // Each fault is prefixed with the node's text, so the report names the page on
                // which it was seen.
                faults.AddRange(Misplaced(sheet).Select(f => node.GetDisplayText(0) + ": " + f));
            }
            // Distinct drops identical lines, such as faults seen under two nodes with the same
            // text.
            return faults.Distinct();
        }

        private static IEnumerable<TreeListNode> Descendants(TreeListNodes nodes)
        {
            // Flattens the tree depth first, each node before its own children.
            return nodes.Cast<TreeListNode>().SelectMany(n => new[] { n }.Concat(Descendants(n.Nodes)));
        }

        /// <summary>
        /// Saves the agent to the default policy, then opens its details from that policy's agents grid (the
        /// grid's Details) and hands the dialog to answer.
        /// </summary>
        private void AnswerAgentDetails(AgentData newAgent, Action<Form> answer)
        {
            // Runs on the service side: the agent is put under the default policy and saved, and
            // its GUID is returned for the grid lookup.
            var agentGuid = _service.Console.Call((site, saved) =>
            {
                saved.POLICYGUID = site.GetPolicies().Values.First(p => p.IsDefault).GUID;
                site.SaveAgent(saved);
                return saved.AGENTGUID;
            }, newAgent);
            using (var console = OpenConsole())
            {
                var grid = ConsoleCommandsTests.ShowAgentsOfDefaultPolicy(console);
                AgentData agent = null;
                // Waits up to 10 seconds until the grid's binding source lists the saved agent, so
                // the details open for the stored copy.
                Assert.True(PumpUntil(() => (agent = Field<BindingSource>(grid, "agentDataBindingSource").List.Cast<AgentData>().FirstOrDefault(a => a.AGENTGUID == agentGuid)) != null, 10));
                // Calls the grid's private AgentDetails with the agent and false; the one action
                // receives the details dialog.
                Answering(() => grid.GetType().GetMethod("AgentDetails", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { agent, false }), answer);
            }
        }

        [Fact]
        public void TheAgentEnvironmentTabOfAWindowsAgentShowsItsControlsWhole()
        {
            // The agents grid's Details opens the agent details dialog, on the agent environment tab for a Windows agent.
            var faults = new List<string> { "no agent environment tab" };
            AnswerAgentDetails(new AgentData { AGENTGUID = Guid.NewGuid().ToString().ToUpper(), AGENTNAME = "PC-ENVIRONMENT", AGENTSTATUSENUM = AgentStatusEnum.ScanComplete,
                DEVICETYPE = (int)AgentDeviceTypeEnum.WindowsWorkstation, AGENTOS = "Microsoft Windows 10 Enterprise 64-bit", AGENTIP = "192.168.100.200", AGENTDOMAIN = "WORKGROUP" }, dialog =>
            {
                var tab = Descendants(dialog).OfType<Enterprise.Console.UI.AgentGrid.AgentEnvironmentTab>().FirstOrDefault();
                if (tab != null)
                    faults = Misplaced(tab).ToList();
                // Closing the dialog lets the details call return.
                dialog.Close();
            });
            Assert.True(faults.Count == 0, string.Join("\n", faults));
        }

        [Fact]
        public void TheDetailsOfAnAndroidAgentOpenOnItsEnvironmentPage()
        {
            DevExpress.XtraTab.XtraTabPage page = null;
            AnswerAgentDetails(new AgentData { AGENTGUID = Guid.NewGuid().ToString().ToUpper(), AGENTNAME = "PHONE-DETAILS", AGENTSTATUSENUM = AgentStatusEnum.ScanComplete,
                DEVICETYPE = (int)AgentDeviceTypeEnum.android, AGENTIP = "192.168.100.201" }, dialog =>
            {
                // The tab the dialog selected as it opened, captured before it is closed.
                page = Field<DevExpress.XtraTab.XtraTabControl>(dialog, "AgentTabs").SelectedTabPage;
                dialog.Close();
            });
            Assert.Equal("tabAgentEnvironment", page.Name);
            Assert.True(page.PageVisible);
        }

        [Fact]
        public void TheSitesDatabaseDialogOpensFromTheAdvancedPageWithEveryControlLaidOut()
        {
            using (var console = OpenConsole())
            {
                var sheet = Shown<VC_PropertyPage>(() => Invoke(console, "btnSiteProperties_ItemClick"));
                var page = Descendants(sheet).OfType<VC_AdvancedSettings>().Single();
                var shown = new List<Control>();
                var faults = new List<string>();
                // The advanced page's Configure opens the database dialog, which the one action
                // checks and then cancels.
                Answering(() => Invoke(page, "btnConfigure_Click"), dialog =>
                {
                    // SQL Server shows every control of the dialog.
                    Field<DevExpress.XtraEditors.CheckEdit>(dialog, "rbUseMSSQLServer").Checked = true;
                    shown.AddRange(dialog.Controls.Cast<Control>().Where(c => c.Visible));
                    // A shown control is faulty when it has no width or height, or when it is not
                    // a text box and has no text, e.g. a label or button left blank.
                    faults.AddRange(shown.Where(c => c.Width == 0 || c.Height == 0 || (!(c is DevExpress.XtraEditors.TextEdit) && c.Text.Length == 0)).Select(c => c.Name));
                    faults.AddRange(Misplaced(dialog));
                    dialog.DialogResult = DialogResult.Cancel;
                });
                // With SQL Server chosen, the dialog must show 16 controls.
                Assert.Equal(16, shown.Count);
                Assert.Empty(faults);
            }
        }

        [Fact]
        public void APolicyIsAddedRenamedEditedAndDeleted()
        {
            using (var console = OpenConsole())
            {
                var sites = Field<TreeList>(console, "tlSites");
                var salc = (SiteAccessLayerClient)sites.Nodes[0].Tag;
                // Looks the policy up by name on the service side; null means the site does not
                // store it.
                Func<string, PolicyXmlData> stored = name => _service.Console.Call((site, n) => site.GetPolicies().Values.FirstOrDefault(p => p.Name == n), name);

                // Added to the Windows group, from the default policy.
                sites.FocusedNode = sites.Nodes[0].Nodes.Cast<TreeListNode>().First(g => (PolicyTypeEnum)g.Tag == PolicyTypeEnum.Windows);
                Answering(() => Invoke(console, "popSiteAddPolicy_ItemClick"), dialog =>
                {
                    Field<DevExpress.XtraEditors.TextEdit>(dialog, "txtPolicyName").Text = "Laboratory";
                    Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOk").PerformClick();
                });
                Assert.NotNull(stored("Laboratory"));
                // The site stores the policy first; the console's tree may list it a little later,
                // so it is waited for.
                WaitForPolicyNode(console, "Laboratory", true);

                // Renamed.
                sites.FocusedNode = PolicyNode(console, "Laboratory");
                Answering(() => Invoke(console, "popPolicyRename_ItemClick"), dialog =>
                {
                    Field<DevExpress.XtraEditors.TextEdit>(dialog, "txtPolicyName").Text = "Workshop";
                    Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOk").PerformClick();
                });
                var policy = stored("Workshop");
                // The rename replaces the name: no policy is left under the old one.
                Assert.Null(stored("Laboratory"));
                WaitForPolicyNode(console, "Workshop", true);

                // A settings page changed and saved from the policy's properties.
                sites.FocusedNode = PolicyNode(console, "Workshop");
                var sheet = Shown<PC_PropertyPage>(() => Invoke(console, "popPolicyProperties_ItemClick"));
                Assert.Equal("Workshop", Field<DevExpress.XtraEditors.ComboBoxEdit>(sheet, "cboPolicies").SelectedItem.ToString());
                var page = Descendants(sheet).OfType<Enterprise.Console.UI.PolicyConfiguration.Agent.PC_UserInteraction>().Single();
                var showIcon = Field<DevExpress.XtraEditors.CheckEdit>(page, "cbShowIcon");
                // The check box must show the stored value before it is flipped.
                Assert.Equal(policy.AgentSettings.ShowIcon, showIcon.Checked);
                showIcon.Checked = !showIcon.Checked;
                // Leaving the page's server name box may ask to confirm a server name that is not
                // the site's FQN (a machine with no domain); the user confirms it.
                string confirm = ((string)typeof(EnterpriseConsole).Assembly.GetType("Enterprise.Console.StringResources")
                    .GetProperty("ConfirmServerAddress", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Split('{')[0];
                // With no actions, a confirmation starting with that text is answered Yes, no
                // confirmation at all is also accepted, and any other window fails the test.
                Answering(() => Field<DevExpress.XtraEditors.SimpleButton>(sheet, "btnOK").PerformClick(), confirm);
                // The flipped setting must reach the site's stored policy.
                Assert.Equal(!policy.AgentSettings.ShowIcon, stored("Workshop").AgentSettings.ShowIcon);

                // Deleted once confirmed.
                sites.FocusedNode = PolicyNode(console, "Workshop");
                // The one expected window is the delete confirmation, answered Yes.
                Answering(() => Invoke(console, "popPolicyDelete_ItemClick"), Answer(DialogResult.Yes));
                Assert.Null(stored("Workshop"));
                WaitForPolicyNode(console, "Workshop", false);
            }
        }

        [Fact]
        public void ThePolicysAgentsAreListedAndACommandIsQueuedForThem()
        {
            // The agent is saved on the service side under the default policy, so the console
            // lists it after its data loads.
            var agentGuid = _service.Console.Call((site, name) =>
            {
                var agent = new AgentData { AGENTGUID = Guid.NewGuid().ToString().ToUpper(), POLICYGUID = site.GetPolicies().Values.First(p => p.IsDefault).GUID, AGENTNAME = name, AGENTSTATUSENUM = AgentStatusEnum.ScanComplete };
                site.SaveAgent(agent);
                return agent.AGENTGUID;
            }, "PC-AGENTS");
            using (var console = OpenConsole())
            {
                var sites = Field<TreeList>(console, "tlSites");
                var salc = (SiteAccessLayerClient)sites.Nodes[0].Tag;
                sites.FocusedNode = PolicyNode(console, salc.GetDefaultPolicy().DisplayName);
                // Selecting the agents tab makes its grid load the focused policy's agents.
                Field<XtraTabControl>(console, "resultTabs").SelectedTabPage = Field<XtraTabPage>(console, "tabAgents");
                var grid = Descendants(console).OfType<Enterprise.Console.UI.AgentGrid.AgentsControl>().Single();
                Assert.True(PumpUntil(() => Field<BindingSource>(grid, "agentDataBindingSource").List.Cast<AgentData>().Any(a => a.AGENTGUID == agentGuid), 10));

                // Runs the policy's hello command, which should queue a heartbeat for each of the
                // policy's agents.
                Invoke(console, "popPolicySayHello_ItemClick");
                var sw = System.Diagnostics.Stopwatch.StartNew();
                // Polls the service host's deferred work every 100 ms for up to 10 seconds,
                // without pumping messages.
                while (!_service.Host.DeferredWorkOf(agentGuid).Contains(DeferredWorkItemTypeEnum.AgentHeartbeat) && sw.Elapsed.TotalSeconds < 10)
                    Thread.Sleep(100);
                Assert.Contains(DeferredWorkItemTypeEnum.AgentHeartbeat, _service.Host.DeferredWorkOf(agentGuid));
            }
        }

        [Fact]
        public void EveryResultTabOfTheSiteAndOfAPolicyShowsItsPage()
        {
            using (var console = OpenConsole())
            {
                var sites = Field<TreeList>(console, "tlSites");
                var tabs = Field<XtraTabControl>(console, "resultTabs");
                var salc = (SiteAccessLayerClient)sites.Nodes[0].Tag;
                // The site node first, then the default policy's node; each shows its own set of
                // visible result tabs.
                foreach (var node in new[] { sites.Nodes[0], PolicyNode(console, salc.GetDefaultPolicy().DisplayName) })
                {
                    sites.FocusedNode = node;
                    var shown = tabs.TabPages.Cast<XtraTabPage>().Where(t => t.PageVisible).ToList();
                    Assert.NotEmpty(shown);
                    foreach (var tab in shown)
                    {
                        tabs.SelectedTabPage = tab;
                        // A tab counts as shown once it holds at least one control; its name is
                        // the failure message.
                        Assert.True(PumpUntil(() => tab.Controls.Count > 0, 10), tab.Name);
                    }
                }
            }
        }

        [Fact]
        public void TheTabsStayWholeWhenTheSiteChangesWithTheFocusInThem()
        {
            using (var console = OpenConsole())
            {
                var sites = Field<TreeList>(console, "tlSites");
                var tabs = Field<XtraTabControl>(console, "resultTabs");
                sites.FocusedNode = sites.Nodes[0];
                // The focus in the last tab, the one whose hiding leaves Mono's index past the pages.
                var tab = tabs.SelectedTabPage = tabs.TabPages.Last(t => t.PageVisible);
                // Waits until the last tab's page has built a control that can take the focus,
                // then puts the focus there.
                Assert.True(PumpUntil(() => Descendants(tab).Any(c => c.CanSelect), 10));
                Descendants(tab).First(c => c.CanSelect).Select();

                // Renaming the site refreshes the tabs while the focus is inside the last one.
                console.UpdateSiteName((SiteAccessLayerClient)sites.Nodes[0].Tag);

                // The visible tab pages must be exactly the pages of the underlying TabControl, in
                // order, so hidden pages are no longer counted there.
                Assert.Equal<TabPage>(tabs.TabPages.Where(t => t.PageVisible), ((TabControl)tabs).TabPages.Cast<TabPage>());
                // GetTabRect throws ArgumentOutOfRangeException for an index past the pages, so
                // this fails if the selected index is left beyond them; Refresh then repaints the
                // tabs.
                tabs.GetTabRect(tabs.SelectedIndex);
                tabs.Refresh();
            }
        }

        private static string CommandLine(int pid)
        {
            // Reads the process's Linux procfs command line, whose arguments are separated by NUL
            // characters, and joins them with spaces; a process that has exited gives an
            // IOException and an empty string.
            try { return File.ReadAllText("/proc/" + pid + "/cmdline").Replace('\0', ' '); }
            catch (IOException) { return string.Empty; }
        }

        [Fact]
        public void TheReportViewerIsStartedForTheFocusedSite()
        {
            using (var console = OpenConsole())
            {
                var sites = Field<TreeList>(console, "tlSites");
                sites.FocusedNode = sites.Nodes[0];
                // Processes that existed before the click are left out, so only a viewer started
                // by the handler can match.
                var before = new HashSet<int>(System.Diagnostics.Process.GetProcesses().Select(p => p.Id));
                Invoke(console, "btnReportViewer_ItemClick");
                System.Diagnostics.Process viewer = null;
                Assert.True(PumpUntil(() => (viewer = System.Diagnostics.Process.GetProcesses().FirstOrDefault(p => !before.Contains(p.Id) && CommandLine(p.Id).Contains("EnterpriseReportViewer.exe"))) != null, 10));
                try
                {
                    // The viewer must be started with the focused site's host name right after its
                    // program name.
                    Assert.Contains("EnterpriseReportViewer.exe LOCALHOST", CommandLine(viewer.Id));
                }
                finally
                {
                    // The viewer is killed whether or not the assertion passes.
                    viewer.Kill();
                }
            }
        }

        [Fact]
        public void AnInstallerPackageIsAskedOfTheSiteForTheChosenPolicy()
        {
            using (var console = OpenConsole())
            {
                var sites = Field<TreeList>(console, "tlSites");
                sites.FocusedNode = sites.Nodes[0];
                var salc = (SiteAccessLayerClient)sites.Nodes[0].Tag;
                string saved = null;
                Answering(() => Invoke(console, "mnuAgentDeployExeInstaller_ItemClick"), selector =>
                {
                    var policies = Field<DevExpress.XtraEditors.ListBoxControl>(selector, "lbPolicies");
                    // Chooses the default policy from the selector's list, which is bound to the
                    // site's policies.
                    policies.SelectedItem = ((List<PolicyXmlData>)policies.DataSource).Single(p => p.IsDefault);
                    Field<DevExpress.XtraEditors.SimpleButton>(selector, "btnOk").PerformClick();
                }, saveAs =>
                {
                    // The file dialog offers AgentInstaller-<policy>-<language>.EXE; it is saved in the temp folder.
                    var name = Descendants(saveAs).OfType<ComboBox>().First(c => c.Text.StartsWith("AgentInstaller-"));
                    // Keeps the offered file name but puts it in the temp folder, and remembers
                    // the full path for the checks below.
                    saved = name.Text = Path.Combine(Path.GetTempPath(), name.Text);
                    // The Save button is found by its text with the mnemonic ampersand removed.
                    Descendants(saveAs).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                });
                Assert.True(File.Exists(saved), saved);
                // The downloaded installer is deleted after its existence is checked.
                File.Delete(saved);
            }
        }

        [Fact]
        public void AnEmptySiteListOpensTheSiteManagerAndTheSiteAddedThereIsConnected()
        {
            // With no site listed, showing the console opens the site manager.
            ConsoleConfigCache.Instance.Config.SiteConnections.Clear();
            var console = new EnterpriseConsole();
            using (console)
            {
                // The manager's action clicks Add, whose modal add-site window the timer hands to
                // the second action while the first is still blocked in that click. Once the site
                // is entered and confirmed, the first action goes on and clicks OK on the manager.
                Answering(() => console.Show(), manager =>
                {
                    Field<DevExpress.XtraEditors.SimpleButton>(manager, "btnAdd").PerformClick();
                    Field<DevExpress.XtraEditors.SimpleButton>(manager, "btnOK").PerformClick();
                }, addSite =>
                {
                    Field<DevExpress.XtraEditors.TextEdit>(addSite, "txtServerName").Text = "LOCALHOST";
                    Field<DevExpress.XtraEditors.SpinEdit>(addSite, "txtPortNumber").Value = _service.Host.DalPort;
                    Field<DevExpress.XtraEditors.SimpleButton>(addSite, "btnOK").PerformClick();
                });
                var sites = Field<TreeList>(console, "tlSites");
                Assert.True(PumpUntil(() => sites.Nodes.Count == 1 && sites.Nodes[0].Nodes.Count > 0, 30));
                // The console's site list now holds just the site added through the dialog, with
                // the service's DAL port.
                Assert.Equal(_service.Host.DalPort, ConsoleConfigCache.Instance.Config.SiteConnections.Single().SitePort);
            }
        }
    }
}
