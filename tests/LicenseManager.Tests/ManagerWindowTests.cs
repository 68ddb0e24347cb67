/*
 * Tests the license manager window and the dialogs it opens, against licence files written into
 * the per-test data folder that ManagerTest empties. Each test saves licences with
 * LicenseFile.Save, then drives LicenseManagerApp in one of two ways: through a LicenseManagerForm
 * it opens, or through calls that show modal dialogs. WhenShown answers those dialogs from a timer
 * queued beforehand. Results are read from three places: the window's controls, the Messages list
 * that ShowMessage fills, and the log and registration files in the data folder. StandIn's Use
 * points the web proxy at the class fixture's loopback server for every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using BRASATEC.Application.Forms;
using Xunit;

namespace BRASATEC.Application.Licensing.Tests
{
    /// <summary>
    /// IClassFixture gives all tests of this class one shared StandIn server, while xUnit still
    /// builds a new instance, and so runs the constructors, for each test.
    /// </summary>
    public class ManagerWindowTests : ManagerTest, IClassFixture<StandIn>
    {
        public ManagerWindowTests(StandIn standIn)
        {
            // The ManagerTest constructor runs first and points the proxy at an unused port. This
            // call has to come after it so that requests reach the fixture's server instead.
            standIn.Use();
        }

        static string[] Row(ListView list, int index)
        {
            // SubItems[0] holds the item's own text, so the array follows the column order
            // starting with the first column.
            return list.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>
        /// Shows the window and lets it run its LoadDelegate, as it does when the program starts.
        /// </summary>
        static void Open(LicenseManagerForm form)
        {
            // Show creates the window and raises its Load event. DoEvents then pumps the messages
            // queued by that work before the test reads any control.
            form.Show();
            System.Windows.Forms.Application.DoEvents();
            // The test stops here if the close button is still disabled after that single pump.
            Assert.True(Find<Button>(form, "btClose").Enabled);
        }

        [Fact]
        public void OpeningTheManager_ListsEachLicenseInItsColumns()
        {
            // One Standard licence and one Subscription licence, saved in this order, so PLOT
            // fills row 0 and SCAN fills row 1.
            License subscription = Plain("SCAN");
            subscription.Type = "Subscription";
            LicenseFile.Save(LicenseFilePath, new[] { Plain("PLOT"), subscription });

            using (LicenseManagerForm form = LicenseManagerApp.CreateManagerForm())
            {
                Open(form);
                ListView list = Find<ListView>(form, "lvLicenses");

                // The columns are product, user, serial, size, registration and subscription. The
                // last one stays empty for a licence that is not a subscription.
                Assert.Equal(new[] { "PLOT Studio", "Ada Lovelace", "PLOT-1001", "Single user", "Not registered", "" }, Row(list, 0));
                Assert.Equal(new[] { "SCAN Studio (Subscription)", "Ada Lovelace", "SCAN-1001", "Single user", "Not registered", "Unknown Subscription" }, Row(list, 1));
                // The subscription column has width 100 while a subscription is listed. After
                // RemoveLicenses drops the only subscription, the open window reacts and collapses
                // the column to width 0.
                Assert.Equal(100, list.Columns[5].Width);
                // The fresh data folder holds no saved user details, so the label shows the
                // placeholder.
                Assert.Equal("(Not registered)", Find<Label>(form, "lblUserInfo").Text);
                Assert.Contains("No subscription is on record for the product SCAN", Log);

                LicenseManagerApp.RemoveLicenses(new[] { "SCAN" });
                Assert.Equal(0, list.Columns[5].Width);
            }
        }

        [Fact]
        public void AddingLicenses_RefusesALicenseSignedByAnotherKeyAndAFileWithoutLicenses()
        {
            LicenseFile.Save(LicenseFilePath, new[] { Plain("PLOT") });
            string strBefore = File.ReadAllText(LicenseFilePath);
            string strFile = Path.Combine(DataFolder, "new.xml");
            // The vendor signature comes from a new 512-bit key rather than the program's key, so
            // this licence is expected to be refused.
            LicenseFile.Save(strFile, new[] { SignedBy(new RSACryptoServiceProvider(512), "SCAN") });

            LicenseManagerApp.AddLicenses(strFile);

            // Exactly one message, naming the refused product. The file keeps the same text, so
            // nothing was merged into it.
            Assert.Contains("SCAN Studio", Messages.Single());
            Assert.Contains("SCAN-1001", Log);
            Assert.Equal(strBefore, File.ReadAllText(LicenseFilePath));

            // Text that is not a licence file takes a second refusal path. Last is used because
            // the message from the first refusal is still in the list.
            File.WriteAllText(strFile, "no licenses here");
            LicenseManagerApp.AddLicenses(strFile);
            Assert.Contains("holds no license", Messages.Last());
            Assert.Equal(strBefore, File.ReadAllText(LicenseFilePath));
        }

        [Fact]
        public void RemovingLicenses_LeavesTheOthersAndAnEmptySelectionRemovesNothing()
        {
            LicenseFile.Save(LicenseFilePath, new[] { Plain("PLOT"), Plain("SCAN") });
            using (LicenseManagerForm form = LicenseManagerApp.CreateManagerForm())
            {
                Open(form);
                ListView list = Find<ListView>(form, "lvLicenses");
                Button btRemove = Find<Button>(form, "btRemoveLicense");

                // With no row selected, Remove must delete nothing.
                btRemove.PerformClick();
                Assert.Equal(2, LicenseManagerApp.GetLicenses().Count());

                // Selecting row 0 removes PLOT alone, from both the licence file and the list.
                list.Items[0].Selected = true;
                btRemove.PerformClick();
                Assert.Equal("SCAN", LicenseManagerApp.GetLicenses().Single().ProductID);
                Assert.Equal("SCAN Studio", list.Items.Cast<ListViewItem>().Single().Text);
            }
        }

        [Fact]
        public void EditingDetails_ReachesTheWindowAndSurvivesAReload_WhileCancelKeepsTheOld()
        {
            // The form stays open so the test can check that an accepted edit updates its label.
            using (LicenseManagerForm form = LicenseManagerApp.CreateManagerForm())
            {
                // This is queued before EditUserInfo because that call blocks while the dialog is
                // shown. The timer then fires inside the dialog's message loop.
                WhenShown<UserInfoForm>(dialog =>
                {
                    dialog.User.FirstName = "Ada";
                    dialog.User.Email = "ada@example.com";
                    dialog.AcceptButton.PerformClick();
                });
                Assert.True(LicenseManagerApp.EditUserInfo());
                // The last name is empty, so the label starts with the first name, a space, a
                // newline and then the email.
                Assert.StartsWith("Ada \nada@example.com", Find<Label>(form, "lblUserInfo").Text);

                WhenShown<UserInfoForm>(dialog =>
                {
                    dialog.User.FirstName = "Charles";
                    dialog.CancelButton.PerformClick();
                });
                Assert.False(LicenseManagerApp.EditUserInfo());
            }
            // This reloads from disk after the window is gone. The values from the accepted edit
            // are back and the cancelled first name is not, so only the accept was saved.
            LicenseManagerApp.RegistrationManager.Load();
            Assert.Equal("Ada", LicenseManagerApp.RegistrationManager.User.FirstName);
            Assert.Equal("ada@example.com", LicenseManagerApp.RegistrationManager.User.Email);
        }

        [Fact]
        public void RegisteringManually_AnswersAnInvalidUnlockCodeOrARefusalWithAMessage()
        {
            // Valid user details and one unregistered licence give the dialog a request to show.
            LicenseManagerApp.RegistrationManager.User = Ada();
            LicenseFile.Save(LicenseFilePath, new[] { Plain("PLOT") });
            RegistrationRequest request = null;
            WhenShown<ManualRegistrationForm>(dialog =>
            {
                // Captures the request the dialog shows, decoded from its zipped XML, to check it
                // carries the licence's serial and the user's email.
                request = RegistrationRequest.FromZippedXml(Find<TextBox>(dialog, "txtRegData").Text);
                Find<TextBox>(dialog, "txtUnlockCode").Text = "not an unlock code";
                Find<Button>(dialog, "btOK").PerformClick();
            });

            LicenseManagerApp.RegisterManually();

            Assert.Equal("PLOT-1001", request.ProductRegistrations.Single().Serial);
            Assert.Equal("ada@example.com", request.User.Email);
            // An unreadable code yields the invalid-response message and writes no registrations
            // file.
            Assert.StartsWith("The text used does not seem to be a valid registration response.", Messages.Single());
            Assert.False(File.Exists(Path.Combine(DataFolder, "Registrations.xml")));

            WhenShown<ManualRegistrationForm>(dialog =>
            {
                // A well-formed zipped response whose Success is false takes the refusal branch
                // instead.
                Find<TextBox>(dialog, "txtUnlockCode").Text = Zip("<RegistrationRequestResponse><Success>false</Success></RegistrationRequestResponse>");
                Find<Button>(dialog, "btOK").PerformClick();
            });
            LicenseManagerApp.RegisterManually();
            Assert.Equal("The registration was refused.", Messages.Last());
        }

        [Fact]
        public void EnteringAnUnlockCode_RefusesAnUnsignedOrUnreadableRegistration()
        {
            // Three lines of data encoded as Base64 and signed with a new key, so the signature
            // cannot match the program's key.
            string strData = Convert.ToBase64String(Encoding.UTF8.GetBytes("ada@example.com\n12/14/2026\nPLOT,PLOT-1001"));
            string strSignature = Convert.ToBase64String(Sign(new RSACryptoServiceProvider(512), Convert.FromBase64String(strData)));
            // The first code is well formed but signed by the wrong key; the second is broken XML.
            // Both should fail.
            foreach (string strCode in new[] { "<Registration><Data>" + strData + "</Data><Signature>" + strSignature + "</Signature></Registration>",
                                               "<Registration><Data></Registration>" })
            {
                WhenShown<UnlockCodeForm>(dialog =>
                {
                    // Each pass fills in the code and clicks the second item of the status strip
                    // to submit it.
                    Find<TextBox>(dialog, "txtUnlockCode").Text = strCode;
                    ((StatusStrip)Find<Control>(dialog, "statusStrip")).Items[1].PerformClick();
                });
                LicenseManagerApp.EnterUnlockCode();
            }

            // Both codes give the same message. Only the log tells the bad signature apart from
            // the unreadable text.
            Assert.Equal(2, Messages.Count(m => m.Contains("not a valid registration")));
            Assert.Contains("The following registration is invalid", Log);
            Assert.Contains("could not be read", Log);
            // GetSerialRegistrationDate returns DateTime.MinValue when no registration was
            // recorded.
            Assert.Equal(DateTime.MinValue, LicenseManagerApp.RegistrationManager.GetSerialRegistrationDate("PLOT", "PLOT-1001"));
            Assert.False(File.Exists(Path.Combine(DataFolder, "Registrations.xml")));
        }
    }
}
