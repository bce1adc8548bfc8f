/*
 * Checks LiceneCheck.checkLicensing against three states of the lantebex_licensing record. No
 * record at all, or one marked invalid, returns false. A named record with no validity attribute
 * throws an InvalidProgramException asking for a purchase.
 */
using System;
using Microsoft.Xrm.Sdk;
using TimeNBillingTimeSheet.PlugIn;
using Xunit;

namespace TimeNBilling.Tests
{
    public class LicenceCheckTests
    {
        [Fact]
        public void NoLicenceRecord_IsNotLicensed()
        {
            Assert.False(LiceneCheck.checkLicensing(Org.New().GetOrganizationService()));
        }

        [Fact]
        public void LicenceMarkedInvalid_IsNotLicensed()
        {
            var org = Org.New(new Entity("lantebex_licensing", Guid.NewGuid()) { ["lantebex_name"] = "TimeNBilling", ["lantebex_isvalid"] = false });
            Assert.False(LiceneCheck.checkLicensing(org.GetOrganizationService()));
        }

        /// <summary>
        /// Here the validity attribute is absent rather than false, and that case throws instead of
        /// returning false.
        /// </summary>
        [Fact]
        public void LicenceRecordWithoutValidity_AsksForPurchase()
        {
            var org = Org.New(new Entity("lantebex_licensing", Guid.NewGuid()) { ["lantebex_name"] = "TimeNBilling" });
            var error = Assert.Throws<InvalidProgramException>(() => LiceneCheck.checkLicensing(org.GetOrganizationService()));
            Assert.Contains("Please Purchase the License", error.Message);
        }
    }
}
