using System.Resources;
using Enterprise;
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
        }

        [Fact]
        public void CommonSdkEnumsAreDescribedFromItsStrings()
        {
            Assert.Equal(CommonSdk.GetString("AgentStatusEnum_Inactive"), AgentStatusEnum.Inactive.Description());
        }

        [Fact]
        public void TheEditionFollowsTheBrandsProductCode()
        {
            Assert.Equal(Brand.ProductCode, SKU.CodeAsIntToString);
            Assert.Equal(CommonSdk.GetString("ProductCodeEnum_VPE"), SKU.Description);
            Assert.Equal(SKU.Code == ProductCodeEnum.Premium || SKU.Code == ProductCodeEnum.EndpointSecurity, SKU.IsPremiumOrBetter);
        }
    }
}
