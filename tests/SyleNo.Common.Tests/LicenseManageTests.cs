/*
 * Checks licence verification, the machine code and a stored time stamp. xUnit creates a new
 * instance for each test, so the constructor calls Init before every test. The verification test
 * passes only licences that must fail and checks the message for each reason.
 */
using System;
using SyleNo.Common.Model;
using Xunit;

namespace SyleNo.Common.Tests
{
    public class LicenseManageTests
    {
        public LicenseManageTests()
        {
            LicenseManage.Init("LicenseTimeTest", "SyleNo.Common.Tests");
        }

        [Fact]
        public void TheCheckRefusesEveryLicenceItIsGiven()
        {
            Assert.False(LicenseManage.VerifyLicense("", out string msg));
            Assert.Equal("License为空!", msg);

            // A non-empty string that yields no licence gets the same message as an empty one, and
            // GetLicense returns null for it.
            Assert.False(LicenseManage.VerifyLicense("bm90IGEgbGljZW5jZQ==", out msg));
            Assert.Equal("License为空!", msg);
            Assert.Null(LicenseManage.GetLicense("bm90IGEgbGljZW5jZQ=="));

            LicenseModel other = new LicenseModel { CustomMachineCode = "OTHER", CustomRole = RoleType.Free, ExpireTime = DateTime.MaxValue };
            Assert.False(LicenseManage.VerifyLicense(other, out msg));
            Assert.Equal("注册机器与本机不一致!", msg);

            // The machine code matches here, so the refusal can only come from the trial licence's
            // past expiry.
            LicenseModel expired = new LicenseModel { CustomMachineCode = LicenseManage.GetMachineCode(), CustomRole = RoleType.Trial, ExpireTime = DateTime.Now.AddDays(-1) };
            Assert.False(LicenseManage.VerifyLicense(expired, out msg));
            Assert.Equal("软件试用已到期!", msg);

            Assert.False(LicenseManage.VerifyLicense((LicenseModel)null, out msg));
        }

        [Fact]
        public void TheMachineCodeIsStable()
        {
            Assert.Matches("^[0-9A-F]{32}$", LicenseManage.GetMachineCode());
            Assert.Equal(LicenseManage.GetMachineCode(), LicenseManage.GetMachineCode());
        }

        [Fact]
        public void TheTimeStampRoundTripsThroughTheRegistry()
        {
            // The stored text comes back exactly. After deletion, reading gives an empty string
            // rather than null.
            LicenseManage.UpdateRegedit("2026-12-18 10:20:30");
            Assert.Equal("2026-12-18 10:20:30", LicenseManage.GetRegedit());

            LicenseManage.DeleteRegedit();
            Assert.Equal("", LicenseManage.GetRegedit());
        }
    }
}
