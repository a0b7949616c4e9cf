using System;
using System.IO;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Configuration;
using Microsoft.Win32;
using ZENVIVIO.Business.ServiceLibrary.Configuration;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// Points a value of the product's registry key at a test value and puts the old value back.
    /// </summary>
    public sealed class ProductRegistryValue : IDisposable
    {
        private readonly string _name;
        private readonly object _old;
        private readonly bool _keyExisted;

        public ProductRegistryValue(string name, object value)
        {
            _name = name;
            using (var existing = Registry.LocalMachine.OpenSubKey(Utility.BaseRegistryKey))
                _keyExisted = existing != null;
            using (var key = Registry.LocalMachine.CreateSubKey(Utility.BaseRegistryKey))
            {
                _old = key.GetValue(name);
                key.SetValue(name, value);
            }
        }

        public void Dispose()
        {
            Restore(_name, _old, _keyExisted);
        }

        /// <summary>
        /// Puts a value of the product's key back; a key the test created goes again once empty.
        /// </summary>
        public static void Restore(string name, object old, bool keyExisted)
        {
            bool empty;
            using (var key = Registry.LocalMachine.CreateSubKey(Utility.BaseRegistryKey))
            {
                if (old == null)
                    key.DeleteValue(name, false);
                else
                    key.SetValue(name, old);
                empty = key.ValueCount == 0 && key.SubKeyCount == 0;
            }
            if (!keyExisted && empty)
                Registry.LocalMachine.DeleteSubKey(Utility.BaseRegistryKey, false);
        }

        public static string NewTempFolder()
        {
            var folder = TestMachine.FromCommonApplicationData(Path.Combine(Path.GetTempPath(), "SecurityTests-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    [Collection("ServiceSite")]
    public class ConfigTests
    {
        [Fact]
        public void TheServiceSavesVssConfigUnderItsDataFolderKeepingTheLastOneAsBackup()
        {
            string folder = ProductRegistryValue.NewTempFolder();
            // A domain of its own, so no service thread of another test saves its config here.
            AppDomain domain = AppDomain.CreateDomain("Service", null, AppDomain.CurrentDomain.SetupInformation);
            var service = (ServiceSide)domain.CreateInstanceAndUnwrap(typeof(ServiceSide).Assembly.FullName, typeof(ServiceSide).FullName);
            string[] pathAndPort = service.SaveTwiceThenReadDalPort(folder);

            string path = pathAndPort[0];
            Assert.StartsWith(folder, path);
            Assert.Equal("First", VssConfig.FromXmlString(File.ReadAllText(path + ".old.xml")).SiteName);
            string xml = File.ReadAllText(path);
            Assert.Equal("Second", VssConfig.FromXmlString(xml).SiteName);
            Assert.DoesNotContain("db-s3cret", xml);
            Assert.Equal("db-s3cret", SecureRegistry.DecryptString(VssConfig.FromXmlString(xml).DBConnectionData.Password));
            Assert.Equal("18102", pathAndPort[1]);
        }

        [Fact]
        public void TheConsoleConfigIsWrittenToTheUsersConfigFolderAndReadBack()
        {
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string folder = ProductRegistryValue.NewTempFolder();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            // The console's config cache is one per domain: a domain of its own starts it afresh.
            AppDomain domain = AppDomain.CreateDomain("Console", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var console = (ConsoleSide)domain.CreateInstanceAndUnwrap(typeof(ConsoleSide).Assembly.FullName, typeof(ConsoleSide).FullName);
                string path = console.SavePolicyExportPath("/exports");

                Assert.StartsWith(folder, path);
                Assert.Equal("/exports", ConsoleConfig.FromXmlString(File.ReadAllText(path)).PolicyExportPath);
                Assert.True(File.Exists(path + ".old.xml"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
            }
        }
    }

    /// <summary>
    /// The service's side: its config saved twice under the data folder, then the DAL port read
    /// back from the saved file.
    /// </summary>
    public class ServiceSide : MarshalByRefObject
    {
        public string[] SaveTwiceThenReadDalPort(string dataFolder)
        {
            using (new ProductRegistryValue("VolatileDataRepository", dataFolder))
            {
                VssConfigCache.SaveConfig(new VssConfig { DalTcpPort = 18101, SiteName = "First" });
                var second = new VssConfig { DalTcpPort = 18102, SiteName = "Second" };
                second.DBConnectionData.Password = "db-s3cret";
                VssConfigCache.SaveConfig(second);
                return new[] { Utility.GetVssConfigFilePath(), Utility.GetDALPort().ToString() };
            }
        }
    }

    /// <summary>
    /// The console's side of the config: the cache loads (or first writes) the user's file, and a
    /// changed setting is saved the way the console saves it.
    /// </summary>
    public class ConsoleSide : MarshalByRefObject
    {
        public string SavePolicyExportPath(string exportPath)
        {
            ConsoleConfigCache.Instance.Config.PolicyExportPath = exportPath;
            ConsoleConfigCache.Save();
            return Path.Combine(Utility.GetConfigFilesPath(), "ConsoleConfig.xml");
        }
    }
}
