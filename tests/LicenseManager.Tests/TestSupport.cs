/*
 * Shared setup for the licence manager tests. A module initializer points XDG_CONFIG_HOME at a
 * unique temporary folder before any program class runs, and deletes that folder when the process
 * exits. Each ManagerTest constructor then empties the data folder, clears the static events of
 * LicenseManagerApp, sends messages to a list, reloads the registration and sends web traffic to
 * an unused port. Helpers build licences, signatures and zipped text, find controls, and answer
 * dialogs from a timer. StandIn runs the licensing server on a loopback port reached through the
 * proxy. Parallel test runs are disabled because all tests share this static state and one folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The compiler recognises [ModuleInitializer] by this name, so declaring the attribute here
    /// lets the initializer below work even where the framework does not provide it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace BRASATEC.Application.Licensing.Tests
{
    /// <summary>
    /// Keeps the program's data folder in a temporary folder, set before the program's classes
    /// read it, and gives each test an empty folder and fresh program state.
    /// </summary>
    public abstract class ManagerTest
    {
        /// <summary>
        /// The GUID suffix gives each run its own folder.
        /// </summary>
        static readonly string strTempFolder = Path.Combine(Path.GetTempPath(), "LicenseManagerTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The tests expect the program to write its licences, log and registrations in this
        /// subfolder of the config home.
        /// </summary>
        protected static readonly string DataFolder = Path.Combine(strTempFolder, "Brightfield Labs");
        protected static readonly string LicenseFilePath = Path.Combine(DataFolder, "Licenses.xml");
        protected readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Runs when the module loads, so the variable is set before any program class can read it.
        /// </summary>
        [ModuleInitializer]
        internal static void UseTemporaryDataFolder()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", strTempFolder);
            // Deletes the folder and its contents recursively on either process exit or domain
            // unload.
            EventHandler removeFolder = (sender, e) => Directory.Delete(strTempFolder, true);
            AppDomain.CurrentDomain.ProcessExit += removeFolder;
            AppDomain.CurrentDomain.DomainUnload += removeFolder;
        }

        protected ManagerTest()
        {
            Directory.CreateDirectory(strTempFolder);
            if (Directory.Exists(DataFolder))
                Directory.Delete(DataFolder, true);
            // These events have private static backing fields of the same name. Setting them to
            // null drops handlers that earlier tests' windows and constructors attached.
            foreach (string strEvent in new[] { "LicensesChanged", "UserInfoChanged", "StatusChanged" })
                typeof(LicenseManagerApp).GetField(strEvent, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // Sends every message into this test's list so tests can assert on it.
            LicenseManagerApp.ShowMessage = Messages.Add;
            // Reloading from the now empty folder discards user details kept in memory by the
            // previous test.
            LicenseManagerApp.RegistrationManager.Load();
            // By default any web request goes to a port where nothing listens. Tests that need the
            // server call StandIn.Use afterwards.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + FreePort());
        }

        protected static string Log
        {
            // File.ReadAllText throws if the program has not written a log yet.
            get { return File.ReadAllText(Path.Combine(DataFolder, "LicenseManager.log")); }
        }

        protected static UserInfo Ada()
        {
            return new UserInfo() { FirstName = "Ada", LastName = "Lovelace", Email = "ada@example.com", City = "London" };
        }

        protected static License Plain(string strProductID)
        {
            // The serial and product name come from the ID, for example PLOT gives PLOT-1001 and
            // PLOT Studio. No signature fields are set.
            return new License() { User = "Ada Lovelace", Serial = strProductID + "-1001", ProductID = strProductID, Product = strProductID + " Studio", Version = "2", Type = "Standard", Size = "Single user" };
        }

        /// <summary>
        /// A licence whose own key signs its text, but whose product signature is signed by the given
        /// key instead of the vendor's.
        /// </summary>
        protected static License SignedBy(RSACryptoServiceProvider vendorKey, string strProductID)
        {
            License license = Plain(strProductID);
            RSACryptoServiceProvider productKey = new RSACryptoServiceProvider(512);
            // The public half of the product key, as XML encoded in Base64.
            license.PublicKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(productKey.ToXmlString(false)));
            // Signed after PublicKey is set, so the signed text already carries the key. The
            // signature fields are assigned only afterwards.
            byte[] productSignature = Sign(productKey, Encoding.UTF8.GetBytes(license.ToXmlString()));
            license.ProductSignature = Convert.ToBase64String(productSignature);
            // The vendor signature covers the bytes of the product signature, not the licence
            // text.
            license.ValletecSignature = Convert.ToBase64String(Sign(vendorKey, productSignature));
            return license;
        }

        protected static byte[] Sign(RSACryptoServiceProvider key, byte[] data)
        {
            // Hashes the data with SHA-1 and then signs that hash with PKCS#1 v1.5.
            return key.SignHash(new SHA1Managed().ComputeHash(data), CryptoConfig.MapNameToOID("SHA1"));
        }

        /// <summary>
        /// UTF-8, gzip, then Base64: the format of RegistrationRequest.ToZippedXml.
        /// </summary>
        protected static string Zip(string strXml)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // leaveOpen keeps the memory stream usable after the gzip stream is disposed.
                // Disposing the gzip stream writes its trailer, so ToArray runs only after the
                // inner using ends.
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    byte[] data = Encoding.UTF8.GetBytes(strXml);
                    gz.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        protected static T Find<T>(Control parent, string strName) where T : Control
        {
            // The search goes recursively through nested controls. Single fails the test if the
            // name matches no control or more than one.
            return (T)parent.Controls.Find(strName, true).Single();
        }

        /// <summary>
        /// Runs the action on the dialog of type T once it shows, as a user would act on it.
        /// </summary>
        protected static void WhenShown<T>(Action<T> action) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread's message loop, including a modal
            // dialog's loop. That lets the action run while the test is blocked in the call that
            // shows the dialog.
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // No visible dialog of type T yet, so the timer tries again on the next tick. If
                // the dialog never opens, it keeps ticking.
                if (form == null)
                    return;
                // Disposed before the action runs, so a tick during the action cannot run it a
                // second time.
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        internal static int FreePort()
        {
            // Port 0 lets the system pick a free port. Stopping the listener leaves that port with
            // nothing listening on it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// The licensing server stand-in on a loopback port, reached through the HTTP proxy setting.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Chosen during field initialisation, before the constructor starts the server on it.
        /// </summary>
        readonly int port = ManagerTest.FreePort();
        readonly LicensingServer.Server server;

        public StandIn()
        {
            server = new LicensingServer.Server(port);
            server.Start();
        }

        public void Use()
        {
            // With the proxy set, requests for any host reach this server, whatever address the
            // program uses.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            server.Stop();
        }
    }
}
