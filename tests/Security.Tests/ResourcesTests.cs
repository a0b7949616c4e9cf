using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console;
using Enterprise.Console.UI.AgentInstallation;
using Enterprise.Console.UI.AgentInstallation.DeploymentControls;
using Enterprise.ReportViewer;
using Gatherer;
using Xunit;
using static Security.Tests.FormReach;

namespace Security.Tests
{
    /// <summary>
    /// The texts the programs show from their resources: as their string classes and forms read them.
    /// </summary>
    [Collection("ServiceSite")]
    public class ResourcesTests : IClassFixture<RemotedService>
    {
        private readonly RemotedService _service;

        public ResourcesTests(RemotedService service)
        {
            _service = service;
        }

        private static string ConsoleString(string name)
        {
            // The string class is non-public, so its static property is read by reflection. An
            // unknown name throws here.
            return (string)typeof(EnterpriseConsole).Assembly.GetType("Enterprise.Console.StringResources")
                .GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void AMultiLineMessageKeepsItsLineBreaks()
        {
            // The text carries "\n" breaks around a {0} placeholder. Formatting with "disk full"
            // must give exactly this string.
            Assert.Equal("Settings failed to save.\n\ndisk full\n", string.Format(ConsoleString("RES_VC_PropertyPage_SaveFailedMessage"), "disk full"));
        }

        [Fact]
        public void AnEntityOfTheTextIsShownAsItsCharacter()
        {
            // The text must come back with plain quote characters around From.
            Assert.Equal("Please enter a \"From\" email address.", ConsoleString("RES_VC_EMailServerSettings_EMailFromAddressPrompt"));
        }

        [Fact]
        public void TheSchedulersRightClickItemsHaveCaptions()
        {
            using (var scheduler = new ReportScheduler())
            {
                var items = Field<BarManager>(scheduler, "barManager1").Items.Cast<BarItem>().ToList();
                // Captions are compared in the bar manager's item order.
                Assert.Equal(new[] { "Run report now", "Copy scheduled report", "Delete scheduled report" }, items.Select(i => i.Caption));
            }
        }

        [Fact]
        public void TheGatherersLocalOnlyMessageShowsTheFolderItIsGiven()
        {
            var controller = new GathererController(true);
            using (Form progress = controller.StartForm())
            {
                // A window handle for the controller's BeginInvoke; not shown, so no version check starts.
                Assert.NotEqual(System.IntPtr.Zero, progress.Handle);
                // The label is updated through BeginInvoke, so messages are pumped until it shows
                // the folder. The label text is the failure message.
                controller.SetStatusText("logsCollectedNotSent", "/tmp/support");
                Assert.True(PumpUntil(() => Field<Label>(progress, "lblStatus").Text.Contains("/tmp/support"), 5), Field<Label>(progress, "lblStatus").Text);
            }
        }

        [Fact]
        public void TheWizardsDeviceChoiceReachesItsPages()
        {
            // The console opens the wizard for a Mac policy's node: the Mac choice brings the Mac pages.
            var salc = new SiteAccessLayerClient(null, new VssConnectionData { SiteHost = "localhost", SitePort = _service.Host.DalPort }, null, null, null, null);
            try
            {
                // The client's policies are filled after connecting, so the wizard waits for them
                // before it opens.
                Assert.True(PumpUntil(() => salc.Policies != null, 20));
                using (var wizard = new AgentDeployment(PolicyTypeEnum.Mac, salc, null))
                {
                    var control = Field<DeploymentControl>(wizard, "deploymentControl");
                    // Opened for a Mac policy, the device choice must already read Mac and the Mac
                    // details tab must be present.
                    Assert.Equal("Mac", Field<ComboBoxEdit>(control, "cbSelectDeviceType").Text);
                    Assert.Contains(Field<XtraTabPage>(control, "tabMacDetails"), Field<XtraTabControl>(control, "DeployAgentTabControl").TabPages.Cast<XtraTabPage>());
                }
            }
            finally
            {
                // Disconnect runs even after a failed assertion.
                salc.Disconnect();
            }
        }
    }
}
