using System;
using System.IO;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Enterprise.Arsenal.Data;
using ZENVIVIO.Business.DatabaseAccessLayer;
using Xunit;

namespace Security.Tests
{
    public class PolicyTests
    {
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

            Assert.Equal(xml, back.ToXmlString());
            Assert.Equal(policy.GUID, back.GUID);
            Assert.Equal(2, back.ScanSchedules.List.Count);
            Assert.Equal(3, back.Servers.Servers.Count);
            Assert.NotEmpty(back.ActiveProtectionSettings.Monitors.List);
            Assert.Empty(back.Update(policy, "admin"));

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
    }
}
