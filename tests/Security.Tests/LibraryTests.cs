using Enterprise.Arsenal;
using Microsoft.Win32;
using Xunit;

namespace Security.Tests
{
    [Collection("ServiceSite")]
    public class LibraryTests
    {
        [Fact]
        public void SecureRegistryKeepsItsValueEncryptedAndReadsItBack()
        {
            const string name = "SecurityTestsSecret";
            try
            {
                Assert.Equal("s3cret", new SecureRegistry(Registry.LocalMachine, Utility.BaseRegistryKey, name, "s3cret").Value);
                Assert.Equal("s3cret", new SecureRegistry(Registry.LocalMachine, Utility.BaseRegistryKey, name, "other").Value);

                string stored;
                using (var key = Registry.LocalMachine.OpenSubKey(Utility.BaseRegistryKey))
                    stored = (string)key.GetValue(name);
                Assert.True(SecureRegistry.IsEncrypted(stored));
                Assert.DoesNotContain("s3cret", stored);
                Assert.Equal("user;s3cret", SecureRegistry.DecryptStringSections("user;" + stored));
            }
            finally
            {
                using (var key = Registry.LocalMachine.CreateSubKey(Utility.BaseRegistryKey))
                    key.DeleteValue(name, false);
            }
        }
    }
}
