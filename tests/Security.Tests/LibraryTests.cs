using System;
using System.Resources;
using Enterprise;
using Enterprise.Arsenal;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Business.EventTypes;
using Microsoft.Win32;
using Xunit;
using System.IO;
using Enterprise.Arsenal.Packaging;

namespace Security.Tests
{
    [Collection("ServiceSite")]
    public class LibraryTests
    {
        [Fact]
        public void SecureRegistryKeepsItsValueEncryptedAndReadsItBack()
        {
            const string name = "SecurityTestsSecret";
            bool keyExisted;
            // Whether the base key existed beforehand is handed, with the value name, to the
            // restore in finally.
            using (var existing = Registry.LocalMachine.OpenSubKey(Utility.BaseRegistryKey))
                keyExisted = existing != null;
            try
            {
                // The first construction stores "s3cret". The second, given "other", still reads
                // "s3cret", so an existing value is kept rather than replaced.
                Assert.Equal("s3cret", new SecureRegistry(Registry.LocalMachine, Utility.BaseRegistryKey, name, "s3cret").Value);
                Assert.Equal("s3cret", new SecureRegistry(Registry.LocalMachine, Utility.BaseRegistryKey, name, "other").Value);

                string stored;
                // The raw registry value is read past SecureRegistry to check what is actually
                // stored.
                using (var key = Registry.LocalMachine.OpenSubKey(Utility.BaseRegistryKey))
                    stored = (string)key.GetValue(name);
                Assert.True(SecureRegistry.IsEncrypted(stored));
                Assert.DoesNotContain("s3cret", stored);
                // Only the encrypted section is decrypted. The plain "user;" prefix passes through
                // unchanged.
                Assert.Equal("user;s3cret", SecureRegistry.DecryptStringSections("user;" + stored));
            }
            finally
            {
                // Runs even after a failed assertion, so the test value does not stay in HKLM.
                ProductRegistryValue.Restore(name, null, keyExisted);
            }
        }

        [Fact]
        public void TheEditionFollowsTheBrandsProductCode()
        {
            var commonSdk = new ResourceManager("ZENVIVIO.Business.CommonSDK.StringResources", typeof(EnumExtensions).Assembly);

            // The edition comes from the brand's product code. With VPE, IsPremiumOrBetter must
            // hold only for VEP or VES.
            Assert.Equal(Brand.ProductCode, SKU.CodeAsIntToString);
            Assert.Equal(commonSdk.GetString("ProductCodeEnum_VPE"), SKU.Description);
            Assert.Equal(SKU.Code == ProductCodeEnum.VEP || SKU.Code == ProductCodeEnum.VES, SKU.IsPremiumOrBetter);
        }

        [Fact]
        public void AnAgentsScanEventIsReadWithItsThreatsAndABrokenOneIsRefused()
        {
            const string xml = "<AgentEvent DateTime=\"2026-12-01T10:00:00\" EventType=\"3\" Desc=\"Scan\"><GARDAZOThreatEngineResults><threats>"
                + "<threat id=\"7\" name=\"Trojan.Test\" level=\"2\" cleanerResult=\"1\"><traces><trace type=\"1\" dispValue=\"C:\\x.exe\" /></traces></threat>"
                + "</threats></GARDAZOThreatEngineResults></AgentEvent>";

            // Parsed, written and parsed again, so the asserts check what survives a round trip
            // through ToXmlString.
            var agentEvent = AgentEventXmlData.FromXmlString(AgentEventXmlData.FromXmlString(xml).ToXmlString());

            Assert.Equal(3, agentEvent.EventType);
            var threat = Assert.Single(agentEvent.GARDAZOThreatEngineResults.Threats.List);
            Assert.Equal("Trojan.Test", threat.Name);
            Assert.Equal(1, threat.CleanerResult);
            Assert.Equal("C:\\x.exe", Assert.Single(threat.Traces.List).DispValue);
            // Any exception type is accepted, but its message must name the failed conversion.
            Assert.Contains("Unable to convert Agent Event XML", Assert.ThrowsAny<Exception>(() => AgentEventXmlData.FromXmlString("<AgentEvent><broken")).Message);
        }

        [Fact]
        public void ASavedPackageInfoLoadsBackAndSavesAgainInPlace()
        {
            string folder = Path.Combine(Path.GetTempPath(), "SecurityTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string package = Path.Combine(folder, "Agent.zip");
                File.WriteAllText(package, "package");
                var info = new PackageInfo { PackageName = "Agent.zip", PackageVersion = new Version(1, 2, 3, 4) };
                // The hash is taken from the package file before Save writes the manifest beside
                // it.
                info.PackageHash = info.ComputeHash(package);
                info.Save(folder);

                // The saved manifest is loaded from the package path plus ".manifest.xml".
                var loaded = new PackageInfo(package + ".manifest.xml");
                Assert.Equal("Agent.zip", loaded.PackageName);
                // The parameterless hash of the loaded manifest must equal the hash computed from
                // the file earlier.
                Assert.Equal(info.PackageHash, loaded.ComputeHash());
                // Saving again into the same folder must leave a manifest that still reads back
                // version 1.2.3.4.
                loaded.Save(folder);
                Assert.Equal(new Version(1, 2, 3, 4), new PackageInfo(package + ".manifest.xml").PackageVersion);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
