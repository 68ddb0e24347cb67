using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRASATEC.Application.Forms;

namespace BRASATEC.Application.Licensing
{
    /// <summary>
    /// The License Manager program. It keeps the licences, subscriptions, registrations, the user's
    /// details and the log in the "Brightfield Labs" data folder, and joins the manager window to them.
    /// </summary>
    static class LicenseManagerApp
    {
        /// <summary>
        /// Every file the program keeps, including the log, lives under this one folder in the
        /// roaming application data.
        /// </summary>
        static readonly string strDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Brightfield Labs");
        static readonly string strLicenseFile = Path.Combine(strDataFolder, "Licenses.xml");
        static readonly string strLogFile = Path.Combine(strDataFolder, "LicenseManager.log");

        public static event EventHandler LicensesChanged;
        public static event EventHandler UserInfoChanged;
        public static event StatusEventHandler StatusChanged;

        internal static LicenseSubscriptionManager SubscriptionManager { get; } = new LicenseSubscriptionManager(Path.Combine(strDataFolder, "Subscriptions.xml"));
        internal static RegistrationManager RegistrationManager { get; } = new RegistrationManager(strDataFolder);

        /// <summary>
        /// Shows a message to the user. Tests put their own in its place.
        /// </summary>
        internal static Action<string> ShowMessage = strMessage => MessageBox.Show(strMessage, "Brightfield Labs License Manager");

        /// <summary>
        /// Opens the manager window; with /unlock, the window for an unlock code instead.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            // An exact, case-sensitive match: "/Unlock" opens the manager window instead.
            if (args.Contains("/unlock"))
                EnterUnlockCode();
            else
                System.Windows.Forms.Application.Run(CreateManagerForm());
        }

        internal static LicenseManagerForm CreateManagerForm()
        {
            LicenseManagerForm form = new LicenseManagerForm();
            // The window runs Load itself; the /unlock path never opens this window, so it never
            // runs Load.
            form.LoadDelegate = Load;
            form.AddLicensesClicked += (sender, e) => AddLicenses();
            form.RemoveLicensesClicked += RemoveLicenses;
            form.EditUserInfoClicked += (sender, e) => EditUserInfo();
            form.ManualRegistrationClicked += (sender, e) => RegisterManually();
            return form;
        }

        public static void LogEvent(string strFormat, params object[] args)
        {
            // AppendAllText creates the file but not its folder, so without this the first log
            // line on a new machine would throw. The call does nothing if the folder already
            // exists.
            Directory.CreateDirectory(strDataFolder);
            // strFormat is parsed for placeholders, so a literal brace in it throws
            // FormatException. Argument values, such as raw registration text, may hold braces
            // freely. "{0:u}" gives the form yyyy-MM-dd HH:mm:ssZ, which is correct because the
            // time is UTC.
            File.AppendAllText(strLogFile, string.Format("{0:u} {1}\n", DateTime.UtcNow, string.Format(strFormat, args)));
        }

        public static IEnumerable<License> GetLicenses()
        {
            // The file is read again on every call, so each caller sees the last save.
            return LicenseFile.Load(strLicenseFile);
        }

        static void Load()
        {
            // Must come first: the user-info listeners, and RegisterOnline's check of the user and
            // the registration dates, read what this loads.
            RegistrationManager.Load();
            OnUserInfoChanged();
            OnLicensesChanged();
            // Runs before RegisterOnline, and a failure here is only logged, so it never stops the
            // registration attempt.
            CheckSubscriptions();
            RegisterOnline();
        }

        static void OnUserInfoChanged()
        {
            if (UserInfoChanged != null)
                UserInfoChanged(null, EventArgs.Empty);
        }

        static void OnLicensesChanged()
        {
            if (LicensesChanged != null)
                LicensesChanged(null, EventArgs.Empty);
        }

        static void OnStatusChanged(bool bRegistering, string strStatus)
        {
            if (StatusChanged != null)
                StatusChanged(bRegistering, strStatus);
        }

