/*
 * Starts the full service controller in a separate application domain on a temporary data folder
 * and free ports, then drives it the way a console, an agent, a mail server and a pinged agent
 * would. The probe derives from MarshalByRefObject, so the tests call it across the domain
 * boundary while every method runs inside the service's domain and reads or changes the static
 * config, policy and data layer caches there. Each test starts its own probe through StartService,
 * which fails the test unless the database connects and both ports accept connections, and stops
 * it in a finally block. The service's threads work on their own schedule, so checks poll with
 * Wait until a condition holds or a time limit passes. Database checks open the service's SQLite
 * file directly, next to the service's own connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Agent;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DeferredWorkQueue;
using Enterprise.Arsenal.Reporting;
using Enterprise.Arsenal.Reporting.UI;
using Enterprise.Logging;
using Enterprise.Service;
using Enterprise.Service.Agent;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.EventTypes;
using ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using ZENVIVIO.Business.ServiceLibrary.DatabaseAccessLayer;
using ZENVIVIO.Business.ServiceLibrary.Policy;
using ZENVIVIO.Business.ServiceLibrary.Service;
using ZENVIVIO.Business.ServiceLibrary.SiteAccessLayer;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// EnterpriseService's controller started in its own application domain as Service.OnStart
    /// starts it, on a temp data folder and free ports.
    /// </summary>
    public class EnterpriseServiceProbe : MarshalByRefObject
    {
        public bool Start(string dataFolder, int dalPort, int httpPort)
        {
            ServiceSite.Install(dataFolder, DateTime.Now);
            Utility.IsService = true;
            VssConfigCache.IsService = true;
            // Both ports come from the caller, which picks free ones, so the starts in one run do
            // not collide.
            VssConfigCache.Config.DalTcpPort = dalPort;
            VssConfigCache.Config.ServiceHttpPort = httpPort;
            // The licensing server is this machine's: a free port where nothing answers.
            VssConfigCache.Config.CARLUrl = "http://127.0.0.1:" + ServiceSite.FreePort() + "/carl/Licensing.asmx";
            Logger.Instance.Initialize(Utility.GetLogsPath());
            VssSubSystemController.Instance.StartUp();
            // StartUp returning does not mean the service is ready. True is returned only when,
            // within 60 seconds, the data layer reports a connection and both the DAL and HTTP
            // ports accept a TCP connection; StartService turns false into a failed assertion.
            return Wait(() => DBALCache.IsConnected && Accepts(dalPort) && Accepts(httpPort), 60);
        }

        /// <summary>
        /// Checks the condition, then sleeps 200 ms between checks, until it is true or more than
        /// the given seconds have passed. With 30 the last check can come about 30.2 s in, plus the
        /// condition's own time. Conditions with side effects, such as the saves in AddAgent, are
        /// repeated on every round, and a condition that throws ends the wait with that exception.
        /// </summary>
        public static bool Wait(Func<bool> condition, int seconds)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.Elapsed.TotalSeconds > seconds)
                    return false;
                Thread.Sleep(200);
            }
            return true;
        }

        /// <summary>
        /// A completed connect to the loopback address means something listens, and the using block
        /// closes the connection at once. A refusal raises SocketException and gives false; any
        /// other exception propagates.
        /// </summary>
        public static bool Accepts(int port)
        {
            try
            {
                using (var client = new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Read live on each access, so it counts whatever the data layer holds at that moment.
        /// </summary>
        public int PolicyCount { get { return DBALCache.DBAL.GetAllPolicies().Count; } }

        /// <summary>
        /// What the site's policies are the default for: the Windows default the service makes and
        /// the workstation, laptop and server defaults of its template policies.
        /// </summary>
        public List<string> DefaultPolicies()
        {
            // Each GUID is mapped to its policy and kept only if one of the four default flags is
            // set. The label follows the order Windows, Workstations, Laptops, Servers, so a
            // policy with several flags gets the first. The labels are sorted, which is the order
            // the first test compares against.
            var list = PolicyListCache.Instance;
            return list.GUIDs.Select(list.GetPolicy)
                .Where(p => p.IsDefault || p.IsDefaultForWorkstations || p.IsDefaultForLaptops || p.IsDefaultForServers)
                .Select(p => p.IsDefault ? "Windows" : p.IsDefaultForWorkstations ? "Workstations" : p.IsDefaultForLaptops ? "Laptops" : "Servers")
                .OrderBy(d => d).ToList();
        }

        /// <summary>
        /// Imports the template policies of the folder (null: the install folder's) into the site
        /// as a start does; true when one was imported.
        /// </summary>
        public bool ImportTemplates(string folder)
        {
            // The Windows default policy supplies the site GUID and is passed as the base for the
            // import, together with the site's current policies. The first test expects an import
            // of templates the site already holds to return false.
            var windowsDefault = PolicyListCache.Instance.GetPolicy(PolicyListCache.Instance.DefaultPolicyGUID);
            return PolicyList.ImportTemplatePoliciesFromFiles(DBALCache.DBAL, VssConfigCache.Config, DBALCache.DBAL.GetPolicies(windowsDefault.SiteGUID),
                windowsDefault, folder ?? Utility.GetDefaultPolicyTemplatesPath(), "EN");
        }

        /// <summary>
        /// Alerts by mail through the SMTP server on this machine at the port: the default policy
        /// sends blocks of active protection and threats found by scans to the address.
        /// </summary>
        public void MailAlerts(int smtpPort, string address)
        {
            // Points the mail settings at the loopback server. Only the port changes between
            // calls.
            VssConfigCache.Config.EmailServerParameters.EmailServerName = "127.0.0.1";
            VssConfigCache.Config.EmailServerParameters.EmailServerPort = smtpPort;
            VssConfigCache.Config.EmailServerParameters.FromAddress = "site@example.com";
            var policy = PolicyListCache.Instance.GetPolicy(PolicyListCache.Instance.DefaultPolicyGUID);
            // A second call for the same address returns here, after the server and port above are
            // already updated. The agent test relies on this: it calls twice, once per mail
            // server, and gets no duplicate entry.
            if (policy.Notifications.List.Any(n => n.EmailAddress == address))
                return;
            policy.ActiveProtectionSettings.APEmailNotifications.List.Add(new APEmailNotificationXmlData(address, false, true));
            // Alongside the active protection entry, the address is added to the policy's threat
            // notifications at NonCritical severity.
            policy.Notifications.Add(address, ThreatSeverityEnum.NonCritical);
            PolicyListCache.Instance.SavePolicy(policy, false, "ServiceTests");
        }

        /// <summary>
        /// An agent the site knows, with its magic number, on the default policy; the threat lookups
        /// applied, so agent events are processed.
        /// </summary>
        public string AddAgent(string agentGuid, string magicNumber)
        {
            // The name takes the first 8 characters of the GUID, so the GUID must have at least 8,
            // or Substring throws.
            var agent = new AgentData
            {
                AGENTGUID = agentGuid,
                AGENTNAME = "AGENT-" + agentGuid.Substring(0, 8),
                AGENTMAGICNUMBER = magicNumber,
                POLICYGUID = PolicyListCache.Instance.DefaultPolicyGUID,
                AGENTVERSION = "6.0.0.1",
                AGENTSTATUS = (int)AgentStatusEnum.AvOnApOn
            };
            // The service's own threads write at start: a save that meets a locked database is
            // made again.
            Wait(() => { DBALCache.DBAL.SaveAgent(agent); return DBALCache.DBAL.GetAgentByGuid(agentGuid) != null; }, 30);
            VssConfigCache.Config.LastLookupVersionApplied = 1;
            return agent.POLICYGUID;
        }

        public int AgentEvents(string agentGuid, int eventType)
        {
            // A new connection on each call, so every poll reads the count fresh. A missing row
            // gives 0.
            using (var connection = new SQLiteConnection("Data Source=" + Utility.GetSQLiteFilePath()))
            using (var command = new SQLiteCommand("SELECT COUNT(*) FROM AGENT_EVENT WHERE AGENTGUID = @guid AND EVENTTYPEID = @type", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@guid", agentGuid);
                command.Parameters.AddWithValue("@type", eventType);
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Runs the statement on the site's database (0: the row count), or the scalar query.
        /// </summary>
        public object Sql(string sql, string quarantineId)
        {
            // The quarantine id is always bound as @id, even when the statement does not use it.
            using (var connection = new SQLiteConnection("Data Source=" + Utility.GetSQLiteFilePath()))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@id", quarantineId);
                // The choice depends on a case-sensitive prefix test: a query written as "select"
                // runs as a non-query and returns the affected row count, not the value.
                return sql.StartsWith("SELECT") ? command.ExecuteScalar() : command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Read inside the service's domain, so the test sees the folder the service actually
        /// writes into.
        /// </summary>
        public string AppDataPath { get { return Utility.GetAppDataPath(); } }

        /// <summary>
        /// A report due a minute ago, to be saved as CSV in the folder and mailed through the SMTP
        /// server on this machine at the port.
        /// </summary>
        public void ScheduleReport(string jobName, string folder, int smtpPort)
        {
            VssConfigCache.Config.EmailServerParameters.EmailServerName = "127.0.0.1";
            VssConfigCache.Config.EmailServerParameters.EmailServerPort = smtpPort;
            VssConfigCache.Config.EmailServerParameters.FromAddress = "site@example.com";
            // A time a minute in the past makes the run-once report pending at once, so the next
            // pass of the report thread picks it up.
            var due = DateTime.Now.AddMinutes(-1);
            var report = new ScheduledReport
            {
                ScheduledReportGuid = Guid.NewGuid().ToString().ToUpper(),
                JobName = jobName,
                ReportName = "Infected Machine Summary",
                OutputFormat = (int)ReportExportFormatEnum.CSV,
                UseDaysRange = true,
                NumberOfDays = 7,
                RunOnce = true,
                RunOnceDate = due,
                RunAt = due,
                SaveToDisk = true,
                SaveToLocation = folder,
                EmailAsAttachment = true,
                Recipient = "admin@example.com",
                Subject = "Weekly infections",
                MessageBody = "The report is attached.",
                ReportCriteria = new ReportCriteria(),
                TYPE = (int)ScheduledReportTypeEnum.Regular
            };
            // The save is repeated until the pending list for the current time is non-empty, for
            // at most 30 s. The check passes for any pending report, not only this one.
            Wait(() => { DBALCache.DBAL.SaveScheduledReport(report); return DBALCache.DBAL.GetPendingScheduledReports(DateTime.Now).Count > 0; }, 30);
        }

        /// <summary>
        /// Where the pinger calls the agent: this machine, on the given port.
        /// </summary>
        public void SetAgentAddress(string agentGuid, int port)
        {
            // The stored agent is loaded, given the loopback address and the caller's port, and
            // saved again until the stored port matches, which covers a save that meets a locked
            // database.
            var agent = DBALCache.DBAL.GetAgentByGuid(agentGuid);
            agent.AGENTIP = "127.0.0.1";
            agent.AGENTPORT = port;
            Wait(() => { DBALCache.DBAL.SaveAgent(agent); return DBALCache.DBAL.GetAgentByGuid(agentGuid).AGENTPORT == port; }, 30);
        }

        /// <summary>
        /// A command for one agent, queued as the console's SiteAccessLayer queues it.
        /// </summary>
        public void QueueAgentCommand(string agentGuid, DeferredWorkItemTypeEnum type)
        {
            // One agent in the list, PingAgents set and empty common data, so the pinger is asked
            // to contact that single agent for the given work type.
            DeferredWorkAgentPingerCache.Instance.AddPendingAgentCommand(new PendingAgentCommand
            {
                PingAgents = true,
                CommandType = PendingAgentCommandTypeEnum.AgentCommonData,
                DeferredWorkType = type,
                AgentGuids = new List<string> { agentGuid },
                CommonData = string.Empty
            });
        }

        /// <summary>
        /// The agent's deferred work rows: type, ping attempted, agent notified.
        /// </summary>
        public List<string> DeferredWork(string agentGuid)
        {
            // Each row becomes the type id, then ping attempted and notify success as integers,
            // separated by spaces. For example, an UpdatePolicy item that was pinged and notified
            // reads as its type number followed by " 1 1", which is the string the pinger test
            // waits for.
            var rows = new List<string>();
            using (var connection = new SQLiteConnection("Data Source=" + Utility.GetSQLiteFilePath()))
            using (var command = new SQLiteCommand("SELECT DEFERREDWORKITEMTYPEID, PINGATTEMPTED, AGENTNOTIFYSUCCESS FROM DEFERRED_WORK_ITEM WHERE AGENTGUID = @guid", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@guid", agentGuid);
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        rows.Add(string.Format("{0} {1} {2}", reader.GetValue(0), Convert.ToInt32(reader.GetValue(1)), Convert.ToInt32(reader.GetValue(2))));
            }
            return rows;
        }

        /// <summary>
        /// The controller stops first, then the SiteAccessLayer listener, then the remoting
        /// channels. The first test checks afterwards that neither port accepts a connection. The
        /// domain itself stays loaded.
        /// </summary>
        public void Stop()
        {
            VssSubSystemController.Instance.Shutdown();
            SiteAccessLayerServerCache.StopListening();
            Utility.ShutdownServiceChannels();
        }
    }

    /// <summary>
    /// xUnit runs the tests of one collection one after another and gives them the same ServiceSite
    /// fixture, so the services started here never run at the same time as each other or as the
    /// SiteAccessLayer tests.
    /// </summary>
    [Collection("ServiceSite")]
    public class ServiceTests
    {
        /// <summary>
        /// The shared fixture provides the root folder, free ports and new application domains.
        /// </summary>
        private readonly ServiceSite _site;

        public ServiceTests(ServiceSite site)
        {
            _site = site;
        }

        /// <summary>
        /// The data folder is created before Start, so the install has a folder to write into, and
        /// a start that is not ready in time fails the calling test here.
        /// </summary>
        private EnterpriseServiceProbe StartService(string folder, out int dalPort, out int httpPort)
        {
            dalPort = ServiceSite.FreePort();
            httpPort = ServiceSite.FreePort();
            var probe = _site.InNewDomain<EnterpriseServiceProbe>();
            Directory.CreateDirectory(folder);
            Assert.True(probe.Start(folder, dalPort, httpPort), "the service did not open its database and listeners");
            return probe;
        }

        private void StopService(EnterpriseServiceProbe probe)
        {
            probe.Stop();
        }

        /// <summary>
        /// SHA-1 over the parts joined with no separator and encoded as UTF-16, returned as base64.
        /// A 20-byte hash gives 28 characters. The agent tests compute the same digest the service
        /// checks: magic number then agent GUID for a policy request, and then also the policy GUID
        /// and the event XML for a posted event.
        /// </summary>
        private static string Digest(params string[] parts)
        {
            using (var sha1 = SHA1.Create())
                return Convert.ToBase64String(sha1.ComputeHash(Encoding.Unicode.GetBytes(string.Concat(parts))));
        }

        [Fact]
        public void TheServiceStartsOnANewSiteDatabaseListensForConsoleAndAgentsAndStops()
        {
            int dalPort, httpPort;
            var folder = Path.Combine(_site.Root, "start");
            var probe = StartService(folder, out dalPort, out httpPort);
            try
            {
                // A new site gets its config file and SQLite database under the application data
                // folder.
                Assert.True(File.Exists(Path.Combine(probe.AppDataPath, "ConfigFiles", "VssConfig.xml")));
                Assert.True(File.Exists(Path.Combine(probe.AppDataPath, "SQLite", "ZENVIVIO.db")));
                Assert.True(probe.PolicyCount > 0);
                Assert.Equal(new[] { "Laptops", "Servers", "Windows", "Workstations" }, probe.DefaultPolicies());

                // Templates the site holds are not imported again; a file that is no policy is
                // skipped and the others are imported.
                Assert.False(probe.ImportTemplates(null));
                // The extra template carries a freshly generated GUID, so the site cannot already
                // hold it, while the broken file has no policy element at all.
                var templates = Path.Combine(folder, "templates");
                Directory.CreateDirectory(templates);
                File.WriteAllText(Path.Combine(templates, "a-broken.xml"), "<notAPolicy/>");
                File.WriteAllText(Path.Combine(templates, "b-extra.xml"), "<ExportedPolicy><Policy Name=\"Extra\" Guid=\"" + Guid.NewGuid().ToString().ToUpper() + "\" /></ExportedPolicy>");
                Assert.True(probe.ImportTemplates(templates));
            }
            finally
            {
                StopService(probe);
            }
            // These checks run only when the body passed, after Stop has closed both listeners.
            Assert.False(EnterpriseServiceProbe.Accepts(dalPort));
            Assert.False(EnterpriseServiceProbe.Accepts(httpPort));
        }

        [Fact]
        public void AnAgentGetsItsPolicyAndPostsAnEventOverHttpWhichIsStoredAndAFileThatIsNoEventFails()
        {
            int dalPort, httpPort;
            var probe = StartService(Path.Combine(_site.Root, "agents"), out dalPort, out httpPort);
            try
            {
                // The client HTTP channel is registered once per test domain under a fixed name.
                // Registering a second channel with the same name raises an exception, hence the
                // lookup first.
                if (ChannelServices.GetChannel("ServiceTests-http") == null)
                    ChannelServices.RegisterChannel(new HttpClientChannel("ServiceTests-http", null), false);
                var agentGuid = Guid.NewGuid().ToString().ToUpper();
                var magic = Guid.NewGuid().ToString("N");
                var policyGuid = probe.AddAgent(agentGuid, magic);
                // GetObject only builds a proxy to the service's well-known object on the HTTP
                // port. Nothing is sent until a method is called.
                var agentRpc = (AgentRpcMethods)Activator.GetObject(typeof(AgentRpcMethods), "http://localhost:" + httpPort + "/AgentRpcMethods");

                // The data layer answers a read that meets a locked database as if nothing were
                // found, and the agent is refused: an agent calls again, and so does this one.
                string policyXml = null;
                Assert.True(EnterpriseServiceProbe.Wait(() => agentRpc.VpeGetPolicy(agentGuid, Digest(magic, agentGuid), out policyXml) == (int)ReturnCodeEnum.Success, 30));
                Assert.Contains(policyGuid, policyXml);
                // A single call, not polled: by now the agent is readable, so a digest of the
                // wrong value must fail authentication.
                Assert.Equal((int)ReturnCodeEnum.FailAuthentication, agentRpc.VpeGetPolicy(agentGuid, Digest("not the magic number", agentGuid), out policyXml));

                var ev = new AgentEventXmlData { EventType = 11, ScanDate = DateTime.Now };
                ev.AgentIdentity.AgentGuid = agentGuid;
                ev.AgentIdentity.AgentVersion = "6.0.0.1";
                // This one string is both posted and hashed into the digest below.
                var xml = ev.ToXmlString().Replace("\r", string.Empty);
                // The event folders are made when event processing starts, a while after the start.
                var incoming = Path.Combine(probe.AppDataPath, "IncomingXml");
                Assert.True(EnterpriseServiceProbe.Wait(() => Directory.Exists(incoming), 30));
                // The post is repeated until it succeeds, for the same locked-database reason as
                // the policy read above.
                Assert.True(EnterpriseServiceProbe.Wait(() => agentRpc.VpePostAgentEvent(agentGuid, policyGuid, xml, Digest(magic, agentGuid, policyGuid, xml)) == (int)ReturnCodeEnum.Success, 30));

                var failed = Path.Combine(probe.AppDataPath, "FailedProcessingXml", "notanevent.xml");
                File.WriteAllText(Path.Combine(incoming, "notanevent.xml"), "<notAnEvent/>");
                // The wait ends only when the posted event is stored exactly once and the dropped
                // file has been moved to the failed folder. After that the incoming folder must be
                // empty, so both files have left it.
                Assert.True(EnterpriseServiceProbe.Wait(() => probe.AgentEvents(agentGuid, 11) == 1 && File.Exists(failed), 60));
                Assert.Empty(Directory.GetFiles(incoming));

                // A block by active protection is mailed to the policy's address.
                using (var smtp = new LoopbackSmtp("250 OK"))
                {
                    probe.MailAlerts(smtp.Port, "admin@example.com");
                    var ap = new AgentEventXmlData { EventType = (int)AgentEventTypeEnum.ActiveProtection, ScanDate = DateTime.Now };
                    ap.AgentIdentity.AgentGuid = agentGuid;
                    ap.AgentIdentity.MachineName = "PC-BLOCKED";
                    ap.APEvent.MonitorTypeID = (int)APMonitorTypeEnum.File;
                    ap.APEvent.FileMonitor.FilePath = "dropper.exe";
                    ap.APEvent.FinalDispositionInfo.DispositionID = (int)APActionEnum.Blocked;
                    File.WriteAllText(Path.Combine(incoming, "ap.xml"), ap.ToXmlString());
                    string mail = null;
                    // The assignment inside the condition keeps the last message read, so the
                    // asserts below see the mail that ended the wait.
                    Assert.True(EnterpriseServiceProbe.Wait(() => (mail = smtp.Message) != null, 60), "no alert mail");
                    Assert.Contains("PC-BLOCKED", mail);
                    Assert.Contains("dropper.exe", mail);
                }

                // So is a threat a scan found.
                using (var smtp = new LoopbackSmtp("250 OK"))
                {
                    // A new loopback server means a new port. MailAlerts updates the port and
                    // keeps the notification entry added above.
                    probe.MailAlerts(smtp.Port, "admin@example.com");
                    var scan = new AgentEventXmlData { EventType = (int)AgentEventTypeEnum.ScheduledThreatScan, ScanDate = DateTime.Now };
                    scan.AgentIdentity.AgentGuid = agentGuid;
                    scan.AgentIdentity.MachineName = "PC-SCANNED";
                    scan.GARDAZOThreatEngineResults.Threats.List.Add(new ScanThreatXmlData { Id = 1001, Name = "Test.Trojan", Level = 1, Category = "Trojan", CategoryID = 1 });
                    File.WriteAllText(Path.Combine(incoming, "scan.xml"), scan.ToXmlString());
                    string mail = null;
                    Assert.True(EnterpriseServiceProbe.Wait(() => (mail = smtp.Message) != null, 60), "no scan alert mail");
                    Assert.Contains("Computer: PC-SCANNED", mail);
                    Assert.Contains("Threat: Test.Trojan", mail);
                }
            }
            finally
            {
                StopService(probe);
            }
        }

        [Fact]
        public void AFailedPermanentRemovalFromQuarantineIsRecordedAsDeleteFailed()
        {
            int dalPort, httpPort;
            var probe = StartService(Path.Combine(_site.Root, "quarantine"), out dalPort, out httpPort);
            try
            {
                var agentGuid = Guid.NewGuid().ToString().ToUpper();
                probe.AddAgent(agentGuid, Guid.NewGuid().ToString("N"));
                // The row starts at status 4, and the test waits for that value to change.
                probe.Sql("INSERT INTO QUARANTINED_THREAT (QUARANTINEID, ITEMSTATUSID) VALUES (@id, 4)", "Q-1");
                var ev = new AgentEventXmlData { EventType = (int)AgentEventTypeEnum.ThreatDeleted, ScanDate = DateTime.Now, QuarantineId = "Q-1", ResultCode = false };
                ev.AgentIdentity.AgentGuid = agentGuid;
                var incoming = Path.Combine(probe.AppDataPath, "IncomingXml");
                Assert.True(EnterpriseServiceProbe.Wait(() => Directory.Exists(incoming), 30));
                File.WriteAllText(Path.Combine(incoming, "dfq.xml"), ev.ToXmlString());
                int status = 4;
                // Polls the row until its status differs from 4; the failed removal event
                // (ResultCode false) must then have set it to DeleteFailed.
                Assert.True(EnterpriseServiceProbe.Wait(() => (status = Convert.ToInt32(probe.Sql("SELECT ITEMSTATUSID FROM QUARANTINED_THREAT WHERE QUARANTINEID = @id", "Q-1"))) != 4, 60));
                Assert.Equal((int)QuarantineStatusEnum.DeleteFailed, status);
            }
            finally
            {
                StopService(probe);
            }
        }

        [Fact]
        public void AQueuedAgentCommandIsPingedToTheAgentAndRecorded()
        {
            int dalPort, httpPort;
            var probe = StartService(Path.Combine(_site.Root, "pinger"), out dalPort, out httpPort);
            var agentPort = ServiceSite.FreePort();
            // The listener plays the agent on a free loopback port, the address SetAgentAddress
            // stores for it.
            var agent = new HttpListener();
            agent.Prefixes.Add("http://127.0.0.1:" + agentPort + "/");
            agent.Start();
            try
            {
                var agentGuid = Guid.NewGuid().ToString().ToUpper();
                probe.AddAgent(agentGuid, Guid.NewGuid().ToString("N"));
                probe.SetAgentAddress(agentGuid, agentPort);
                // The first incoming request is awaited from before the command is queued, so the
                // ping is caught whenever it arrives.
                var pinged = agent.GetContextAsync();
                probe.QueueAgentCommand(agentGuid, DeferredWorkItemTypeEnum.UpdatePolicy);

                Assert.True(pinged.Wait(TimeSpan.FromSeconds(30)), "the agent was not pinged");
                var context = pinged.Result;
                // The pinger's request body must name the SayHello call.
                Assert.Contains("SayHello", new StreamReader(context.Request.InputStream).ReadToEnd());
                // A SOAP response with result 0 is written back, so the ping counts as answered.
                var answer = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                    "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\" xmlns:tns=\"http://tempuri.org/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
                    "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><tns:SayHelloResponse><SayHelloResult xsi:type=\"xsd:int\">0</SayHelloResult></tns:SayHelloResponse></soap:Body></soap:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();

                // The row the pinger must record: type UpdatePolicy, ping attempted 1, agent
                // notified 1.
                var expected = (int)DeferredWorkItemTypeEnum.UpdatePolicy + " 1 1";
                // On failure the message lists the agent's rows as they stand.
                Assert.True(EnterpriseServiceProbe.Wait(() => probe.DeferredWork(agentGuid).Contains(expected), 30), string.Join("; ", probe.DeferredWork(agentGuid)));
            }
            finally
            {
                // The listener is closed before the service stops, whether or not the asserts
                // passed.
                agent.Close();
                StopService(probe);
            }
        }
        [Fact]
        public void ADueScheduledReportIsRenderedSavedToItsFolderAndMailedThroughSmtp()
        {
            int dalPort, httpPort;
            var probe = StartService(Path.Combine(_site.Root, "reports"), out dalPort, out httpPort);
            var folder = Path.Combine(_site.Root, "reports-out");
            try
            {
                using (var smtp = new LoopbackSmtp("250 OK"))
                {
                    probe.ScheduleReport("Infections", folder, smtp.Port);

                    // The scheduled report thread looks for due reports once a minute.
                    string mail = null;
                    // 100 seconds leaves room for up to a full minute before the next look plus
                    // the time to render and send.
                    Assert.True(EnterpriseServiceProbe.Wait(() => (mail = smtp.Message) != null, 100), "no report mail");
                    Assert.Contains("Subject: Weekly infections", mail);
                    Assert.Contains("attachment", mail);
                    // Exactly one CSV named after the report must appear in the folder, so a
                    // second save would fail the test.
                    Assert.True(EnterpriseServiceProbe.Wait(() => Directory.Exists(folder) && Directory.GetFiles(folder, "Infected Machine Summary *.csv").Length == 1, 10));
                }
            }
            finally
            {
                StopService(probe);
            }
        }
    }
}
