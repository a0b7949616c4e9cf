using ZENVIVIO.Business.Common.Entities;
using Xunit;

namespace Security.Tests
{
    public class Setting : SerializableBase<Setting>
    {
        public string Name { get; set; }
        public int Port { get; set; }
    }

    public class CommonEntitiesTests
    {
        [Fact]
        public void XmlStringRoundTripsWithoutNamespaceDeclarations()
        {
            var xml = new Setting { Name = "site", Port = 18088 }.ToXmlString();

            // ToXmlString must write no namespace declarations, and FromXmlString must still read
            // that text back.
            Assert.DoesNotContain("xmlns", xml);
            var back = Setting.FromXmlString(xml);
            Assert.Equal("site", back.Name);
            Assert.Equal(18088, back.Port);
        }
    }
}
