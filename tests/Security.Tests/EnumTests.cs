using System;
using System.Linq;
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
        /// <summary>
        /// Each resource manager reads the string table of the assembly that declares the enums
        /// under test, so the expected texts are the ones that assembly ships.
        /// </summary>
        private static readonly ResourceManager Library = new ResourceManager("Enterprise.Arsenal.StringResources", typeof(Utility).Assembly);
        private static readonly ResourceManager CommonSdk = new ResourceManager("ZENVIVIO.Business.CommonSDK.StringResources", typeof(EnumExtensions).Assembly);

        [Fact]
        public void LibraryEnumsAreDescribedFromTheLibrarysOwnStrings()
        {
            // The Description() extension and Utility.GetEnumDescription must give the same
            // resource text for a LicenseStatusEnum value.
            Assert.Equal(Library.GetString("Enum_LicenseStatusEnum_KeyedEvaluation"), LicenseStatusEnum.KeyedEvaluation.Description());
            Assert.Equal(Library.GetString("Enum_LicenseStatusEnum_KeyedEvaluation"), Utility.GetEnumDescription(LicenseStatusEnum.KeyedEvaluation));
            Assert.Equal(Library.GetString("ComputerTypeEnum_WORKSTATION"), ComputerTypeEnum.WORKSTATION.Description());
            Assert.Equal(Library.GetString("ComputerTypeEnum_LAPTOP"), ZENVIVIO.Foundation.EnumExtensions.Description(ComputerTypeEnum.LAPTOP));
            // For ComputerTypeEnum, Utility.GetEnumDescription answers the bare member name, while
            // both Description() paths above read the resource string.
            Assert.Equal("LAPTOP", Utility.GetEnumDescription(ComputerTypeEnum.LAPTOP));
        }

        [Fact]
        public void CommonSdkEnumsAreDescribedFromItsStrings()
        {
            Assert.Equal(CommonSdk.GetString("AgentStatusEnum_Inactive"), AgentStatusEnum.Inactive.Description());
        }

        /// <summary>
        /// The licence usage count (one entry per policy type), the policy trees and the choice
        /// lists walk Enum.GetValues: a value under a second name is walked, counted and listed
        /// twice. The policy type walks end at HyperV, the last type the console and reports show.
        /// </summary>
        [Fact]
        public void EachValueIsWalkedOnce()
        {
            foreach (Type type in new[] { typeof(Enterprise.Arsenal.Data.PolicyTypeEnum), typeof(Enterprise.Arsenal.Data.ScanThreadPriorityTypesEnum),
                typeof(Enterprise.Arsenal.Data.ScanTypesEnum), typeof(Enterprise.Arsenal.Data.ReportExportFormatEnum), typeof(ThreatSeverityEnum),
                typeof(ActiveProtectionResponseTypesEnum), typeof(LicenseStatusEnum), typeof(LicenseBrandEnum), typeof(Enterprise.Arsenal.Data.AgentDeviceTypeEnum) })
            {
                // GetValues yields one entry per name, so two names sharing a value leave Distinct
                // with fewer values than there are names.
                Assert.Equal(Enum.GetNames(type).Length, Enum.GetValues(type).Cast<object>().Distinct().Count());
            }
            // A policy type added with a value above HyperV fails here.
            Assert.Equal(Enterprise.Arsenal.Data.PolicyTypeEnum.HyperV, Enum.GetValues(typeof(Enterprise.Arsenal.Data.PolicyTypeEnum)).Cast<Enterprise.Arsenal.Data.PolicyTypeEnum>().Max());
        }
    }
}
