using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.SiteAccessLayer;
using Enterprise.Console;
using Enterprise.Console.AgentInstallation;
using Enterprise.Console.ConsoleTab.UnprotectedComputers;
using Enterprise.Console.UI.AgentInstallation.DeploymentControls;
using Enterprise.Console.UI.Dialogs;
using Enterprise.Console.UI.VssConfiguration;
using ZENVIVIO.Business.CommonSDK.Enums;
using Xunit;
using static Security.Tests.FormReach;

namespace Security.Tests
{
    /// <summary>
    /// Deploying agents from the console against a site of the tests' own service: installing on a
    /// computer typed by name, and the EXE installer the site builds.
    /// </summary>
    [Collection("ServiceSite")]
    public class DeploymentTests : IClassFixture<RemotedService>, IDisposable
    {
        private readonly ConsoleSession _session;
        private readonly bool _unprotectedPrompt = ConsoleConfigCache.Instance.Config.ShowUnprotectedComputersPrompt;
        private readonly RemotedService _service;

        public DeploymentTests(RemotedService service)
        {
            _service = service;
            _session = new ConsoleSession(service.Host.DalPort);
            // The user has already closed the tab's first-visit explanation for good.
            ConsoleConfigCache.Instance.Config.ShowUnprotectedComputersPrompt = false;
        }

        public void Dispose()
        {
            ConsoleConfigCache.Instance.Config.ShowUnprotectedComputersPrompt = _unprotectedPrompt;
            _session.Dispose();
        }

