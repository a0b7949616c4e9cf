/*
 * Drives the console's Windows Forms UI against a service started in a separate AppDomain, and
 * checks what reaches that service and its agents. ConsoleCommandsSite is a class fixture: xUnit
 * builds it once for the whole class, so every test shares one service, one data folder and one
 * pair of ports, while each test gets its own ConsoleSession and opens its own console. The
 * helpers reach non-public controls, fields and event handlers by name through reflection, then
 * pump messages until a condition holds or a timeout ends. Hello plays an agent checking in over
 * remoting HTTP, which is how the tests read the deferred work the console queued.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Service;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console;
using Enterprise.Console.ConsoleTab.Dashboard;
using Enterprise.Console.ConsoleTab.DeploymentHistory;
using Enterprise.Console.UI.AgentGrid;
using Enterprise.Service.Agent;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.ServiceLibrary.Service;
using Xunit;
using static Security.Tests.FormReach;

namespace Security.Tests
{
    /// <summary>
    /// The service started as the service starts, on its own data folder and free ports, with
    /// the agent web methods; the console of the tests connects to it.
    /// </summary>
    public sealed class ConsoleCommandsSite : IDisposable
    {
        /// <summary>
        /// A probe created in another AppDomain through InNewDomain, so every call on it crosses
        /// the domain boundary.
        /// </summary>
        public EnterpriseServiceProbe Service { get; private set; }
        public int DalPort { get; private set; }
        public int HttpPort { get; private set; }

        public ConsoleCommandsSite(ServiceSite site)
        {
            // Two separate free ports: the console connects on the DAL port, and Hello reaches the
            // agent web methods on the HTTP port.
            DalPort = ServiceSite.FreePort();
            HttpPort = ServiceSite.FreePort();
            // Every test of the class shares this folder, because the fixture is built only once
            // per class.
            var folder = Path.Combine(site.Root, "console-commands");
            Directory.CreateDirectory(folder);
            Service = site.InNewDomain<EnterpriseServiceProbe>();
            // Start returns false when the database or the listeners fail to open, and none of the
            // tests can run without them, so the fixture fails here instead.
            Assert.True(Service.Start(folder, DalPort, HttpPort), "the service did not open its database and listeners");
        }

        public void Dispose()
        {
            // Runs once, after the last test of the class.
            Service.Stop();
        }
    }

    [Collection("ServiceSite")]
    public class ConsoleCommandsTests : IClassFixture<ConsoleCommandsSite>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test opens its own
        /// session in the constructor and closes it in Dispose.
        /// </summary>
        private readonly ConsoleSession _session;
        private readonly ConsoleCommandsSite _site;

        public ConsoleCommandsTests(ConsoleCommandsSite site)
        {
            _site = site;
            // Connects on the fixture's DAL port, so the console talks to this class's service.
            _session = new ConsoleSession(site.DalPort);
        }

        public void Dispose()
        {
            _session.Dispose();
        }

        /// <summary>
        /// Walks the tree depth-first: each child comes before its own descendants, through nested
        /// recursive iterators.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }

        private static T Shown<T>(Control owner) where T : Control
        {
            T found = null;
            // found is set inside the lambda as a side effect. If no control of type T appears
            // under owner within 10, the failure message names that type.
            Assert.True(PumpUntil(() => (found = Descendants(owner).OfType<T>().FirstOrDefault()) != null, 10), typeof(T).Name);
            return found;
        }

        internal static void FocusDefaultPolicy(EnterpriseConsole console)
        {
            // The Tag of the first root node is the site's SiteAccessLayerClient, and the default
            // policy is found by matching its display name.
            var sites = Field<TreeList>(console, "tlSites");
            var name = ((SiteAccessLayerClient)sites.Nodes[0].Tag).GetDefaultPolicy().DisplayName;
            // The search covers only grandchildren of the root (group nodes, then their children).
            // First throws when no node matches the name.
            sites.FocusedNode = sites.Nodes[0].Nodes.Cast<TreeListNode>().SelectMany(g => g.Nodes.Cast<TreeListNode>()).First(n => n.GetDisplayText(0) == name);
        }

        /// <summary>
        /// The agents grid of the site's default policy, as a user opens it: the policy node, then the agents tab.
        /// </summary>
        internal static AgentsControl ShowAgentsOfDefaultPolicy(EnterpriseConsole console)
        {
            FocusDefaultPolicy(console);
            // Selecting the tab page is what makes the agents grid appear, and Shown waits for it.
            Field<XtraTabControl>(console, "resultTabs").SelectedTabPage = Field<XtraTabPage>(console, "tabAgents");
            return Shown<AgentsControl>(console);
        }

        private static void RightClick(Control owner, string handler, string grid)
        {
            // Calls the owner's non-public mouse-up handler by name, passing a right-button click
            // at (5,5) on the named grid, as a real click on it would. GetMethod gives null if the
            // handler's name changes.
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(owner, new object[] { Field<Control>(owner, grid), new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
            // Five rounds of DoEvents with 50 ms sleeps, about 250 ms in all, so the popup has
            // time to open.
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The menu a popup shows, and its entry for a bar item (in a submenu, once that is open).
        /// </summary>
        private static ContextMenuStrip MenuOf(PopupMenu popup)
        {
            // The popup's entries are read from the ContextMenuStrip it keeps in its "menu" field.
            return Field<ContextMenuStrip>(popup, "menu");
        }

        private static ToolStripMenuItem Entry(ToolStripItemCollection items, string barItem)
        {
            foreach (var entry in items.OfType<ToolStripMenuItem>())
            {
                // Each entry's Tag is cast to BarItemLink and matched by its item's Name; an entry
                // whose Tag is something else makes the cast throw.
                if (((BarItemLink)entry.Tag).Item.Name == barItem)
                    return entry;
                var inner = Entry(entry.DropDownItems, barItem);
                if (inner != null)
                {
                    // When the match sits in a submenu, the parent's drop-down is opened before
                    // returning, so the inner entry can be clicked. With no match anywhere, the
                    // result is null.
                    entry.ShowDropDown();
                    return inner;
                }
            }
            return null;
        }

        private static void Choose(PopupMenu popup, string barItem)
        {
            Entry(MenuOf(popup).Items, barItem).PerformClick();
            // The popup closing shows the click was handled. The one-unit wait that follows, with
            // a condition that never holds, lets the command's work go on before the caller checks
            // it.
            Assert.True(PumpUntil(() => !popup.Visible, 5));
            PumpUntil(() => false, 1);
        }

        private static string Digest(params string[] parts)
        {
            // Base64 of SHA-1 over the UTF-16 bytes (Encoding.Unicode) of the parts joined in
            // order, giving 28 characters. Hello passes magic, hello XML, then guid, and changing
            // that order changes the digest.
            using (var sha1 = SHA1.Create())
                return Convert.ToBase64String(sha1.ComputeHash(Encoding.Unicode.GetBytes(string.Concat(parts))));
        }

        /// <summary>
        /// The agent's check-in: its hello over the agent web methods, answered with its deferred work.
        /// </summary>
        private string Hello(string agentGuid, string magic)
        {
            // Channels are registered per AppDomain under a fixed name. Registering the same name
            // twice throws, so later calls reuse the first registration.
            if (ChannelServices.GetChannel("ConsoleCommandsTests-http") == null)
                ChannelServices.RegisterChannel(new HttpClientChannel("ConsoleCommandsTests-http", null), false);
            var agentRpc = (AgentRpcMethods)Activator.GetObject(typeof(AgentRpcMethods), "http://localhost:" + _site.HttpPort + "/AgentRpcMethods");
            // The agent name uses the first 8 characters of the GUID: "1A2B3C4D-…" gives
            // "AGENT-1A2B3C4D".
            var hello = new HelloXmlData { AgentName = "AGENT-" + agentGuid.Substring(0, 8), AgentSoftwareVersion = "6.0.0.1", Status = (int)AgentStatusEnum.AvOnApOn, AgentThreatDefVersion = "1" }.ToXmlString();
            string deferredWork;
            // The magic must be the one given to AddAgent for this GUID, or the check-in does not
            // return Success. The out parameter carries the agent's queued work as XML.
            Assert.Equal((int)ReturnCodeEnum.Success, agentRpc.VpeHello(hello, agentGuid, Digest(magic, hello, agentGuid), out deferredWork));
            return deferredWork;
        }

        [Fact]
        public void CommandsChosenFromTheAgentsGridMenuReachTheSiteAndTheAgentsNextCheckIn()
        {
            var alpha = Guid.NewGuid().ToString().ToUpper();
            var bravo = Guid.NewGuid().ToString().ToUpper();
            // Each agent gets its own magic string, which Hello later uses in its digest.
            _site.Service.AddAgent(alpha, "magic-alpha");
            _site.Service.AddAgent(bravo, "magic-bravo");
            using (var console = ConsoleSiteTests.OpenConsole())
            {
                var grid = ShowAgentsOfDefaultPolicy(console);
                var view = Field<GridView>(grid, "gvAgents");
                var popup = Field<PopupMenu>(grid, "gridPopupMenu");
                // Waits for both agents to appear in the grid, then pauses so the grid settles
                // before the first right-click.
                Assert.True(PumpUntil(() => view.RowCount == 2, 10));
                PumpUntil(() => false, 2);

                // With no agent selected the menu refuses the scan: its submenu is hidden and the
                // item disabled.
                view.FocusedRowHandle = DevExpress.XtraGrid.GridControl.InvalidRowHandle;
                view.ClearSelection();
                RightClick(grid, "grdAgents_MouseUp", "grdAgents");
                Assert.True(popup.Visible);
                // The scanning submenu is looked up through Entry by its bar item name.
                Assert.False(Entry(MenuOf(popup).Items, "barScanning").Visible);
                Assert.False(Field<BarItem>(grid, "barQuickScan").Enabled);
                MenuOf(popup).Close();
                PumpUntil(() => false, 1);

                // Both agents selected: a quick scan, then a threat update, is queued for each.
                foreach (var command in new[] { Tuple.Create("barQuickScan", DeferredWorkItemTypeEnum.QuickScan), Tuple.Create("barCheckAgentThreat", DeferredWorkItemTypeEnum.ThreatUpdate) })
                {
                    // Both rows are selected before the right-click so the menu opens for the two
                    // agents.
                    view.SelectAll();
                    RightClick(grid, "grdAgents_MouseUp", "grdAgents");
                    // The site's agent updates rebind the grid now and then; the user's selection
                    // stands when the item is chosen.
                    view.SelectAll();
                    Choose(popup, command.Item1);
                    foreach (var agent in new[] { alpha, bravo })
                    {
                        // Queued, and once the site has tried to call the agent, kept for its check-in.
                        var queued = (int)command.Item2 + " 1 ";
                        // An entry counts only when it starts with the command's type number, a
                        // space, "1" and a space. On failure, the message lists the agent's whole
                        // queue.
                        Assert.True(PumpUntil(() => _site.Service.DeferredWork(agent).Any(w => w.StartsWith(queued)), 15), command.Item1 + ": " + string.Join("; ", _site.Service.DeferredWork(agent)));
                    }
                    // The grid shows the agents' new state before the next command is chosen.
                    PumpUntil(() => false, 3);
                }
            }

            // The agent's next check-in receives both and they leave the queue.
            var received = Hello(alpha, "magic-alpha");
            // The check-in XML carries each work item's type as a Type attribute holding the
            // enum's number.
            Assert.Contains("Type=\"" + (int)DeferredWorkItemTypeEnum.QuickScan + "\"", received);
            Assert.Contains("Type=\"" + (int)DeferredWorkItemTypeEnum.ThreatUpdate + "\"", received);
            // After this check-in, alpha's queue is empty.
            Assert.Empty(_site.Service.DeferredWork(alpha));
        }

        [Fact]
        public void TwoAgentsSelectedInTheGridStaySelectedThroughTheSitesAgentUpdateAndACommandFromTheMenuReachesBoth()
        {
            var alpha = Guid.NewGuid().ToString().ToUpper();
            var bravo = Guid.NewGuid().ToString().ToUpper();
            _site.Service.AddAgent(alpha, "magic-alpha");
            _site.Service.AddAgent(bravo, "magic-bravo");
            using (var console = ConsoleSiteTests.OpenConsole())
            {
                var grid = ShowAgentsOfDefaultPolicy(console);
                var view = Field<GridView>(grid, "gvAgents");
                // LocateByValue returns a row handle that is negative while the GUID is absent, so
                // the wait lasts until both rows are bound.
                Assert.True(PumpUntil(() => view.LocateByValue("AGENTGUID", alpha) >= 0 && view.LocateByValue("AGENTGUID", bravo) >= 0, 10));
                // Bravo is focused and alpha is selected as well. After the update, both must
                // still be selected and bravo must still be focused.
                view.FocusedRowHandle = view.LocateByValue("AGENTGUID", bravo);
                view.SelectRow(view.LocateByValue("AGENTGUID", alpha));
                // The row object is kept by reference, and a new object at alpha's handle is what
                // shows the grid was rebound.
                var shown = view.GetRow(view.LocateByValue("AGENTGUID", alpha));
                PumpUntil(() => false, 1);

                // Alpha checks in; the console's next look at the site brings the changed agent
                // into the grid.
                Hello(alpha, "magic-alpha");
                Assert.True(PumpUntil(() => view.GetRow(view.LocateByValue("AGENTGUID", alpha)) != shown, 20), "the site's update did not reach the grid");
                // Expected order is alpha and bravo sorted by their current row handles, which is
                // the order GetSelectedRows returns.
                Assert.Equal(new[] { alpha, bravo }.OrderBy(a => view.LocateByValue("AGENTGUID", a)), view.GetSelectedRows().Select(r => view.GetRowCellValue(r, "AGENTGUID")));
                Assert.Equal(bravo, view.GetFocusedRowCellValue("AGENTGUID"));

                RightClick(grid, "grdAgents_MouseUp", "grdAgents");
                Choose(Field<PopupMenu>(grid, "gridPopupMenu"), "barQuickScan");
                var queued = (int)DeferredWorkItemTypeEnum.QuickScan + " 1 ";
                foreach (var agent in new[] { alpha, bravo })
                    Assert.True(PumpUntil(() => _site.Service.DeferredWork(agent).Any(w => w.StartsWith(queued)), 15), agent + ": " + string.Join("; ", _site.Service.DeferredWork(agent)));
            }
        }

        [Fact]
        public void ARefreshOfTheDashboardWhoseLayoutCannotBeReadLeavesTheSavedLayoutAsItIs()
        {
            // A layout file the dashboard cannot read, as one cut short by a write that failed.
            var path = Path.Combine(Utility.GetConfigFilesPath(), "UnreadableDashboardLayout.xml");
            // The XML is cut off with no closing tags, so it cannot be parsed.
            const string layout = "<Dashboard><Widgets><Widget Name=\"AgentStatusPieWidget\"";
            File.WriteAllText(path, layout);
            using (var dashboard = new DashboardControl { DashboardName = "Unreadable" })
                typeof(DashboardControl).GetMethod("RefreshWidgets", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dashboard, null);
            Assert.Equal(layout, File.ReadAllText(path));
            // The file is deleted only when the assertion passed.
            File.Delete(path);
        }

        [Fact]
        public void TheDashboardOpensOnTheShippedLayoutAndAChartTickedInItsConfigurationIsPlacedOnIt()
        {
            // With the user's layout file gone, the dashboard should open on the shipped
            // Config/DashboardLayout.xml under the base directory, so the expected list is its
            // visible widget names, in order.
            File.Delete(Path.Combine(Utility.GetConfigFilesPath(), "EnterpriseConsoleDashboardLayout.xml"));
            var shipped = DashboardXmlData.FromXmlString(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "DashboardLayout.xml")))
                .Widgets.Cast<WidgetXmlData>().Where(w => w.IsVisible).Select(w => w.Name).ToList();
            Assert.NotEmpty(shipped);
            using (var console = ConsoleSiteTests.OpenConsole())
            {
                var dashboard = Shown<DashboardControl>(console);
                Assert.Equal(shipped, Field<List<WidgetControl>>(dashboard, "_widgets").Select(w => w.Name).ToList());
                // A widget overlaps when its bounds intersect those of any other visible widget in
                // the list.
                Func<WidgetControl, bool> overlaps = a => Field<List<WidgetControl>>(dashboard, "_widgets").Any(b => b != a && b.IsVisible && a.Bounds.IntersectsWith(b.Bounds));
                Assert.DoesNotContain(Field<List<WidgetControl>>(dashboard, "_widgets"), w => overlaps(w));

                // ConfigureDashboard shows its dialog and blocks until it closes. The timer ticks
                // inside that dialog's message loop every 100 ms, and once the dialog is visible
                // it stops itself, ticks the chart's box and presses OK, all just once.
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<DashboardConfigurationDialog>().FirstOrDefault();
                        if (dialog == null || !dialog.Visible)
                            return;
                        timer.Stop();
                        Field<DevExpress.XtraEditors.CheckEdit>(dialog, "cbAgentStatusPieWidget").Checked = true;
                        Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOK").PerformClick();
                    };
                    timer.Start();
                    typeof(DashboardControl).GetMethod("ConfigureDashboard", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dashboard, null);
                }
                var chart = Field<List<WidgetControl>>(dashboard, "_widgets").Single(w => w.Name == "AgentStatusPieWidget");
                Assert.True(chart.IsVisible, "hidden");
                Assert.Same(dashboard, chart.Parent);
                // A right edge between the chart's width and the dashboard's width means the chart
                // starts at or right of zero and ends inside the dashboard.
                Assert.InRange(chart.Right, chart.Width, dashboard.Width);
                Assert.False(overlaps(chart), "the chart covers another widget");
            }
        }

        [Fact]
        public void RefreshChosenFromTheMenuOfAWidgetRebuildsTheDashboard()
        {
            using (var console = ConsoleSiteTests.OpenConsole())
            {
                var dashboard = Shown<DashboardControl>(console);
                var widget = Field<List<WidgetControl>>(dashboard, "_widgets").First();
                widget.ContextMenuStrip.Items["refreshToolStripMenuItem"].PerformClick();
                // The refresh disposes the old widgets, so a disposed widget shows the dashboard
                // was rebuilt.
                Assert.True(widget.IsDisposed, "the dashboard was not rebuilt");
            }
        }

        [Fact]
        public void TheAgentsGridTakesItsStatusColoursFromTheShippedDefaults()
        {
            // The shipped default colour file, one element per status colour.
            var shipped = System.Xml.Linq.XElement.Load(Utility.GetConfigFilePath("AgentGridStatusColors.xml", ConfigFilePathType.ModuleDefault));
            using (var console = ConsoleSiteTests.OpenConsole())
            {
                var grid = ShowAgentsOfDefaultPolicy(console);
                Assert.Equal(26, shipped.Elements().Count());
                foreach (var colour in shipped.Elements())
                    Assert.True(int.Parse(colour.Value) == Field<System.Drawing.Color>(grid, "_clr" + colour.Name).ToArgb(), colour.Name.LocalName);
            }
        }

        [Fact]
        public void ARightClickInTheDeploymentHistoryGridOpensTheSharedMenuWithItsOwnItems()
        {
            using (var console = ConsoleSiteTests.OpenConsole())
            {
                FocusDefaultPolicy(console);
                Field<XtraTabControl>(console, "resultTabs").SelectedTabPage = Field<XtraTabPage>(console, "tabDeploymentHistory");
                var tab = Shown<DeploymentHistoryTab>(console);
                // The popup belongs to the console, not to the deployment history tab, and the
                // tab's handler opens it.
                var popup = Field<PopupMenu>(console, "popupGrid");
                RightClick(tab, "grdDeploymentHistory_MouseUp", "grdDeploymentHistory");
                Assert.True(popup.Visible);
                // Only links visible in this popup count: items of other grids may be linked to it
                // but hidden.
                var shown = popup.ItemLinks.Cast<BarItemLink>().Where(l => l.Visible).Select(l => l.Item.Name).ToList();
                Assert.Contains("barRefresh", shown);
                Assert.Contains("barPrint", shown);
                Assert.Contains("barViewMsiLog", shown);
                Assert.DoesNotContain("barUnquarThreat", shown);
                MenuOf(popup).Close();
            }
        }

        [Fact]
        public void AnAgentsGridSortedByAHeaderClickShowsTheSitesUpdateOfAnAgent()
        {
            var alpha = Guid.NewGuid().ToString().ToUpper();
            _site.Service.AddAgent(alpha, "magic-alpha");
            using (var console = ConsoleSiteTests.OpenConsole())
            {
                var grid = ShowAgentsOfDefaultPolicy(console);
                var view = Field<GridView>(grid, "gvAgents");
                Assert.True(PumpUntil(() => view.LocateByValue("AGENTGUID", alpha) >= 0, 10));
                // The agents control wraps a DataGridView held in its "Grid" field. Its protected
                // OnColumnHeaderMouseClick is called with row -1, which is the header row, to sort
                // by agent name.
                var rows = Field<DataGridView>(Field<Control>(grid, "grdAgents"), "Grid");
                var name = rows.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "AGENTNAME");
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(rows, new object[] { new DataGridViewCellMouseEventArgs(name.Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                // The last-contact value is read before the check-in, so its change shows the
                // sorted grid received the update.
                var contact = view.GetRowCellValue(view.LocateByValue("AGENTGUID", alpha), "LASTCONTACTAT");

                Hello(alpha, "magic-alpha");
                Assert.True(PumpUntil(() => !Equals(view.GetRowCellValue(view.LocateByValue("AGENTGUID", alpha), "LASTCONTACTAT"), contact), 20), "the sorted grid does not show the site's update");
            }
        }

        [Fact]
        public void APasswordSavedFromTheDatabaseSelectorIsKeptAsTyped()
        {
            using (var console = ConsoleSiteTests.OpenConsole())
            {
                var salc = (SiteAccessLayerClient)Field<TreeList>(console, "tlSites").Nodes[0].Tag;
                // The clear-text password is saved first and put back at the end with SaveConfig,
                // because the site's config is shared with the other tests.
                var saved = salc.VssConfig.DBConnectionData.PasswordClearText;
                using (var selector = new Enterprise.Console.UI.Dialogs.DatabaseSelector(salc))
                {
                    selector.Show();
                    Field<DevExpress.XtraEditors.TextEdit>(selector, "txtPassword").Text = "%%Winter2024";
                    Field<DevExpress.XtraEditors.SimpleButton>(selector, "btnOk").PerformClick();
                }
                // The password must read back exactly as typed, leading "%" characters included.
                Assert.Equal("%%Winter2024", salc.VssConfig.DBConnectionData.PasswordClearText);
                salc.VssConfig.DBConnectionData.PasswordClearText = saved;
                salc.SaveConfig(salc.VssConfig);
            }
        }
    }
}
