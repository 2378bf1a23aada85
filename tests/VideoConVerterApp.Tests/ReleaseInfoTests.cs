/*
 * Checks the release values read at start and the purchase link built from them. ReleaseInfoTests
 * only reads values. BuyInfoTests sets ReleaseInfo's static company, product and link fields in
 * its constructor and stores registry values under a company name that belongs to one test alone.
 * Its Dispose deletes those keys, so stored URLs and install names from one test never reach
 * another.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class ReleaseInfoTests
    {
        [Fact]
        public void ReleaseInformationIsReadFromTheEmbeddedFile()
        {
            Assert.Equal("Std", ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Version_Type));
            Assert.NotEqual("", ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Product_Name));
            Assert.StartsWith("https://", ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Support_URL));
            // The call only has to succeed: Convert.ToBoolean throws unless the IsR value is true
            // or false text.
            Convert.ToBoolean(ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.IsR));
        }
    }

    public class BuyInfoTests : IDisposable
    {
        // A company name of its own, so the keys this test writes are its alone.
        private readonly string Company = "BuyTest" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// The registry path where a stored buy URL is looked up, under both CurrentUser and
        /// LocalMachine.
        /// </summary>
        private const string PassportPath = @"SOFTWARE\Digital River\SoftwarePassport\";

        public BuyInfoTests()
        {
            ReleaseInfo.CompanyName = Company;
            ReleaseInfo.RegistName = "Reg";
            ReleaseInfo.CompanyID = "77";
            ReleaseInfo.ProductID = "5";
            ReleaseInfo.ProductType = "Std";
            ReleaseInfo.LinkID = "";
        }

        public void Dispose()
        {
            // The false argument keeps a missing key from throwing, since most tests write under
            // only one of these roots.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Company, false);
            Registry.CurrentUser.DeleteSubKeyTree(PassportPath + Company, false);
            Registry.LocalMachine.DeleteSubKeyTree(PassportPath + Company, false);
        }

        private void SetValue(RegistryKey root, string path, string name, string value)
        {
            using (RegistryKey key = root.CreateSubKey(path))
                key.SetValue(name, value);
        }

        [Fact]
        public void CartLinkCarriesTheLinkTag()
        {
            // With true, the cart link joins the company and product ids as 77-5 and ends in an
            // 18-digit linkid.
            Assert.Matches(@"^https://www\.regnow\.com/checkout/cart/new/77-5\?linkid=\d{18}$", BuyInfo.getBuyNowUrl(true));
            ReleaseInfo.LinkID = "L9";
            // With false and a link id set, the other store's link carries the id as t=L9_
            // followed by 18 digits.
            Assert.Matches(@"^https://usd\.swreg\.org/cgi-bin/s\.cgi\?s=77&p=77-5&q=1&v=0&d=0&t=L9_\d{18}$", BuyInfo.getBuyNowUrl(false));
        }

        [Fact]
        public void CusProductGetsTheFixedAffiliate()
        {
            ReleaseInfo.ProductType = "Cus";
            SetValue(Registry.CurrentUser, PassportPath + Company + @"\Reg\0", "BuyURL", "https://stored.example.com/");
            // A Cus product gets the fixed affiliate in the cart link, and the stored buy URL is
            // not used.
            Assert.Matches(@"^https://www\.regnow\.com/checkout/cart/new/77-5\?affiliate=AFFILIATE_ID&linkid=\d{18}$", BuyInfo.getBuyNowUrl());
        }

        [Fact]
        public void StoredBuyUrlWinsLocalMachineFirst()
        {
            SetValue(Registry.CurrentUser, PassportPath + Company + @"\Reg\0", "BuyURL", "https://user.example.com/");
            Assert.Equal("https://user.example.com/", BuyInfo.getBuyNowUrl());
            // Once a value is stored under LocalMachine too, that one is returned instead of the
            // user's.
            SetValue(Registry.LocalMachine, PassportPath + Company + @"\Reg\0", "BuyURL", "https://machine.example.com/");
            Assert.Equal("https://machine.example.com/", BuyInfo.getBuyNowUrl());
        }

        [Theory]
        [InlineData("setup-x6789.exe", @"\?affiliate=6789&linkid=\d{18}$")]
        [InlineData("setup-xabc.exe", @"\?linkid=\d{18}$")]
        [InlineData("setup.exe", @"\?linkid=\d{18}$")]
        public void AffiliateComesFromTheInstallName(string installName, string tail)
        {
            SetValue(Registry.CurrentUser, @"Software\" + Company + @"\Reg\setting", "InstallName", installName);
            // The digits after -x in the install name become the affiliate, so 6789 gives
            // affiliate=6789. Letters after -x, or no -x at all, give a plain linkid.
            Assert.Matches("^https://www\\.regnow\\.com/checkout/cart/new/77-5" + tail, BuyInfo.getBuyNowUrl());
        }
    }
}