        private static string ConsoleString(string name)
        {
            return (string)typeof(EnterpriseConsole).Assembly.GetType("Enterprise.Console.StringResources")
                .GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void InstallingByNameReachesTheDeployerWithTheAgentReady()
        {
            // A computer of the site without an agent, so the Windows group shows its unprotected
            // computers tab.
            _service.Console.Call((site, name) =>
            {
                site.SaveAgent(new AgentData { AGENTGUID = Guid.NewGuid().ToString().ToUpper(), POLICYGUID = site.GetPolicies().Values.First(p => p.IsDefault).GUID, AGENTNAME = name, AGENTDOMAIN = string.Empty, AGENTSTATUSENUM = AgentStatusEnum.NotInstalled });
                return true;
            }, "PC-UNPROTECTED");

            using (var console = ConsoleSiteTests.OpenConsole())
            {
                var sites = Field<TreeList>(console, "tlSites");
                sites.FocusedNode = sites.Nodes[0].Nodes.Cast<TreeListNode>().First(g => (PolicyTypeEnum)g.Tag == PolicyTypeEnum.Windows);
                Field<XtraTabControl>(console, "resultTabs").SelectedTabPage = Field<XtraTabPage>(console, "tabUnprotectedComputers");
                UnprotectedComputersTab tab = null;
                Assert.True(PumpUntil(() => (tab = Field<XtraTabPage>(console, "tabUnprotectedComputers").Controls.OfType<UnprotectedComputersTab>().FirstOrDefault()) != null, 10));

                // The deployer asks for the site's deployment credentials (the site has none yet),
                // which are saved with the site; then it looks for the agent packages to install,
                // of which a new site has none.
                Form credentials = null;
                string packagesCaption = null;
                Field<TextEdit>(tab, "txtComputerNameOrIP").Text = "pc-by-name";
                ConsoleSiteTests.Answering(() => ConsoleSiteTests.Invoke(tab, "btnInstallByNameOrIP_Click"),
                    dialog =>
                    {
                        credentials = dialog;
                        Field<VC_DeploymentCredentials>(dialog, "vcDeploymentCredentials").AddCredential("deployer", "Secret-1", "WORKGROUP");
                        Field<SimpleButton>(dialog, "btnOk").PerformClick();
                    },
                    box =>
                    {
                        packagesCaption = box.Text;
                        box.DialogResult = DialogResult.OK;
                    });

                Assert.IsType<DeploymentCredentialsDialog>(credentials);
                Assert.Equal(ConsoleString("AgentInstallation_NoPackagesAvailable_Title"), packagesCaption);
                var config = VssConfig.FromXmlString(_service.Console.Call(site => site.GetVssConfig()));
                Assert.Contains(config.DeploymentSettings.Credentials, c => c.Username == "deployer" && c.Domain == "WORKGROUP");
                var agent = _service.Console.Call(site => site.GetAgents().Values.Single(a => a.AGENTNAME == "PC-BY-NAME"));
                Assert.Equal(AgentStatusEnum.Pending, agent.AGENTSTATUSENUM);
                // Until its agent is installed it stays among the computers the unprotected tab shows.
                Assert.True(agent.IsUnprotectedAndShownOnUI);
            }
        }

        [Fact]
        public void AnAgentToInstallIsQueuedForTheSitesDeployer()
        {
            var agentGuid = _service.Console.Call((site, name) =>
            {
                var agent = new AgentData { AGENTGUID = Guid.NewGuid().ToString().ToUpper(), POLICYGUID = site.GetPolicies().Values.First(p => p.IsDefault).GUID, AGENTNAME = name, AGENTDOMAIN = string.Empty, AGENTSTATUSENUM = AgentStatusEnum.Pending };
                site.SaveAgent(agent);
                return agent.AGENTGUID;
            }, "PC-QUEUED");

            using (var console = ConsoleSiteTests.OpenConsole())
            {
                // The installation the deployment wizard starts once edition and language are
                // chosen: the computer's first deployment record.
                var salc = (SiteAccessLayerClient)Field<TreeList>(console, "tlSites").Nodes[0].Tag;
                var policy = salc.GetDefaultPolicy();
                new AgentInstallationHelper(console, salc, policy)
                    .InstallAgents(new List<AgentData> { salc.Agents[agentGuid] }, policy, 401, "EN");

                // The service's deployer takes the site's pending deployments.
                var pending = _service.Console.Call((site, guid) => site.GetAgentDeployStatusPending(guid), policy.GUID);
                Assert.Contains(pending, d => d.AGENTGUID == agentGuid && d.MANUALPUSH && d.AGENTSKU == 401 && d.AGENTLANGUAGE == "EN");
                Assert.Equal(AgentStatusEnum.DeployingInstaller, _service.Console.Call((site, guid) => site.GetAgentByGuid(guid), agentGuid).AGENTSTATUSENUM);
            }
        }

        [Fact]
        public void AddAndDeployAgentKeepsItsButtonsInItsWindowUpToFinish()
        {
            var pages = new List<string>();
            bool closed = false;
            using (var console = ConsoleSiteTests.OpenConsole())
            {
                ConsoleSiteTests.Answering(() => ConsoleSiteTests.Invoke(console, "btnAgentInstallation_ItemClick"), form =>
                {
                    // The Mac agent's pages, walked with the wizard's own buttons: on each, the
                    // pages and the buttons shown lie within the window.
                    var control = Field<DeploymentControl>(form, "deploymentControl");
                    var tabs = Field<XtraTabControl>(control, "DeployAgentTabControl");
                    SimpleButton forward = Field<SimpleButton>(control, "btnNavigateForward"), finish = Field<SimpleButton>(control, "btnFinish");
                    var shown = new Control[] { tabs, Field<SimpleButton>(control, "btnNavigateBack"), forward, finish };
                    Field<ComboBoxEdit>(control, "cbSelectDeviceType").SelectedItem = "Mac";
                    while (true)
                    {
                        PumpUntil(() => false, 1);
                        bool within = shown.Where(c => c.Visible).All(c => form.ClientRectangle.Contains(form.RectangleToClient(c.RectangleToScreen(c.ClientRectangle))));
                        pages.Add(tabs.SelectedTabPage.Name + (within ? "" : " outside the window"));
                        if (finish.Visible || !forward.Enabled)
                            break;
                        forward.PerformClick();
                    }
                    finish.PerformClick();
                    closed = !form.Visible;
                    if (form.Visible)
                        form.DialogResult = DialogResult.Abort;
                });
            }
            Assert.Equal("tabChooseDevice tabMacDetails tabMacFinished", string.Join(" ", pages));
            Assert.True(closed);
        }

        [Fact]
        public void PushingFromWindowsAppendsItsPagesOnceAfterThePagesKept()
        {
            string pages = null;
            using (var console = ConsoleSiteTests.OpenConsole())
            {
                ConsoleSiteTests.Answering(() => ConsoleSiteTests.Invoke(console, "btnAgentInstallation_ItemClick"), form =>
                {
                    // Each page set begins with pages the wizard keeps: they stay once, in their place.
                    var control = Field<DeploymentControl>(form, "deploymentControl");
                    Field<CheckEdit>(control, "chkPushInstallation").Checked = true;
                    pages = string.Join(" ", Field<XtraTabControl>(control, "DeployAgentTabControl").TabPages.Select(p => p.Name));
                    form.DialogResult = DialogResult.Abort;
                });
            }
            Assert.Equal("tabChooseDevice tabChoosePolicy tabWinChooseInstallation tabPushDetails tabPushFinished", pages);
        }

        [Fact]
        public void AnExeInstallerRequestGivesAFileOrTheCodesError()
        {
            // The request the console's EXE installer menu sends for the default policy.
            var request = _service.Console.Call(site =>
            {
                var policy = site.GetPolicies().Values.First(p => p.IsDefault);
                return new AgentDeployStatusDAO
                {
                    AGENTNAMEORIP = "EXE-" + policy.Name,
                    CREATEDAT = DateTime.UtcNow,
                    LASTDEPLOYSTATUSID = 14,
                    MANUALPUSH = true,
                    POLICYNAME = policy.Name,
                    POLICYGUID = policy.GUID,
                    AGENTSKU = policy.AgentSettings.AgentType,
                    AGENTLANGUAGE = policy.AgentSettings.LanguageCode
                };
            });
            byte[] installer = _service.Console.Call((site, r) => site.CreateExeInstaller(r, site.GetPolicy(r.POLICYGUID)), request);

            if (installer.Length > 0)
                return;
            // Without a file, the site's deployment history keeps the error of the step that
            // stopped the build. The deploy manifest ships with the service, so that is the
            // micro installer of the request's language, which the site's install folder does not
            // hold.
            var failed = _service.Console.Call((site, guid) => site.GetAgentDeployStatusNotPending(guid), request.POLICYGUID)
                .Single(d => d.AGENTNAMEORIP == request.AGENTNAMEORIP);
            Assert.Equal((int)LastAgentDeployStatusEnum.DeploymentFailed_UnhandledError, failed.LASTDEPLOYSTATUSID);
            Assert.DoesNotContain("Manifest file not found", failed.PACKAGERUNTIMELOG);
            Assert.Contains(Utility.GetSbemiFilePath(request.AGENTLANGUAGE), failed.PACKAGERUNTIMELOG);
        }
    }
}
