using System;
using Enterprise.Arsenal.Licensing;
using ZENVIVIO.Business.CommonSDK.Enums;
using Xunit;

namespace Security.Tests
{
    public class LicensingTests
    {
        /// <summary>
        /// An unkeyed SVE evaluation on a VPE site, installed the given number of days ago. A
        /// negative count puts the install date in the future.
        /// </summary>
        private static CseLicense Evaluation(int daysSinceInstall)
        {
            return new CseLicense
            {
                LicenseStatus = LicenseStatusEnum.NoKeyEvaluation,
                LicenseBrand = LicenseBrandEnum.SVE,
                SiteProductCode = ProductCodeEnum.VPE,
                InstallDate = DateTime.Now.AddDays(-daysSinceInstall),
            };
        }

        [Fact]
        public void ALicenseNeverSetUpIsExpiredAndLockedDown()
        {
            var license = new CseLicense();

            // A license built with no settings reads as an expired evaluation: locked down and
            // without updates.
            Assert.Equal(LicenseStatusEnum.NoKeyEvaluationExpired, license.LicenseStatus);
            Assert.False(license.NotLockedDown);
            Assert.False(license.LicenseAllowsUpdates);
        }

        [Fact]
        public void TheEvaluationRunsThirtyDaysAndAClockSetBackDisablesIt()
        {
            // 29 days lies inside the thirty-day evaluation and 31 past it. Day 30 itself is not
            // pinned.
            Assert.Equal(LicenseStatusEnum.NoKeyEvaluation, Evaluation(29).LicenseStatus);
            Assert.True(Evaluation(29).LicenseAllowsUpdates);
            Assert.Equal(LicenseStatusEnum.NoKeyEvaluationExpired, Evaluation(31).LicenseStatus);
            Assert.False(Evaluation(31).NotLockedDown);

            // An install date two days ahead, as after the clock is set back, reads as Disabled
            // and counts as a junk license.
            var future = Evaluation(-2);
            Assert.Equal(LicenseStatusEnum.Disabled, future.LicenseStatus);
            Assert.False(future.NotJunkLicense);
        }

        [Fact]
        public void AKeyOfAnotherBrandThanTheSiteIsInvalidExceptASveEvaluationOnAPremiumSite()
        {
            var license = Evaluation(1);
            license.LicenseStatus = LicenseStatusEnum.Valid;
            // The status read back depends on the site's product code: a Valid key becomes Invalid
            // once the site is VEP.
            license.SiteProductCode = ProductCodeEnum.VEP;
            Assert.Equal(LicenseStatusEnum.Invalid, license.LicenseStatus);
            Assert.False(license.LicenseAllowsUpdates);

            license.LicenseStatus = LicenseStatusEnum.KeyedEvaluation;
            Assert.Equal(LicenseStatusEnum.KeyedEvaluation, license.LicenseStatus);
        }

        [Fact]
        public void MoreSeatsInUseThanLicensedAreReported()
        {
            var license = Evaluation(1);
            license.LicenseStatus = LicenseStatusEnum.KeyedEvaluation;
            license.NumberOfLicensedSeats = 5;
            license.NumberOfSeatsInUse = 5;
            // Five of five seats, then six of five. The second text must be the first plus a blank
            // line and the overage report.
            string withinCap = license.ToString();
            license.NumberOfSeatsInUse = 6;

            Assert.StartsWith(withinCap + Environment.NewLine + Environment.NewLine, license.ToString());
        }

        [Fact]
        public void MalformedKeysAndLicenceXmlAreRefusedAndAnExpiredLicenceStaysExpired()
        {
            var license = Evaluation(40);
            // An empty answer rejects both keys: one has three groups, the other a character
            // outside the key alphabet.
            Assert.Equal(string.Empty, license.ValidateFormat("ABCDE-FGHIJ-KLMNO"));
            Assert.Equal(string.Empty, license.ValidateFormat("ABCDE-FGHIJ-KLMNO-PQRST-UVWX!"));
            Assert.ThrowsAny<InvalidOperationException>(() => CseLicense.FromXmlString("<CseLicense><broken"));

            // A forty-day-old evaluation written to XML and read back must still be expired.
            var back = CseLicense.FromXmlString(license.ToXmlString());
            Assert.Equal(LicenseStatusEnum.NoKeyEvaluationExpired, back.LicenseStatus);
            Assert.False(back.LicenseAllowsUpdates);
        }
    }
}
