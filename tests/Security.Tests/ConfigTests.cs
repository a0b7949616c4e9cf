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

        public ProductRegistryValue(string name, object value)
        {
            _name = name;
            using (var key = Registry.LocalMachine.CreateSubKey(Utility.BaseRegistryKey))
            {
                _old = key.GetValue(name);
                key.SetValue(name, value);
            }
        }

        public void Dispose()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(Utility.BaseRegistryKey))
            {
                if (_old == null)
                    key.DeleteValue(_name, false);
                else
                    key.SetValue(_name, _old);
            }
        }

        public static string NewTempFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "SecurityTests-" + Guid.NewGuid().ToString("N"));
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
            using (new ProductRegistryValue("VolatileDataRepository", ProductRegistryValue.NewTempFolder()))
            {
                VssConfigCache.SaveConfig(new VssConfig { DalTcpPort = 18101, SiteName = "First" });
                VssConfigCache.SaveConfig(new VssConfig { DalTcpPort = 18102, SiteName = "Second" });

                string path = Utility.GetVssConfigFilePath();
                Assert.Equal(18102, Utility.GetDALPort());
                Assert.Equal("Second", VssConfig.FromXmlString(File.ReadAllText(path)).SiteName);
                Assert.Equal("First", VssConfig.FromXmlString(File.ReadAllText(path + ".old.xml")).SiteName);
            }
        }

        [Fact]
        public void TheConsoleConfigIsWrittenToTheUsersConfigFolderAndReadBack()
        {
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string folder = ProductRegistryValue.NewTempFolder();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            try
            {
                string path = Path.Combine(Utility.GetConfigFilesPath(), "ConsoleConfig.xml");
                Assert.StartsWith(folder, path);

                ConsoleConfigCache.Instance.Config.PolicyExportPath = "/exports";
                ConsoleConfigCache.Save();

                Assert.Equal("/exports", ConsoleConfig.FromXmlString(File.ReadAllText(path)).PolicyExportPath);
                Assert.True(File.Exists(path + ".old.xml"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
            }
        }
    }
}
