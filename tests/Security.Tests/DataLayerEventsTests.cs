/*
 * Integration tests that write agent-reported events (scans, real-time protection hits,
 * quarantine, email and web-filter detections, device-control audits, patches and threat
 * definitions) through the data-access layer and read them back through the history and lookup
 * methods. Each test builds its own disposable fixture, which supplies the access object, a
 * registered agent and that agent's policy and site identifiers. The assertions tie each write to
 * what the agent, policy or site views return afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Arsenal.Data.EventInsertionDefinition;
using Enterprise.Arsenal.Data.Quarantine;
using Enterprise.Arsenal.Data.Reporting;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.DatabaseAccessLayer.DTOs;
using ZENVIVIO.DatabaseAccessLayer.Extensions;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The events an agent reports, stored through the IDBAL methods the service's converters call
    /// and read back through the methods the console's history views call.
    /// </summary>
    public class DataLayerEventsTests
    {
        /// <summary>
        /// The threat id that the first test expects an unrecognised threat id to be stored under;
        /// the other tests use it directly as a known threat.
        /// </summary>
        private const long GenericVirus = 44239;

        [Fact]
        public void AScanWithItsThreatsAndTracesShowsInTheAgentsScanHistory()
        {
            using (var db = new DataLayerFixture())
            {
                // Set five minutes in the past so that the final check can tell the agent's
                // last-scan time was copied from this event rather than stamped at insert time.
                var scanAt = DateTime.UtcNow.AddMinutes(-5);
                db.Dbal.AddScanEvent(new ScanEventEID
                {
                    AgentGuid = db.Agent.AGENTGUID, AgentVersion = "1.0", EventTypeLookupID = (int)AgentEventTypeEnum.QuickScan, ScanAt = scanAt,
                    ThreatDefVersion = "100", UserName = "user", RemoteClientAddress = string.Empty, FoundThreats = 1, FoundFiles = 1, ScannedFiles = 10,
                    ScanThreats = new List<ScanThreatEID>
                    {
                        // An unknown threat id is stored as the generic virus.
                        new ScanThreatEID { ThreatID = 987654, ThreatActionID = 1, ScanTraces = new List<ScanTraceEID> { new ScanTraceEID { Data = @"C:\bad.exe", TypeID = 1 } } }
                    }
                });

                var history = new AgentScanHistory();
                // The typed dataset is passed by ref and filled with the scan table plus its
                // threat and trace detail tables, so one call checks the whole parent-child chain.
                db.Dbal.FillAgentScanHistory(db.Agent.AGENTGUID, ref history, "EN");
                Assert.Equal(1, history.Scans.Rows.Count);
                // Assert.Single fails unless exactly one threat row exists and returns it. The
                // value is converted to long so that the comparison does not depend on the
                // column's numeric type; 987654 went in and the generic id is expected back.
                Assert.Equal(GenericVirus, Convert.ToInt64(Assert.Single(history.AgentScanThreats.Rows.Cast<System.Data.DataRow>())["THREATID"]));
                Assert.Equal(@"C:\bad.exe", Assert.Single(history.AgentScanTraces.Rows.Cast<System.Data.DataRow>())["DATA"]);

                var threats = new FoundThreatsMasterDetail();
                db.Dbal.FillScanHistory(GenericVirus, ref threats, "EN");
                // Rows are summed over every table of the master-detail set, so any non-zero count
                // shows the scan is reachable from the threat's side as well.
                Assert.NotEqual(0, threats.Tables.Cast<System.Data.DataTable>().Sum(t => t.Rows.Count));
                // Both times are formatted with the sortable "s" pattern, which drops fractions of
                // a second, so differences in stored precision do not fail the check.
                Assert.Equal(scanAt.ToString("s"), db.Dbal.GetAgentByGuid(db.Agent.AGENTGUID).LASTSCANCOMPLETEAT.ToString("s"));
            }
        }

        [Fact]
        public void AnActiveProtectionEventAnswersItsIdAndShowsInTheHistory()
        {
            using (var db = new DataLayerFixture())
            {
                // The returned id is the key that the event XML lookup below needs.
                long id = db.Dbal.AddAPEvent(new APEventEID
                {
                    AgentGuid = db.Agent.AGENTGUID, AgentVersion = "1.0", ScanAt = DateTime.UtcNow, ThreatDefVersion = "100", UserName = "user",
                    RemoteClientAddress = string.Empty, EventXML = "<event/>", ThreatID = GenericVirus, ThreatActionID = 1, TraceData = @"C:\ap.exe", TraceTypeID = 1
                });

                Assert.NotEqual(0, id);
                // Both sides are lowercased, so only the content of the stored XML is compared,
                // not its casing.
                Assert.Equal("<EVENT/>".ToLower(), db.Dbal.GetApEventXml(id).ToLower());
                var history = new AgentApHistory();
                db.Dbal.FillAgentAPHistory(db.Agent.AGENTGUID, ref history, "EN");
                // The trace data given at insert is expected back under the history's EXECUTABLE
                // column.
                Assert.Equal(@"C:\ap.exe", Assert.Single(history.ApEvents.Rows.Cast<System.Data.DataRow>())["EXECUTABLE"]);
            }
        }

        [Fact]
        public void AScanOfAnUnknownAgentStoresNothing()
        {
            using (var db = new DataLayerFixture())
            {
                // A fresh random GUID matches no registered agent, so the scan must be dropped
                // together with its threat.
                db.Dbal.AddScanEvent(new ScanEventEID { AgentGuid = Guid.NewGuid().ToString(), EventTypeLookupID = (int)AgentEventTypeEnum.QuickScan, ScanAt = DateTime.UtcNow,
                    ScanThreats = new List<ScanThreatEID> { new ScanThreatEID { ThreatID = GenericVirus, ScanTraces = new List<ScanTraceEID>() } } });

                var threats = new FoundThreatsMasterDetail();
                db.Dbal.FillScanHistory(GenericVirus, ref threats, "EN");
                // Zero rows across all tables shows that nothing from the rejected scan was
                // stored. The check holds only if the fixture itself holds no scan of this threat.
                Assert.Equal(0, threats.Tables.Cast<System.Data.DataTable>().Sum(t => t.Rows.Count));
            }
        }

        [Fact]
        public void QuarantinedThreatsAreStoredChangeStatusAndAreDeleted()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.AddQuarantinedThreats(new QuarantinedThreatEventEID
                {
                    AgentGuid = db.Agent.AGENTGUID, AgentVersion = "1.0", EventTypeLookupID = (int)AgentEventTypeEnum.Quarantine, ScanAt = DateTime.UtcNow,
                    ThreatDefVersion = "100", UserName = "user",
                    QuarantinedThreats = new List<QuarantinedThreatEID>
                    {
                        new QuarantinedThreatEID { QuarantineID = "Q1", ThreatID = GenericVirus, ItemStatus = QuarantineStatusEnum.Quarantined,
                            QuarantinedTraces = new List<QuarantinedTraceEID> { new QuarantinedTraceEID { Data = @"C:\q.exe", TypeID = 1 } } }
                    }
                });

                var quarantined = new AgentQuarantinedThreats();
                db.Dbal.FillAgentQuarantineThreats(db.Agent.AGENTGUID, ref quarantined, "EN");
                Assert.Equal("Q1", Assert.Single(quarantined._AgentQuarantinedThreats.Rows.Cast<System.Data.DataRow>())["QUARANTINEID"]);
                Assert.Equal(1, quarantined.AgentQuarantinedTraces.Rows.Count);
                // The policy-level summary counts agents per quarantined threat; the count is 1
                // because the fixture's agent belongs to db.PolicyGuid.
                Assert.Equal(1, Assert.Single(db.Dbal.GetQuarantinedThreats(db.PolicyGuid, "EN")).AgentCount);

                // Status changes and deletion are addressed by the quarantine id string alone, not
                // by agent.
                db.Dbal.UpdateQuarantinedThreatStatus("Q1", QuarantineStatusEnum.DeletePending);
                db.Dbal.FillAgentQuarantineThreats(db.Agent.AGENTGUID, ref quarantined, "EN");
                // The enum is cast to int because the row's boxed column value must equal a boxed
                // Int32 for this comparison to pass.
                Assert.Equal((int)QuarantineStatusEnum.DeletePending, quarantined._AgentQuarantinedThreats.Rows[0]["ItemStatus"]);

                // After deletion the same dataset is refilled, and it is expected to come back
                // with no threat rows.
                db.Dbal.DeleteQuarantinedThreat("Q1");
                db.Dbal.FillAgentQuarantineThreats(db.Agent.AGENTGUID, ref quarantined, "EN");
                Assert.Equal(0, quarantined._AgentQuarantinedThreats.Rows.Count);
            }
        }

        [Fact]
        public void AnEmailAttachmentDetectionShowsInTheEmailHistory()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.AddEmailAVEvent(new EmailAVEventEID { AgentGuid = db.Agent.AGENTGUID, AgentVersion = "1.0", AttachmentName = "invoice.exe",
                    ScanAt = DateTime.UtcNow, ThreatActionLookupID = 1, ThreatDefVersion = "100", ThreatID = GenericVirus, UserName = "user" });

                var history = new AgentEmailAvHistory();
                db.Dbal.FillEmailAVHistory(db.Agent.AGENTGUID, ref history, "EN");
                Assert.Equal("invoice.exe", Assert.Single(history.EmailAvEvents.Rows.Cast<System.Data.DataRow>())["ATTACHMENTNAME"]);
            }
        }

        [Fact]
        public void DeviceControlEventsShowInTheAgentsHistoryAndKeepTheirBlob()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.AddDeviceControlEvents(new List<DeviceControlEventEID>
                {
                    new DeviceControlEventEID { AgentGuid = db.Agent.AGENTGUID, AgentVersion = "1.0", ScanAt = DateTime.UtcNow, ThreatDefVersion = "100",
                        RemoteClientAddress = string.Empty, EventType = 12, UserName = "user", UserSid = "S-1", DeviceName = "USB stick", DeviceType = 1,
                        UniqueID = "U1", ModelID = "M1", Other = "blob", StrongID = "S1" }
                });

                // The device-control history returns DTO-like objects rather than a dataset, and
                // Assert.Single requires exactly one event for the agent.
                var history = Assert.Single(db.Dbal.GetDeviceControlAgentHistory(db.Agent.AGENTGUID));
                Assert.Equal("USB stick", history.DeviceName);
                // "Servers" is expected as the name of the fixture agent's policy, so the history
                // resolves the policy name for each event.
                Assert.Equal("Servers", history.Policy);
                // The free-form Other text is fetched separately by StrongID, not through the
                // history rows.
                Assert.Equal("blob", db.Dbal.GetDeviceControlOtherBlob("S1"));
                // The same single event must also be reachable by policy list and by site, proving
                // the agent's policy and site were recorded with it.
                Assert.Single(db.Dbal.GetDeviceControlPolicyHistory(new List<string> { db.PolicyGuid }));
                Assert.Single(db.Dbal.GetDeviceControlSiteHistory(db.SiteGuid));
            }
        }

        [Fact]
        public void ADeviceControlEventReadBackIsSavedOverItsOwnRow()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.AddDeviceControlEvents(new List<DeviceControlEventEID> { new DeviceControlEventEID { AgentGuid = db.Agent.AGENTGUID, ScanAt = DateTime.UtcNow,
                    EventType = 12, DeviceName = "USB stick" } });

                // The stored row is read back directly as the audit DTO with raw SQL, so the
                // event's AGENTEVENTGUID is present for the key query below.
                var saved = db.Dbal.ConnectionBuilder.GetQuery<DeviceControlEventDTO>("SELECT * FROM ZENVIVIO.DEVICE_CONTROL_AUDIT", new { });
                saved.DEVICENAME = "Card reader";
                // The key query finds the existing row by AGENTEVENTGUID, so the DTO is written as
                // an update; the returned 1 is the affected-row count.
                Assert.Equal(1, db.Dbal.ConnectionBuilder.UpdateOrInsert<DeviceControlEventDTO>("SELECT AUDITID FROM ZENVIVIO.DEVICE_CONTROL_AUDIT WHERE AGENTEVENTGUID = @AGENTEVENTGUID",
                    e => new { e.AGENTEVENTGUID }, saved));
                // Assert.Single shows no second row was inserted and the renamed device replaced
                // the original.
                Assert.Equal("Card reader", Assert.Single(db.Dbal.GetDeviceControlAgentHistory(db.Agent.AGENTGUID)).DeviceName);
            }
        }

        [Fact]
        public void ABlockedWebPageShowsInTheAgentsWebFilterHistory()
        {
            using (var db = new DataLayerFixture())
            {
                db.Dbal.AddURLContentFilteringEvent(new URLContentFilteringEventEID { AgentGUID = db.Agent.AGENTGUID, AgentVersion = "1.0", URL = "http://localhost/bad",
                    Categories = "Gambling", BlockedByCategory = "Gambling", BlockedAt = DateTime.UtcNow, ThreatDefVersion = "100", UserName = "user", RemoteClientAddress = string.Empty });

                var blocked = Assert.Single(db.Dbal.GetURLContentFilteringAgentHistory(db.Agent.AGENTGUID));
                Assert.Equal("http://localhost/bad", blocked.URL);
                Assert.Equal("Servers", blocked.PolicyName);
            }
        }
            [Fact]
        public void APatchScanRecordsMissingPatchesAndStatusReportsMoveThemAndTheirAlerts()
        {
            using (var db = new DataLayerFixture())
            {
                // Manufacturer 1 and product 2 are seeded first because the patch saved next
                // refers to both ids.
                Assert.True(db.Dbal.UpdatePatchManufacturersAndProducts(new List<PatchManufacturerDAO> { new PatchManufacturerDAO { MANUFACTURERID = 1, ManufacturerName = "Maker" } },
                    new List<PatchProductDAO> { new PatchProductDAO { PRODUCTID = 2, ManufacturerID = 1, ProductName = "Product" } }));
                Assert.Single(db.Dbal.GetAllPatchProducts(false));

                db.Dbal.SavePatch(new PatchDAO { ProductID = 2, ManufacturerID = 1, PatchFileDigest = "D1", PatchTitle_EN = "Fix", PatchTitle_DE = "Fix", PatchTitle_IT = "Fix",
                    PatchSeverity = 20, ReleasedAt = DateTime.UtcNow });
                // Patches are looked up by file digest; an unknown digest answers -1 rather than
                // throwing.
                long patchId = db.Dbal.GetPatchIdFromFileDigest("D1");
                Assert.True(patchId > 0);
                Assert.Equal(-1, db.Dbal.GetPatchIdFromFileDigest("unknown"));

                // An agent-patch row with Missing status puts the digest in the agent's missing
                // list.
                db.Dbal.SaveAgent_Patch(new Agent_PatchDAO { PatchID = patchId, AgentGuid = db.Agent.AGENTGUID, PolicyGuid = db.PolicyGuid,
                    PatchStatus = (int)PatchStatusEnum.Missing, ScannedAt = DateTime.UtcNow });
                Assert.Equal(new[] { "D1" }, db.Dbal.GetMissingPatchesForAgent(db.Agent.AGENTGUID));
                Assert.Equal("Fix", Assert.Single(db.Dbal.GetPatchesForAgent(db.Agent.AGENTGUID, "en")).PatchName);

                db.Dbal.UpdateAgentPatchStatus(db.Agent.AGENTGUID, patchId, (int)PatchStatusEnum.Failed, DateTime.UtcNow);
                // A FailedPatch alert is raised only after the status moves to Failed, mirroring
                // how a status report is handled.
                db.Dbal.SaveNeedsRebootOrFailedPatchAlert(AlertTypeEnum.FailedPatch, db.PolicyGuid, db.Agent.AGENTGUID, db.Agent.AGENTNAME, patchId);
                Assert.Single(db.Dbal.GetAlertDAOs(ScopeEnum.Agent, db.Agent.AGENTGUID, new[] { AlertTypeEnum.FailedPatch }, "EN"));

                db.Dbal.UpdateAgentPatchStatus(db.Agent.AGENTGUID, patchId, (int)PatchStatusEnum.Installed, DateTime.UtcNow);
                // Once the patch is Installed, its alerts are cleared separately; the status
                // update alone is not relied on to remove them.
                db.Dbal.DeleteAgentPatchAlerts(db.Agent.AGENTGUID, patchId);
                Assert.Equal(new[] { "D1" }, db.Dbal.GetInstalledPatchesForAgent(db.Agent.AGENTGUID));
                Assert.Empty(db.Dbal.GetMissingPatchesForAgent(db.Agent.AGENTGUID));
                Assert.Empty(db.Dbal.GetAlertDAOs(ScopeEnum.Agent, db.Agent.AGENTGUID, new[] { AlertTypeEnum.FailedPatch }, "EN"));

                // Deletion takes the digest, not the patch id, and removes the agent's installed
                // entry.
                db.Dbal.DeleteAgentPatch(db.Agent.AGENTGUID, "D1");
                Assert.Empty(db.Dbal.GetInstalledPatchesForAgent(db.Agent.AGENTGUID));
            }
        }

        [Fact]
        public void ABeetleThreatIsSavedOnceAndFoundByName()
        {
            using (var db = new DataLayerFixture())
            {
                // The lookup must be empty before the save, so a later hit proves the save created
                // the entry.
                Assert.Null(db.Dbal.GetBeetleThreatByName("Trojan.X"));
                long id = db.Dbal.SaveThreatDetail(new ThreatDetailDAO { Name = "Trojan.X", CategoryID = 0, ThreatLevel = 1 });

                // Only a lower bound on the returned id is checked, not a particular value.
                Assert.True(id > 20000000);
                Assert.Equal(id, db.Dbal.GetBeetleThreatByName("Trojan.X").ID);
            }
        }
            [Fact]
        public void ThreatDefinitionUpdatesAddCategoriesAndThreatsAndChangeThemLater()
        {
            using (var db = new DataLayerFixture())
            {
                var category = System.Xml.Linq.XElement.Parse("<Glossary><ThreatCategoryGlossary><CategoryID>5</CategoryID><CategoryName>Adware</CategoryName>"
                    + "<CategoryDescription>Shows ads</CategoryDescription><IsVirus>false</IsVirus><ThreatType>Spyware</ThreatType><ThreatTypeID>2</ThreatTypeID></ThreatCategoryGlossary></Glossary>");
                // The same category element is applied once per language; only the name changes,
                // so one category id ends up with an English and a German name.
                db.Dbal.UpdateThreatCategories(category, "EN");
                category.Element("ThreatCategoryGlossary").Element("CategoryName").Value = "Werbung";
                db.Dbal.UpdateThreatCategories(category, "DE");
                // The 2 passed here matches the ThreatTypeID in the glossary XML, and each
                // language returns its own name.
                Assert.Equal("Adware", Assert.Single(db.Dbal.GetThreatCategories(2, "EN")).CategoryName);
                Assert.Equal("Werbung", Assert.Single(db.Dbal.GetThreatCategories(2, "DE")).CategoryName);

                var threats = System.Xml.Linq.XElement.Parse("<Defs><ThreatDefinitions><ThreatID>100</ThreatID><Name>Adware.X</Name><Category>Adware</Category><ThreatLevel>3</ThreatLevel></ThreatDefinitions></Defs>");
                // The threat links to its category by the name "Adware", not by id.
                db.Dbal.UpdateThreatDetails(threats);
                Assert.Equal("Adware.X", db.Dbal.GetThreatInfomationWithThreatID(100, "EN").ThreatName);

                threats.Element("ThreatDefinitions").Element("Name").Value = "Adware.Y";
                // Applying the same ThreatID again renames the threat instead of adding a second
                // one, and the category link survives the update.
                db.Dbal.UpdateThreatDetails(threats);
                var threat = db.Dbal.GetThreatInfomationWithThreatID(100, "EN");
                Assert.Equal("Adware.Y", threat.ThreatName);
                Assert.Equal("Adware", threat.ThreatCategoryName);
            }
        }
    }
}
