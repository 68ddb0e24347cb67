/*
 * Tests the calls that reach the licensing server over HTTP. They go through the default web proxy
 * either to the StandIn fixture's server or, where a test sets the proxy to an unused port, to
 * nothing that listens. The constructor records every StatusChanged event as a pair of the
 * registering flag and the status text, and sets complete user details. Tests therefore check the
 * first and last statuses, the log, and that no Registrations.xml is written. The last test calls
 * ProductRegistrationService directly to check that users sent by one call come back from later
 * calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace BRASATEC.Application.Licensing.Tests
{
    public class OnlineTests : ManagerTest, IClassFixture<StandIn>
    {
        /// <summary>
        /// Filled only by this instance's handler. ManagerTest clears StatusChanged before the
        /// handler is added, so handlers left by earlier tests do not fire into stale lists.
        /// </summary>
        readonly List<Tuple<bool, string>> statuses = new List<Tuple<bool, string>>();

        public OnlineTests(StandIn standIn)
        {
            standIn.Use();
            LicenseManagerApp.StatusChanged += (bRegistering, strStatus) => statuses.Add(Tuple.Create(bRegistering, strStatus));
            LicenseManagerApp.RegistrationManager.User = Ada();
        }

        [Fact]
        public void RegisteringOnline_EndsInTheStandInsRefusalAndKeepsNoRegistration()
        {
            LicenseFile.Save(LicenseFilePath, new[] { Plain("PLOT") });

            LicenseManagerApp.RegisterOnline();

            // Registration starts with a status whose flag is true and ends with the server's
            // refusal, whose flag is false.
            Assert.True(statuses.First().Item1);
            Assert.Equal(Tuple.Create(false, "The licensing server grants no registration for ada@example.com."), statuses.Last());
            // MinValue and the absent file show the refusal was not stored as a registration.
            Assert.Equal(DateTime.MinValue, LicenseManagerApp.RegistrationManager.GetSerialRegistrationDate("PLOT", "PLOT-1001"));
            Assert.False(File.Exists(Path.Combine(DataFolder, "Registrations.xml")));
        }

        [Fact]
        public void RegisteringOnline_WithNothingListening_ShowsAndLogsTheConnectionMessage()
        {
            LicenseFile.Save(LicenseFilePath, new[] { Plain("PLOT") });
            // Nothing listens on this port, so the request fails to connect.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + FreePort());

            LicenseManagerApp.RegisterOnline();

            // The connection message is both shown as the final status and written to the log.
            Assert.StartsWith("A connection could not be established to the licensing server.", statuses.Last().Item2);
            Assert.False(statuses.Last().Item1);
            Assert.Contains("Registering online failed:\nA connection could not be established", Log);
        }

        [Fact]
        public void RegisteringOnline_AsksNothingWithoutValidDetailsOrUnregisteredLicenses()
        {
            // The user details are complete here, but no licence file exists. The second call has
            // a licence but details holding only an email. Neither call may raise a status.
            LicenseManagerApp.RegisterOnline();
            LicenseManagerApp.RegistrationManager.User = new UserInfo() { Email = "ada@example.com" };
            LicenseFile.Save(LicenseFilePath, new[] { Plain("PLOT") });
            LicenseManagerApp.RegisterOnline();

            Assert.Empty(statuses);
        }

        [Fact]
        public void CheckingSubscriptions_LeavesTheExpiryUnknown()
        {
            License subscription = Plain("SCAN");
            subscription.Type = "Subscription";
            LicenseFile.Save(LicenseFilePath, new[] { subscription });

            // The server holds no subscription for this serial, so the expiry stays
            // DateTime.MinValue and the log explains why.
            LicenseManagerApp.CheckSubscriptions();

            Assert.Contains("No subscription is on record for the product SCAN with the serial SCAN-1001.", Log);
            Assert.Equal(DateTime.MinValue, LicenseManagerApp.SubscriptionManager.GetSubscriptionExpiration("SCAN", "SCAN-1001"));
        }

        [Fact]
        public void Locator_ReturnsTheStandInsAddresses_AndWithNothingListeningTheConnectionMessage()
        {
            // Expects fixed addresses for the registration, subscription and manual registration
            // services.
            Assert.Equal("http://services.example/ProductRegistrationService.asmx", LicensingServicesLocator.RegistrationService);
            Assert.Equal("http://services.example/LicenseSubscriptionService.asmx", LicensingServicesLocator.SubscriptionService);
            Assert.Equal("http://www.registration.example/userregistration.aspx", LicensingServicesLocator.ManualRegistrationPage);

            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + FreePort());
            // Unlike the three above, reading VerificationService is expected to contact the
            // server, so with no listener it throws the connection message.
            Exception ex = Assert.ThrowsAny<Exception>(() => LicensingServicesLocator.VerificationService);
            Assert.StartsWith("A connection could not be established to the licensing server.", ex.Message);
        }

        [Fact]
        public void UserCalls_KeepTheUsersThatUpdateAndRegisterUserSend()
        {
            using (ProductRegistrationService service = new ProductRegistrationService())
            {
                // The service answers with the strings "true" and "false", not with booleans.
                Assert.Equal("false", service.DoesUserExist("augusta@example.com"));
                // Updating a user who does not exist yet is expected to create it.
                service.UpdateUserInformation("augusta@example.com", "Ada", "Lovelace", "Analytical Engines", "555-0100", "12 St James's Square", null, "London", null, "SW1Y", "UK", true, false, true);
                // RegisterUser refuses the product registration but is expected to keep the user
                // it was sent.
                string strResult = service.RegisterUser("Charles", "Babbage", null, "charles@example.com", null, null, null, "London", null, null, "UK", false, true, false,
                    new[] { new ProductRegInfo() { ProductID = "PLOT", Serial = "PLOT-1001" } });
                Assert.Contains("no registration is granted for the products PLOT", strResult);

                Assert.Equal("true", service.DoesUserExist("augusta@example.com"));
                Assert.Equal("false", service.DoesUserExist("grace@example.com"));

                // GetUserInformation takes the first and last names by ref, so they need values
                // before the call; the other fields are out parameters.
                string strFirst = null, strLast = null, strOrganization, strPhone, strAddress1, strAddress2, strCity, strState, strPostalCode, strCountry;
                bool bUpdates, bENews, bNewsletter;
                service.GetUserInformation("augusta@example.com", ref strFirst, ref strLast, out strOrganization, out strPhone, out strAddress1, out strAddress2, out strCity, out strState, out strPostalCode, out strCountry, out bUpdates, out bENews, out bNewsletter);
                Assert.Equal(new object[] { "Ada", "Lovelace", "Analytical Engines", "SW1Y", true, false, true }, new object[] { strFirst, strLast, strOrganization, strPostalCode, bUpdates, bENews, bNewsletter });

                strFirst = strLast = null;
                service.GetUserInformation("charles@example.com", ref strFirst, ref strLast, out strOrganization, out strPhone, out strAddress1, out strAddress2, out strCity, out strState, out strPostalCode, out strCountry, out bUpdates, out bENews, out bNewsletter);
                // The fields passed as null to RegisterUser are not checked; only fields that were
                // sent values are compared.
                Assert.Equal(new object[] { "Babbage", "London", false, true }, new object[] { strLast, strCity, bUpdates, bENews });
            }
        }
    }
}
