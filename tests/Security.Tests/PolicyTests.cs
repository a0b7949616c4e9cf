/*
 * Checks that a default policy built over a fresh database round-trips unchanged through its XML
 * string and through an exported file. It also checks that `Update` on the whole policy and on its
 * allowed injectors, deployment settings and scan schedule returns a non-empty result and copies
 * the value when the source differs in just one field. Finally it checks how Wi-Fi entries are
 * merged by their identifier. The tests share no state; each one builds its own objects.
 */
using System;
using System.IO;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.DatabaseAccessLayer;
using Xunit;
using System.Linq;
using Enterprise.Arsenal.Policy.MobilePolicy;
using Enterprise.Arsenal.Policy.MobilePolicy.Enums;

namespace Security.Tests
{
    public class PolicyTests
    {
        /// <summary>
        /// Each call makes a new database and a new random GUID, so the policies built here never
        /// share storage or identity.
        /// </summary>
        private static PolicyXmlData NewDefaultPolicy()
        {
            var dbal = new DatabaseAccessLayer(SQLiteDataTests.NewDatabase());
            return PolicyXmlData.CreateDefaultPolicyXml(new VssConfig(), "Servers", Guid.NewGuid().ToString(), dbal);
        }

        [Fact]
        public void TheServicesDefaultPolicyRoundTripsThroughItsXml()
        {
            var policy = NewDefaultPolicy();

            string xml = policy.ToXmlString();
            var back = PolicyXmlData.FromXmlString(xml);

            // Comparing whole serialized strings catches any field lost in the round trip, not
            // only the ones asserted below.
            Assert.Equal(xml, back.ToXmlString());
            Assert.Equal(policy.GUID, back.GUID);
            Assert.Equal(2, back.ScanSchedules.List.Count);
            Assert.Equal(3, back.Servers.Servers.Count);
            Assert.NotEmpty(back.ActiveProtectionSettings.Monitors.List);
            // An empty result here means `Update` finds no difference between the original and its
            // round-tripped copy; the edit below is expected to give the opposite.
            Assert.Empty(back.Update(policy, "admin"));

            // Only the clone is edited, so `policy` keeps its old reboot message until `Update`
            // copies the new one across.
            var edited = back.Clone(false);
            edited.AgentSettings.RebootMessage = "Reboot now";
            Assert.NotEmpty(policy.Update(edited, "admin"));
            Assert.Equal("Reboot now", policy.AgentSettings.RebootMessage);
        }

        [Fact]
        public void AnExportedPolicyFileImportsBackWithItsSettings()
        {
            var exported = new ExportedPolicyXmlData { Policy = NewDefaultPolicy() };
            exported.Policy.AgentSettings.RebootMessage = "Reboot now";
            // A random name keeps concurrent runs from sharing the file, and `finally` deletes it
            // even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "SecurityTests-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                exported.Save(file);
                var imported = ExportedPolicyXmlData.Load(file);

                Assert.Equal(exported.Policy.ToXmlString(), imported.Policy.ToXmlString());
                Assert.Equal("Reboot now", imported.Policy.AgentSettings.RebootMessage);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AnAllowedInjectorsNewMD5AloneIsLoggedAndKept()
        {
            var current = new AllowedInjectorsXmlData();
            current.List.Add(new AllowedInjectorXmlData { InjectorFilePath = @"C:\Tools\inject.exe", InjectorName = "Injector", InjectorMD5 = "11" });
            // The clone differs only in the MD5, "11" against "22", so the result depends on that
            // one field alone.
            var source = current.Clone();
            source.List[0].InjectorMD5 = "22";

            Assert.NotEmpty(current.Update("policy", DateTime.UtcNow, "admin", source, ObjectTypeEnum.Policy));
            Assert.Equal("22", current.List[0].InjectorMD5);
        }

        [Fact]
        public void ADeploymentsNewCARTRebootMessageAloneIsLoggedAndKept()
        {
            var current = new PolicyDeploymentSettingsXmlData();
            var source = current.Clone();
            source.CARTRebootMessage = "Rebooting in ten minutes";

            Assert.NotEmpty(current.Update("policy", DateTime.UtcNow, "admin", source));
            Assert.Equal("Rebooting in ten minutes", current.CARTRebootMessage);
        }

        [Fact]
        public void AScansNewRandomizeWindowAloneIsLoggedAndKept()
        {
            var current = new ScheduleXmlData();
            current.List.Add(new ScanXmlData());
            var source = current.Clone();
            // RandomizeWindow, set to 30, is the only difference, so this shows that field alone
            // counts as a change.
            source.QuickScan.RandomizeWindow = 30;

            Assert.NotEmpty(current.Update("policy", DateTime.UtcNow, "admin", source));
            Assert.Equal(30, current.QuickScan.RandomizeWindow);
        }

        [Fact]
        public void WiFiNetworksAddedByIdentifierOrAsNewAreEachKeptOnce()
        {
            var wifi = new WiFiPoliciesXmlData();
            // Both calls use identifier "net-1": the second updates the existing entry, whose
            // password becomes "secret2", rather than adding one. The two calls with an empty
            // identifier each add an entry, for three in all, each with its own PayloadIdentifier.
            wifi.Add("net-1", "Office", true, false, WiFiEncryptionType.WPA, "secret", WiFiProxyType.None, "", "", 0, "", "");
            wifi.Add("net-1", "Office", true, false, WiFiEncryptionType.WPA, "secret2", WiFiProxyType.None, "", "", 0, "", "");
            wifi.Add(string.Empty, "Guest", true, false, WiFiEncryptionType.None, "", WiFiProxyType.None, "", "", 0, "", "");
            wifi.Add(string.Empty, "Lab", true, false, WiFiEncryptionType.None, "", WiFiProxyType.None, "", "", 0, "", "");

            Assert.Equal(new[] { "Office", "Guest", "Lab" }, wifi.List.Select(w => w.ServiceSetIdentifier));
            Assert.Equal("secret2", wifi.List[0].Password);
            Assert.Equal(3, wifi.List.Select(w => w.PayloadIdentifier).Distinct().Count());
        }
    }
}
