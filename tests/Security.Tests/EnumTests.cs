using System.Resources;
using Enterprise.Arsenal;
using Enterprise.Arsenal.Licensing;
using ZENVIVIO.Business.Common.Enums;
using ZENVIVIO.Business.CommonSDK;
using ZENVIVIO.Business.CommonSDK.Enums;
using Xunit;

namespace Security.Tests
{
    public class EnumTests
    {
        private static readonly ResourceManager Library = new ResourceManager("Enterprise.Arsenal.StringResources", typeof(Utility).Assembly);
        private static readonly ResourceManager CommonSdk = new ResourceManager("ZENVIVIO.Business.CommonSDK.StringResources", typeof(EnumExtensions).Assembly);

        [Fact]
        public void LibraryEnumsAreDescribedFromTheLibrarysOwnStrings()
        {
            Assert.Equal(Library.GetString("Enum_LicenseStatusEnum_KeyedEvaluation"), LicenseStatusEnum.KeyedEvaluation.Description());
            Assert.Equal(Library.GetString("Enum_LicenseStatusEnum_KeyedEvaluation"), Utility.GetEnumDescription(LicenseStatusEnum.KeyedEvaluation));
            Assert.Equal(Library.GetString("ComputerTypeEnum_WORKSTATION"), ComputerTypeEnum.WORKSTATION.Description());
            Assert.Equal(Library.GetString("ComputerTypeEnum_LAPTOP"), ZENVIVIO.Foundation.EnumExtensions.Description(ComputerTypeEnum.LAPTOP));
            Assert.Equal("LAPTOP", Utility.GetEnumDescription(ComputerTypeEnum.LAPTOP));
        }

        [Fact]
        public void CommonSdkEnumsAreDescribedFromItsStrings()
        {
            Assert.Equal(CommonSdk.GetString("AgentStatusEnum_Inactive"), AgentStatusEnum.Inactive.Description());
        }
    }
}
