using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

namespace BRASATEC.Application.Licensing.Tests
{
    public class LicensingTests : ManagerTest
    {
        [Fact]
        public void VerifyLicense_RefusesALicenseSignedByAnotherKeyOrWithABadPublicKey()
        {
            // The key is made fresh here, so the licence's signature cannot match the key it is
            // checked against.
            License license = SignedBy(new RSACryptoServiceProvider(512), "PLOT");
            Assert.False(license.VerifyLicense());

            // A public key that is not a key at all must give false, not throw.
            license.PublicKey = Convert.ToBase64String(new byte[] { 60, 82, 83, 65 });
            Assert.False(license.VerifyLicense());
        }

        [Fact]
        public void SubscriptionManager_KeepsNoSubscriptionSignedByAnotherKey()
        {
            LicenseSubscription subscription = new LicenseSubscription() { ProductID = "PLOT", Serial = "PLOT-1001", LastChecked = DateTime.Now, Expiration = DateTime.Now.AddYears(1) };
            // The signature covers the subscription's ToString text but uses a foreign key, so the
            // manager must refuse it.
            subscription.Signature = Convert.ToBase64String(Sign(new RSACryptoServiceProvider(512), System.Text.Encoding.UTF8.GetBytes(subscription.ToString())));

            LicenseManagerApp.SubscriptionManager.Add(subscription.ToXmlString());

            Assert.Equal(DateTime.MinValue, LicenseManagerApp.SubscriptionManager.GetSubscriptionExpiration("PLOT", "PLOT-1001"));
            // A refused subscription must not even create the subscriptions file.
            Assert.False(File.Exists(Path.Combine(DataFolder, "Subscriptions.xml")));
            Assert.Contains("The following subscription is invalid", Log);
        }

        [Fact]
        public void RegistrationRequest_ComesBackWholeFromZippedXml()
        {
            RegistrationRequest request = new RegistrationRequest()
            {
                User = Ada(),
                ProductRegistrations = new[] { new ProductRegInfo() { ProductID = "PLOT", Serial = "PLOT-1001" } },
                ProductSubscriptions = new[] { new ProductRegInfo() { ProductID = "SCAN", Serial = "SCAN-1001" } }
            };

            RegistrationRequest copy = RegistrationRequest.FromZippedXml(request.ToZippedXml());

            Assert.Equal(request.User.ToString(), copy.User.ToString());
            Assert.Equal("PLOT-1001", copy.ProductRegistrations.Single().Serial);
            Assert.Equal("SCAN", copy.ProductSubscriptions.Single().ProductID);
        }

        [Fact]
        public void RegistrationRequestResponse_ReadsAnUnlockCode()
        {
            // The registration and the subscription travel as escaped XML text, so they come back
            // as plain strings, not as parsed elements.
            string strUnlockCode = Zip("<RegistrationRequestResponse><Success>true</Success><Registration>&lt;Registration /&gt;</Registration>"
                + "<Subscriptions><string>&lt;LicenseSubscription /&gt;</string></Subscriptions></RegistrationRequestResponse>");

            RegistrationRequestResponse response = RegistrationRequestResponse.FromZippedXml(strUnlockCode);

            Assert.True(response.Success);
            Assert.Equal("<Registration />", response.Registration);
            Assert.Equal("<LicenseSubscription />", response.Subscriptions.Single());
        }

        [Fact]
        public void LicenseFile_ReadsBackWhatItSavedAndReadsNothingFromABadFile()
        {
            License full = Plain("PLOT");
            full.AdditionalInfo = new[] { "Seats: 5" };
            full.GenerationTime = new DateTime(2026, 3, 4, 5, 6, 7);
            License[] aoLicenses = { full, Plain("SCAN") };

            LicenseFile.Save(LicenseFilePath, aoLicenses);
            Assert.Equal(aoLicenses.Select(l => l.ToXmlString()), LicenseFile.Load(LicenseFilePath).Select(l => l.ToXmlString()));

            // Truncated XML must give no licences and a log line, not an exception.
            File.WriteAllText(LicenseFilePath, "<ArrayOfLicense xmlns=\"Licenses\"><License><User>");
            Assert.Empty(LicenseFile.Load(LicenseFilePath));
            Assert.Contains("Reading the file", Log);

            // Saving over a damaged file must fully replace it.
            LicenseFile.Save(LicenseFilePath, aoLicenses);
            Assert.Equal(2, LicenseFile.Load(LicenseFilePath).Count());
        }

        [Fact]
        public void Forms_OpenWithTheirResources()
        {
            using (LicenseManagerForm form = LicenseManagerApp.CreateManagerForm())
            {
                form.Show();
                Assert.NotNull(form.Icon);
                Assert.Contains("manually", Find<Label>(form, "lblManualReg").Text);
                Assert.Contains("register", Find<Label>(form, "lblRegistration").Text);
            }
            using (ManualRegistrationForm form = new ManualRegistrationForm())
            {
                form.Show();
                // Reads the private "tooltip" field by reflection, so renaming that field breaks
                // this test.
                ToolTip tooltip = (ToolTip)typeof(ManualRegistrationForm).GetField("tooltip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.Contains("web browser", tooltip.GetToolTip(Find<LinkLabel>(form, "lnkWebsite")));
            }
        }
    }
}
