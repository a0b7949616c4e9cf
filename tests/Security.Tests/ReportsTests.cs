using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.SiteAccessLayer;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.ReportViewer;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.Reporting.Reports;
using Xunit;
using static Security.Tests.FormReach;

namespace Security.Tests
{
    /// <summary>
    /// The reports of 022: the factory the viewer and the service name them by, and a report
    /// filled from the site's data and exported as the service does for a due scheduled report.
    /// </summary>
    public class ReportsTests
    {
        private static void ScanWithAThreat(DataLayerFixture db)
        {
            db.Dbal.AddScanEvent(new ScanEventEID
            {
                AgentGuid = db.Agent.AGENTGUID, AgentVersion = "1.0", EventTypeLookupID = (int)AgentEventTypeEnum.QuickScan, ScanAt = DateTime.UtcNow.AddHours(-1),
                ThreatDefVersion = "100", UserName = "user", RemoteClientAddress = string.Empty, FoundThreats = 1,
                ScanThreats = new List<ScanThreatEID> { new ScanThreatEID { ThreatID = 44239, ThreatActionID = 1, ScanTraces = new List<ScanTraceEID> { new ScanTraceEID { Data = @"C:\bad.exe", TypeID = 1 } } } }
            });
        }

        [Fact]
        public void EveryReportIsMadeAgainFromTheIdentifierItIsListedAndScheduledBy()
        {
            var reportTypes = typeof(BaseReport).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BaseReport)) && !t.IsAbstract).ToList();
            Assert.Equal(22, reportTypes.Count);
            foreach (var type in reportTypes)
            {
                var report = (BaseReport)Activator.CreateInstance(type);
                Assert.IsType(type, BaseReport.GetBaseReportByReportName(report.ReportScreenLayout.ReportIdentifier));
                Assert.False(string.IsNullOrEmpty(report.ReportScreenLayout.ReportName));
            }
            Assert.Throws<NotSupportedException>(() => BaseReport.GetBaseReportByReportName("No such report"));
        }

        [Fact]
        public void AScheduledReportIsFilledFromTheSiteDataAndExported()
        {
            using (var db = new DataLayerFixture())
            {
                ScanWithAThreat(db);
                // As the service renders a due job: the report by its name, the range from the
                // schedule, the data through the service's queries, then the export of its format.
                var job = new ScheduledReport { ReportName = "Threat Count by Machine", UseHoursRange = true, NumberOfHours = 72, OutputFormat = (int)ReportExportFormatEnum.CSV };
                BaseReport report = BaseReport.GetBaseReportByReportName(job.ReportName);
                report.Initialize();
                job.ReportCriteria = report.Criteria;
                DateTime start, end;
                Utility.GetScheduledReportStartTime(job, out start, out end);
                report.Criteria.StartDate = start;
                report.Criteria.EndDate = end;

                string error = string.Empty;
                Assert.True(report.Fill(ref error, new ScheduledReportQueries("EN", db.SiteGuid, db.Dbal, null)), error);

                using (var csv = new MemoryStream())
                using (var html = new MemoryStream())
                {
                    report.ExportToCsv(csv);
                    report.ExportToHtml(html);
                    Assert.Contains("PC-ONE", Encoding.UTF8.GetString(csv.ToArray()));
                    Assert.Contains("PC-ONE", Encoding.UTF8.GetString(html.ToArray()));
                }
            }
        }
    }

    /// <summary>
    /// The viewer as the console starts it for this machine's site, against the service side
    /// running in its own domain on a free port. The console's settings live in a temp folder.
    /// </summary>
    [Collection("ServiceSite")]
    public class ReportViewerTests : IClassFixture<RemotedService>, IDisposable
    {
        private readonly string _configHome = Path.Combine(Path.GetTempPath(), "ReportViewer-" + Guid.NewGuid().ToString("N"));
        private readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        private readonly RemotedService _service;

        public ReportViewerTests(RemotedService service)
        {
            _service = service;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            ConsoleConfigCache.Instance.Config.SiteConnections.Clear();
            ConsoleConfigCache.Instance.Config.SiteConnections.Add(new VssConnectionData { SiteHost = "localhost", SitePort = service.Host.DalPort });
        }

        public void Dispose()
        {
            foreach (var salc in SiteAccessLayerClientCache.SALCS.Values)
                salc.Disconnect();
            SiteAccessLayerClientCache.SALCS.Clear();
            ConsoleConfigCache.Instance.Config.SiteConnections.Clear();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            try { Directory.Delete(_configHome, true); } catch (IOException) { }
        }

        /// <summary>
        /// Closes any message box the forms raise (it would wait for a user) and keeps its text.
        /// </summary>
        private sealed class MessageBoxGuard : IDisposable
        {
            public readonly List<string> Shown = new List<string>();
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 200 };

            public MessageBoxGuard()
            {
                _timer.Tick += (s, e) =>
                {
                    foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        Shown.Add(text == null ? box.Text : (string)text.GetValue(box));
                        box.Close();
                    }
                };
                _timer.Start();
            }

            public void Dispose()
            {
                _timer.Dispose();
            }
        }

        /// <summary>
        /// Shows the form as a dialog, as the viewer does, and acts on it from inside its loop; a
        /// dialog still open after ten seconds is closed.
        /// </summary>
        private static void ShowDialogAndDo(System.Windows.Forms.Form form, Action act)
        {
            int ticks = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => { if (++ticks == 1) act(); else if (ticks == 100) form.Close(); };
                timer.Start();
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The site's client as the viewer's site list makes it, once its poll has reached the site.
        /// </summary>
        private static SiteAccessLayerClient SiteClient(string host = "LOCALHOST")
        {
            SiteAccessLayerClientCache.RefreshConnectionList(ConsoleConfigCache.Instance.Config.SiteConnections);
            var salc = SiteAccessLayerClientCache.GetSALC(host);
            Assert.True(PumpUntil(() => { try { return salc.GetScheduledReports() != null; } catch (Exception) { return false; } }, 20));
            return salc;
        }

        [Fact]
        public void TheViewerOpensOnTheSitesOfTheConsoleAndListsTheReportsOfTheSku()
        {
            using (var viewer = new EnterpriseReportViewer("localhost"))
            {
                viewer.Show();
                Func<SiteAccessLayerClient> salc = () => Field<SiteAccessLayerClient>(viewer, "_currentSalc");
                Assert.True(PumpUntil(() => salc() != null, 20));
                Assert.Equal("LOCALHOST", salc().SiteHost);
                Assert.Same(salc(), Field<DevExpress.XtraEditors.ComboBoxEdit>(viewer, "cboSites").SelectedItem);

                var reports = Field<TreeList>(viewer, "tlReports");
                var available = reports.Nodes.FirstNode.Nodes.Cast<TreeListNode>().Select(n => n.GetDisplayText(1)).ToList();
                Assert.Equal(10 + (Enterprise.SKU.IsPremiumOrBetter ? 10 : 0) + (Enterprise.SKU.IsEndpointSecurity ? 1 : 0), available.Count);
                Assert.Contains("Threat Count by Machine", available);
            }
        }

        [Fact]
        public void AReportRunNowIsFilledFromTheSiteOverRemotingAndPreviewed()
        {
            // An agent of the site that found a threat, as the agent's own events store it.
            var salad = new SiteAccessLayerAppDomain();
            salad.Initialize(new VssConnectionData { SiteHost = "localhost", SitePort = _service.Host.DalPort });
            salad.ActivateInterface();
            var agent = new AgentData { AGENTGUID = Guid.NewGuid().ToString().ToUpper(), POLICYGUID = salad.RemoteInterface.GetAllPolicies().First(p => p.IsDefault).GUID, AGENTNAME = "PC-REPORTED", AGENTDOMAIN = "WORKGROUP", AGENTSTATUSENUM = AgentStatusEnum.ScanComplete };
            salad.RemoteInterface.SaveAgent(agent);
            salad.RemoteInterface.AddScanEvent(new ScanEventEID
            {
                AgentGuid = agent.AGENTGUID, AgentVersion = "1.0", EventTypeLookupID = (int)AgentEventTypeEnum.QuickScan, ScanAt = DateTime.UtcNow.AddHours(-1),
                ThreatDefVersion = "100", UserName = "user", RemoteClientAddress = string.Empty, FoundThreats = 1,
                ScanThreats = new List<ScanThreatEID> { new ScanThreatEID { ThreatID = 44239, ThreatActionID = 1, ScanTraces = new List<ScanTraceEID> { new ScanTraceEID { Data = @"C:\bad.exe", TypeID = 1 } } } }
            });
            salad.UnInitialize();

            // As the viewer's Preview does for a report of the tree.
            BaseReport report = BaseReport.GetBaseReportByReportName("Threat Count by Machine");
            report.Initialize();
            report.Criteria.StartDate = DateTime.Now.AddDays(-1);
            report.Criteria.EndDate = DateTime.Now.AddDays(1);
            string error = string.Empty;
            Assert.True(report.Fill(ref error, SiteClient()), error);

            int formsBefore = System.Windows.Forms.Application.OpenForms.Count;
            report.Preview();
            using (var preview = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Skip(formsBefore).Single())
            {
                var grid = preview.Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                Assert.Contains(grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>(), r => r.Cells.Cast<System.Windows.Forms.DataGridViewCell>().Any(c => "PC-REPORTED".Equals(c.Value)));
            }
        }

        /// <summary>
        /// A job for a report of the tree with the viewer's defaults.
        /// </summary>
        private static ScheduledReport NewJob(string name)
        {
            return new ScheduledReport { JobName = name, ReportName = "Threat Count by Machine", ReportCriteria = BaseReport.GetBaseReportByReportName("Threat Count by Machine").Criteria,
                ScheduledReportGuid = Guid.NewGuid().ToString(), RunMonthly = true, DayOfMonth = 1, UseHoursRange = true, NumberOfHours = 72, NumberOfDays = 14, NumberOfMonths = 3,
                OutputFormat = (int)ReportExportFormatEnum.XLS, RunAt = DateTime.Today, RunOnceDate = DateTime.UtcNow.AddDays(1), LastRunAt = Utility.NEVER, LastRunSuccessfull = true,
                FtpFolder = string.Empty, FtpHostName = string.Empty, FtpPassword = string.Empty, FtpUserName = string.Empty, FtpPort = 21, MessageBody = string.Empty, Recipient = string.Empty, SaveToLocation = string.Empty, Subject = string.Empty };
        }

        [Fact]
        public void AScheduledReportIsSavedEditedCopiedToAnotherSiteAndDeleted()
        {
            // Two sites; each polls only every two minutes (the longest the settings allow), so
            // neither client's re-activation on the other's channel falls inside the test.
            ConsoleConfigCache.Instance.Config.SiteConnections.Add(new VssConnectionData { SiteHost = "127.0.0.1", SitePort = _service.Host.DalPort });
            ConsoleConfigCache.Instance.Config.SiteConnections.ForEach(c => c.DisplayUpdateIntervalSeconds = 120);
            var site = SiteClient();
            var otherSite = SiteClient("127.0.0.1");
            Func<ScheduledReport> stored = () => site.GetScheduledReportByJobName("Weekly threats");

            // A new job for a report of the tree with the viewer's defaults, saved and then edited as
            // the scheduler saves it. (The scheduler's own dialog saves only for a site shown as
            // connected, which the access check keeps from the console's side on Mono.)
            var job = NewJob("Weekly threats");
            Assert.False(site.ScheduledReportNameInUse(job.ScheduledReportGuid, job.JobName));
            site.SaveScheduledReport(job);
            Assert.True(site.ScheduledReportNameInUse(Guid.NewGuid().ToString(), job.JobName));
            var edited = stored();
            edited.OutputFormat = (int)ReportExportFormatEnum.PDF;
            site.SaveScheduledReport(edited);
            Assert.Equal((int)ReportExportFormatEnum.PDF, stored().OutputFormat);
            Assert.Single(site.GetScheduledReports(), r => r.JobName == job.JobName);

            // Copied under another name to the other site only.
            using (var messages = new MessageBoxGuard())
            using (var copy = new CopyReportDialog(stored()))
            {
                ShowDialogAndDo(copy, () =>
                {
                    Field<DevExpress.XtraEditors.TextEdit>(copy, "txtReportName").Text = "Weekly threats copy";
                    foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in Field<ZENVIVIO.Business.CommonUI.Tools.CheckAllListBox>(copy, "clbReportDBs").clbListBox.Items)
                        item.CheckState = item.Value == otherSite ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                    Field<DevExpress.XtraEditors.SimpleButton>(copy, "btnOk").PerformClick();
                });
                Assert.Empty(messages.Shown);
                Assert.Equal(System.Windows.Forms.DialogResult.OK, copy.DialogResult);
            }
            var copied = otherSite.GetScheduledReportByJobName("Weekly threats copy");
            Assert.NotEqual(stored().ScheduledReportGuid, copied.ScheduledReportGuid);
            Assert.Equal("Threat Count by Machine", copied.ReportName);

            Assert.True(site.DeleteScheduledReport(stored().ScheduledReportGuid));
            Assert.Null(stored());
            Assert.NotNull(otherSite.GetScheduledReportByJobName("Weekly threats copy"));
        }

        [Fact]
        public void TheCopyDialogOfAScheduledReportAndTheAboutBoxLayTheirControlsApart()
        {
            // A second site, so the copy dialog lists the report databases too.
            ConsoleConfigCache.Instance.Config.SiteConnections.Add(new VssConnectionData { SiteHost = "127.0.0.1", SitePort = _service.Host.DalPort });
            ConsoleConfigCache.Instance.Config.SiteConnections.ForEach(c => c.DisplayUpdateIntervalSeconds = 120);
            var site = SiteClient();
            site.SaveScheduledReport(NewJob("Monthly threats"));
            // The viewer lists the site's jobs when it opens on a site shown as connected.
            Assert.True(PumpUntil(() => site.IsConnected, 30));
            var misplaced = new List<string>();
            using (var viewer = new EnterpriseReportViewer("localhost"))
            {
                viewer.Show();
                Assert.True(PumpUntil(() => Field<SiteAccessLayerClient>(viewer, "_currentSalc")?.IsConnected == true, 30));
                Action focusJob = () => Field<TreeList>(viewer, "tlReports").FocusedNode = Field<TreeListNode>(viewer, "_scheduledReportNode").Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText(0) == "Monthly threats");

                // The job as stored here holds what the scheduler's pages never save (the report's
                // own criteria, no output), so they count it as changed until the scheduler's OK
                // saves it as they give it back, to a folder.
                focusJob();
                ConsoleSiteTests.Answering(() => ConsoleSiteTests.Invoke(viewer, "btnSchedule_Click"), scheduler =>
                {
                    Field<DevExpress.XtraEditors.TextEdit>(Field<ReportOutputControl>(scheduler, "reportOutputControl1"), "txtSaveToLocation").Text = Path.GetTempPath();
                    Field<DevExpress.XtraEditors.SimpleButton>(scheduler, "btnOK").PerformClick();
                });

                // Schedule opens the scheduler on the saved job; its Copy opens the copy dialog,
                // whose name box takes most of its width; neither Copy nor closing the scheduler
                // asks to save the unchanged job.
                focusJob();
                ConsoleSiteTests.Answering(() => ConsoleSiteTests.Invoke(viewer, "btnSchedule_Click"),
                    scheduler => { ConsoleSiteTests.Invoke(scheduler, "barCopyScheduledReport_ItemClick"); scheduler.Close(); },
                    copy =>
                    {
                        misplaced.AddRange(Misplaced(copy));
                        var name = Field<DevExpress.XtraEditors.TextEdit>(copy, "txtReportName");
                        if (name.Width < copy.ClientSize.Width / 2)
                            misplaced.Add("narrow " + name.Bounds);
                        copy.Close();
                    });

                // Help > About.
                var help = ConsoleSiteTests.Descendants(viewer).OfType<System.Windows.Forms.MenuStrip>().Single().Items.OfType<System.Windows.Forms.ToolStripMenuItem>().Last();
                help.ShowDropDown();
                var about = help.DropDownItems.OfType<System.Windows.Forms.ToolStripMenuItem>().Single(i => ((DevExpress.XtraBars.BarItemLink)i.Tag).Item.Name == "mnuHelpAbout");
                ConsoleSiteTests.Answering(() => about.PerformClick(), box => { misplaced.AddRange(Misplaced(box)); box.Close(); });
            }
            Assert.Empty(misplaced);
        }

        [Fact]
        public void TheSchedulersTabsAreNamedAndEachPageAndFrequencyShowsItsControlsWhole()
        {
            var faults = new List<string>();
            using (var viewer = new EnterpriseReportViewer("localhost"))
            {
                viewer.Show();
                Assert.True(PumpUntil(() => Field<SiteAccessLayerClient>(viewer, "_currentSalc")?.IsConnected == true, 30));
                var reports = Field<TreeList>(viewer, "tlReports");
                reports.FocusedNode = reports.Nodes.FirstNode.Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText(1) == "Threat Count by Machine");
                // Schedule on a report of the tree opens the scheduler on a new job for it.
                ConsoleSiteTests.Answering(() => ConsoleSiteTests.Invoke(viewer, "btnSchedule_Click"), scheduler =>
                {
                    var tabs = Field<DevExpress.XtraTab.XtraTabControl>(scheduler, "xtraTabControl1");
                    var schedule = Field<ReportScheduleControl>(scheduler, "reportScheduleControl1");
                    foreach (var page in tabs.TabPages)
                    {
                        tabs.SelectedTabPage = page;
                        if (page.Text.Length == 0)
                            faults.Add(page.Name + " has no text");
                        foreach (var frequency in page.Contains(schedule) ? new[] { "rbRunOnce", "rbRunWeekly", "rbRunMonthly" } : new[] { "" })
                        {
                            if (frequency.Length > 0)
                                Field<DevExpress.XtraEditors.CheckEdit>(schedule, frequency).Checked = true;
                            PumpUntil(() => false, 0);
                            faults.AddRange(Misplaced(scheduler).Select(f => page.Text + " " + frequency + ": " + f));
                        }
                    }
                    scheduler.DialogResult = System.Windows.Forms.DialogResult.OK;
                });
            }
            Assert.True(faults.Count == 0, string.Join("\n", faults.Distinct()));
        }
    }
}