        static void AddLicenses()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Add Licenses";
                dialog.Filter = "License files (*.xml)|*.xml|All files (*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                    AddLicenses(dialog.FileName);
            }
        }

        /// <summary>
        /// Valid licences from the file replace stored licences of the same product; each refused
        /// licence is named to the user and logged.
        /// </summary>
        internal static void AddLicenses(string strFile)
        {
            // A file that cannot be read as licences also comes back empty, so it gets the same
            // "holds no license" message.
            License[] aoNew = LicenseFile.Load(strFile).ToArray();
            if (aoNew.Length == 0)
            {
                ShowMessage(string.Format("The file '{0}' holds no license.", strFile));
                return;
            }
            List<License> lstLicenses = GetLicenses().ToList();
            bool bAdded = false;
            foreach (License license in aoNew)
            {
                if (license.VerifyLicense())
                {
                    // Keeps at most one stored licence per ProductID. If the file holds two valid
                    // licences for one product, the later one wins.
                    lstLicenses.RemoveAll(l => l.ProductID == license.ProductID);
                    lstLicenses.Add(license);
                    bAdded = true;
                }
                else
                {
                    LogEvent("The license of '{0}' (serial {1}) in '{2}' is invalid.", license.Product, license.Serial, strFile);
                    ShowMessage(string.Format("The license of {0} (serial {1}) is not valid and was not added.", license.Product, license.Serial));
                }
            }
            // If every licence was refused, nothing is saved, raised or registered, and the stored
            // file stays exactly as it was.
            if (bAdded)
            {
                LicenseFile.Save(strLicenseFile, lstLicenses.ToArray());
                OnLicensesChanged();
                RegisterOnline();
            }
        }

        internal static void RemoveLicenses(IEnumerable<string> productids)
        {
            // An empty selection neither rewrites the file nor raises LicensesChanged.
            if (!productids.Any())
                return;
            LicenseFile.Save(strLicenseFile, GetLicenses().Where(l => !productids.Contains(l.ProductID)).ToArray());
            OnLicensesChanged();
        }

        /// <summary>
        /// Returns false when the user cancels the dialog.
        /// </summary>
        internal static bool EditUserInfo()
        {
            // The dialog edits a copy, so Cancel leaves the stored user untouched.
            using (UserInfoForm dialog = new UserInfoForm(RegistrationManager.User.Clone()))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                RegistrationManager.User = dialog.User;
            }
            RegistrationManager.Save();
            OnUserInfoChanged();
            // Comes after the save and the event, so the server gets the details the window
            // already shows.
            RegisterOnline();
            return true;
        }

        static RegistrationRequest CreateRegistrationRequest()
        {
            License[] aoLicenses = GetLicenses().ToArray();
            Func<License, ProductRegInfo> regInfo = l => new ProductRegInfo() { ProductID = l.ProductID, Serial = l.Serial };
            RegistrationRequest request = new RegistrationRequest();
            request.User = RegistrationManager.User;
            request.ProductRegistrations = aoLicenses.Select(regInfo).ToArray();
            // A Subscription licence appears in both lists. The type match is exact and
            // case-sensitive.
            request.ProductSubscriptions = aoLicenses.Where(l => l.Type == "Subscription").Select(regInfo).ToArray();
            return request;
        }

        internal static void RegisterManually()
        {
            // The details dialog opens only when the stored user is not valid; cancelling it
            // abandons the manual registration.
            if (!RegistrationManager.User.IsValid && !EditUserInfo())
                return;
            using (ManualRegistrationForm dialog = new ManualRegistrationForm())
            {
                dialog.RegistrationData = CreateRegistrationRequest().ToZippedXml();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string strFailure = ApplyResponse(dialog.Response);
                    if (strFailure != null)
                        ShowMessage(strFailure);
                }
            }
        }

        /// <summary>
        /// Keeps the registration and the subscriptions that a response grants. Returns null when
        /// they were kept, else what went wrong, for the user.
        /// </summary>
        static string ApplyResponse(RegistrationRequestResponse response)
        {
            if (!response.Success)
                return response.FailureResponse ?? "The registration was refused.";
            // Subscriptions are kept and the window is refreshed even when the registration in the
            // response is refused.
            bool bRegistered = AddRegistration(response.Registration);
            // A response with no Subscriptions element counts as none.
            foreach (string strSubscription in response.Subscriptions ?? new string[0])
                SubscriptionManager.Add(strSubscription);
            OnLicensesChanged();
            return bRegistered ? null : "The registration in the response is not valid.";
        }

        /// <summary>
        /// A registration block that does not parse or fails its signature check is logged and refused.
        /// </summary>
        static bool AddRegistration(string strRegistration)
        {
            // Any exception, for example from text that does not parse, becomes a logged refusal
            // rather than an error shown to the user.
            try
            {
                return RegistrationManager.Add(Registration.FromString(strRegistration));
            }
            catch (Exception ex)
            {
                LogEvent("The following registration could not be read:\n{0}\n{1}", strRegistration, ex.Message);
                return false;
            }
        }

        internal static void EnterUnlockCode()
        {
            // The manager window's Load never runs on this path, so the stored registrations are
            // loaded here before one is added.
            RegistrationManager.Load();
            using (UnlockCodeForm form = new UnlockCodeForm())
            {
                form.ShowDialog();
                // A null UnlockCode means the dialog closed without a code; nothing is shown then.
                if (form.UnlockCode != null && !AddRegistration(form.UnlockCode))
                    ShowMessage("The unlock code is not a valid registration and was not saved.");
            }
        }

        /// <summary>
        /// Registers with the licensing server when the user's details are complete and some licence
        /// is not registered yet. The outcome goes to the status bar.
        /// </summary>
        internal static void RegisterOnline()
        {
            // A date of DateTime.MinValue means "not registered". With no licences at all, All is
            // true and the server is not called.
            if (!RegistrationManager.User.IsValid || GetLicenses().All(l => RegistrationManager.GetSerialRegistrationDate(l.ProductID, l.Serial) != DateTime.MinValue))
                return;
            // The status always ends with a false call, even after an exception, so the window
            // never stays in its registering state.
            OnStatusChanged(true, "Registering with the licensing server...");
            string strStatus;
            try
            {
                using (ProductRegistrationService service = new ProductRegistrationService())
                {
                    service.Url = LicensingServicesLocator.RegistrationService;
                    // ApplyResponse returns null on success; any other text is the failure shown
                    // in the status bar.
                    strStatus = ApplyResponse(service.Register(CreateRegistrationRequest())) ?? "The products were registered.";
                }
            }
            catch (Exception ex)
            {
                LogEvent("Registering online failed:\n{0}", ex.Message);
                strStatus = ex.Message;
            }
            OnStatusChanged(false, strStatus);
        }

        /// <summary>
        /// Asks the licensing server for the subscription of each Subscription licence. A refusal or
        /// a failure is logged, and the licence's expiry stays unknown.
        /// </summary>
        internal static void CheckSubscriptions()
        {
            License[] aoSubscriptions = GetLicenses().Where(l => l.Type == "Subscription").ToArray();
            foreach (License license in aoSubscriptions)
            {
                try
                {
                    using (LicenseSubscriptionService service = new LicenseSubscriptionService())
                    {
                        service.Url = LicensingServicesLocator.SubscriptionService;
                        // Each licence gets its own try, so one failed check does not skip the
                        // rest.
                        SubscriptionManager.Add(service.GetSubscriptionInfo(license.ProductID, license.Serial));
                    }
                }
                catch (Exception ex)
                {
                    LogEvent("Checking the subscription of '{0}' (serial {1}) failed:\n{2}", license.Product, license.Serial, ex.Message);
                }
            }
            // Raised whenever a Subscription licence exists, even if every check failed, so the
            // window can show those subscriptions as unknown.
            if (aoSubscriptions.Length > 0)
                OnLicensesChanged();
        }
    }
}
