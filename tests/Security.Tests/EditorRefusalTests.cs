using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Licensing;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI.VssConfiguration;
using Enterprise.ReportViewer;
using ZENVIVIO.Business.Reporting;
using Xunit;
using static Security.Tests.FormReach;

namespace Security.Tests
{
    /// <summary>
    /// Editors and lists as the console's and the viewer's own code use them: a change the code
    /// refuses, and a list the code fills behind a list box, against the tests' own site.
    /// </summary>
    [Collection("ServiceSite")]
    public class EditorRefusalTests : IClassFixture<RemotedService>, IDisposable
    {
        private readonly RemotedService _service;

        public EditorRefusalTests(RemotedService service)
        {
            // The console's site list is cleared and then holds only the test service, so the
            // editors connect to that service and no other.
            _service = service;
            ConsoleConfigCache.Instance.Config.SiteConnections.Clear();
            ConsoleConfigCache.Instance.Config.SiteConnections.Add(new VssConnectionData { SiteHost = "localhost", SitePort = service.Host.DalPort });
        }

        public void Dispose()
        {
            // Cached clients are disconnected and dropped so the next test class starts without
            // them.
            foreach (var salc in SiteAccessLayerClientCache.SALCS.Values)
                salc.Disconnect();
            SiteAccessLayerClientCache.SALCS.Clear();
            ConsoleConfigCache.Instance.Config.SiteConnections.Clear();
        }

        /// <summary>
        /// TextEdit hosts an inner TextBox. The search recurses to reach it.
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

        [Fact]
        public void AKeyTheRegistrationPageRefusesLeavesTheOldKeyInTheBoxAndIsNotSaved()
        {
            var salc = new SiteAccessLayerClient(null, new VssConnectionData { SiteHost = "localhost", SitePort = _service.Host.DalPort }, null, null, null, null);
            try
            {
                // The license is read after connecting, so the test waits for it before opening
                // the page.
                Assert.True(PumpUntil(() => salc.VssLicense != null, 20));
                Assert.False(salc.VssLicense.IsBypassKey);
                string key = salc.VssLicense.LicenseKey;
                using (var host = new Form())
                {
                    var page = new VC_Registration { SALC = salc };
                    host.Controls.Add(page);
                    host.Show();
                    page.LoadConfigValues();
                    var box = Field<TextEdit>(page, "txtRegistrationCode");
                    Assert.Equal(key, box.Text);

                    // Typed (pasted) into the box: a key of no edition's prefix.
                    Descendants(box).OfType<TextBox>().Single().Text = "999-ABC";
                    // The refused key is put back both in the editor and in its inner box.
                    Assert.Equal(key, box.Text);
                    Assert.Equal(key, Descendants(box).OfType<TextBox>().Single().Text);
                    // No change is pending, so the Update click below has nothing to send.
                    Assert.False(page.IsDirty());
                    Field<SimpleButton>(page, "btnUpdate").PerformClick();
                }
                // The key stored by the service is unchanged.
                Assert.Equal(key, CseLicense.FromXmlString(_service.Console.Call(site => site.GetVssLicense())).LicenseKey);
            }
            finally
            {
                salc.Disconnect();
            }
        }

        [Fact]
        public void TheDiscoveryPageShowsTheDomainsTheSiteFindsAndHasNothingToApply()
        {
            var salc = new SiteAccessLayerClient(null, new VssConnectionData { SiteHost = "localhost", SitePort = _service.Host.DalPort }, null, null, null, null);
            try
            {
                Assert.True(PumpUntil(() => salc.VssLicense != null && salc.VssConfig != null && salc.Agents != null, 20));
                // As the service's first run does: the domains the site finds join its settings.
                salc.VssConfig.DiscoverySettings.UpdateDomains(salc.GetDomains());
                using (var host = new Form())
                {
                    // The page edits a copy, so the client's own settings are not changed by the
                    // page.
                    var page = new VC_ComputerDiscovery { SALC = salc, LocalConfig = salc.VssConfig.Clone() };
                    host.Controls.Add(page);
                    host.Show();
                    page.LoadConfigValues();
                    Assert.NotEmpty(page.LocalConfig.DiscoverySettings.Domains);
                    // Domains are shown, yet loading them does not mark the page as changed.
                    Assert.False(page.IsDirty());
                }
            }
            finally
            {
                salc.Disconnect();
            }
        }

        [Fact]
        public void AColumnMovedRightInTheViewersSortOrderJoinsTheReportsSortColumnsAndStaysSelected()
        {
            using (var viewer = new EnterpriseReportViewer("localhost"))
            {
                viewer.Show();
                // The viewer sets this field only once it connects, so it is read afresh on each
                // poll.
                Func<SiteAccessLayerClient> salc = () => Field<SiteAccessLayerClient>(viewer, "_currentSalc");
                Assert.True(PumpUntil(() => salc() != null && salc().IsConnected, 20));
                var reports = Field<TreeList>(viewer, "tlReports");
                // The report is chosen afresh, so its criteria load for the connected site.
                reports.FocusedNode = null;
                reports.FocusedNode = reports.Nodes.FirstNode.Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText(1) == AgentListByPolicy.REPORT_IDENTIFIER);
                var criteria = ((ScheduledReport)reports.FocusedNode.Tag).ReportCriteria;
                // The report starts with no sort columns, so the one moved below is the only one.
                Assert.Empty(criteria.SelectedColumns);

                var sortOrder = Field<ReportSortOrderControl>(Field<ReportCriteriaControl>(viewer, "reportCriteriaControl1"), "reportSortOrderControl1");
                var available = Field<ListBoxControl>(sortOrder, "lstAvailableColumns");
                var selected = Field<ListBoxControl>(sortOrder, "lstSelectedColumns");
                var column = criteria.AvailableColumns[1];
                // Clicked: it alone is selected.
                available.SelectedItem = column;
                Field<SimpleButton>(sortOrder, "btnMoveOneRight").PerformClick();

                Assert.Equal(new[] { column }, criteria.SelectedColumns);
                Assert.DoesNotContain(column, criteria.AvailableColumns);
                Assert.Equal(new object[] { column }, selected.Items.Cast<object>());
                Assert.Equal(new object[] { column }, selected.SelectedItems.Cast<object>());
                // The available list box mirrors the criteria after the move.
                Assert.Equal(criteria.AvailableColumns.Cast<object>(), available.Items.Cast<object>());
                // The selection in the right-hand list enables moving it back.
                Assert.True(Field<SimpleButton>(sortOrder, "btnMoveOneLeft").Enabled);
            }
        }
    }
}
