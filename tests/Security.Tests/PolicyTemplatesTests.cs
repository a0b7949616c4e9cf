using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console.UI.PolicyConfiguration;
using Enterprise.Console.UI.PolicyConfiguration.Scanning;
using Xunit;
using static Security.Tests.FormReach;

namespace Security.Tests
{
    /// <summary>
    /// The default policies for workstations, laptops and servers that a new site imports from the
    /// service's template files, as the site serves them and as the console opens them.
    /// </summary>
    [Collection("ServiceSite")]
    public class PolicyTemplatesTests : IClassFixture<RemotedService>, IDisposable
    {
        /// <summary>
        /// Opened against the hosted service's data port for the life of the test class, and
        /// disposed in Dispose.
        /// </summary>
        private readonly ConsoleSession _session;
        /// <summary>
        /// Filled by the thread-exception handler and asserted empty around each opened page.
        /// </summary>
        private readonly List<Exception> _uncaught = new List<Exception>();
        private readonly RemotedService _service;

        public PolicyTemplatesTests(RemotedService service)
        {
            _service = service;
            _session = new ConsoleSession(service.Host.DalPort);
            // An exception a page throws while the console handles a message would end the console.
            Application.ThreadException += KeepUncaught;
        }

        private void KeepUncaught(object sender, ThreadExceptionEventArgs e)
        {
            _uncaught.Add(e.Exception);
        }

        public void Dispose()
        {
            // Application.ThreadException is static, so the handler is removed to stop it holding
            // this instance after the test.
            Application.ThreadException -= KeepUncaught;
            _session.Dispose();
        }

        private List<PolicyXmlData> TemplatePolicies()
        {
            // A template is any policy flagged as default for workstations, laptops or servers.
            return _service.Console.Call(site => site.GetPolicies().Values
                .Where(p => p.IsDefaultForWorkstations || p.IsDefaultForLaptops || p.IsDefaultForServers).ToList());
        }

        [Fact]
        public void TheSiteImportsTheThreeTemplatePoliciesWithTheScanSchedulesTheirPagesRead()
        {
            var templates = TemplatePolicies();

            Assert.Equal(3, templates.Count);
            // Of the three templates, exactly one carries the overall default flag.
            Assert.Equal(1, _service.Console.Call(site => site.GetPolicies().Values.Count(p => p.IsDefault)));
            foreach (var policy in templates)
            {
                Assert.Equal((int)PolicyTypeEnum.Windows, policy.PolicyType);
                Assert.NotNull(policy.ScanSchedules.QuickScan);
                var deepScan = policy.ScanSchedules.DeepScan;
                Assert.NotNull(deepScan);
                // The policy name is the failure message, so a bad template is named.
                Assert.True(DateTime.Parse(deepScan.StartTime) < DateTime.Parse(deepScan.StopTime), policy.Name);
            }
        }

        [Fact]
        public void TheConsoleOpensEachTemplatePolicysPropertiesAndShowsItsDeepScan()
        {
            var templates = TemplatePolicies();
            Assert.Equal(3, templates.Count);
            using (var console = ConsoleSiteTests.OpenConsole())
            {
                var sites = Field<TreeList>(console, "tlSites");
                foreach (var policy in templates)
                {
                    // Focusing the policy's node in the site tree selects which policy the
                    // properties command opens.
                    sites.FocusedNode = ConsoleSiteTests.PolicyNode(console, policy.DisplayName);
                    var sheet = ConsoleSiteTests.Shown<PC_PropertyPage>(() => ConsoleSiteTests.Invoke(console, "popPolicyProperties_ItemClick"));
                    try
                    {
                        Assert.Empty(_uncaught);
                        Assert.Equal(policy.DisplayName, Field<DevExpress.XtraEditors.ComboBoxEdit>(sheet, "cboPolicies").SelectedItem.ToString());
                        var deepScanNode = Field<TreeListNode>(sheet, "_deepScanNode");
                        Field<TreeList>(sheet, "tlPolicyPages").FocusedNode = deepScanNode;
                        // The condition never holds, so messages are pumped for the whole wait and
                        // the page switch is processed.
                        PumpUntil(() => false, 1);

                        // The tree node's Tag holds the page that node shows.
                        var page = (PC_DeepScan)deepScanNode.Tag;
                        Assert.True(page.Visible);
                        Assert.Equal(policy.ScanSchedules.DeepScan.EnableScan, Field<DevExpress.XtraEditors.CheckEdit>(page, "cbEnableScan").Checked);
                        // Only the time of day is compared; the date part of the stored start time
                        // is ignored.
                        Assert.Equal(DateTime.Parse(policy.ScanSchedules.DeepScan.StartTime).TimeOfDay, Field<DevExpress.XtraEditors.TimeEdit>(page, "txtStartTime").Time.TimeOfDay);
                        Assert.Empty(_uncaught);
                    }
                    finally
                    {
                        // Disposed even after a failed assertion, so the next policy opens a fresh
                        // sheet.
                        sheet.Dispose();
                    }
                }
            }
        }
    }
}
