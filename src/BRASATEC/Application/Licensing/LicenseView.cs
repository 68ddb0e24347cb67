/*
 * Lists every known licence and passes the user's add and remove requests to subscribers. The
 * control subscribes to LicenseManagerApp.LicensesChanged when built and rebuilds the whole list
 * on each notification, reading registration and subscription dates from the app's managers.
 * Adding is forwarded straight to the button's Click, while removal is raised through a private
 * event carrying the ProductIDs of the selected rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRASATEC.Application.Licensing
{
    partial class LicenseView : UserControl
    {
        private event RemoveLicensesHandler eventRemove;

        public event EventHandler AddLicensesClicked {
            add { this.btAddLicense.Click += value; }
            remove { this.btAddLicense.Click -= value; }
        }

        public event RemoveLicensesHandler RemoveLicensesClicked {
            // A handler already in the invocation list is not added again, so a subscriber that
            // registers twice is called once per click.
            add { if (eventRemove == null || !eventRemove.GetInvocationList().Contains(value)) eventRemove += value; }
            remove { eventRemove -= value; }
        }

        public LicenseView()
        {
            InitializeComponent();
            LicenseManagerApp.LicensesChanged += new EventHandler(LicensesChanged);
        }

        void LicensesChanged(object sender, EventArgs e)
        {
            RefreshLicenses();
        }

        /// <summary>
        /// With no subscriber the click does nothing. Each row's Tag holds its licence's ProductID,
        /// set in RefreshLicenses; with no rows selected, subscribers get an empty list.
        /// </summary>
        private void btRemoveLicense_Click(object sender, EventArgs e) {
            if (eventRemove != null) {
                List<string> lsProductIDs = new List<string>();
                foreach (ListViewItem lvi in lvLicenses.SelectedItems) {
                    lsProductIDs.Add((string) lvi.Tag);
                }
                eventRemove(lsProductIDs);
            }
        }

        private void RefreshLicenses()
        {
            IEnumerable<License> allLicenses = LicenseManagerApp.GetLicenses();
            // BeginUpdate and EndUpdate hold off repainting while all rows are cleared and
            // rebuilt.
            lvLicenses.BeginUpdate();
            lvLicenses.Items.Clear();

            bool subscription = false;
            foreach (License license in allLicenses) {
                string regDate = "Not registered";
                DateTime dt = LicenseManagerApp.RegistrationManager.GetSerialRegistrationDate(license.ProductID, license.Serial);
                if (dt != DateTime.MinValue) {
                    regDate = dt.ToShortDateString();
                }

                string expDate = string.Empty;
                string product = license.Product;
                // A subscription's name gets one suffix: 'Tool' shows as 'Tool (Subscription)',
                // while a name already ending in '(Subscription)' is left alone. An expiration of
                // DateTime.MinValue means no date is known.
                if (license.Type == "Subscription")
                {
                    if (!product.EndsWith("(Subscription)"))
                    {
                        product += " (Subscription)";
                    }
                    DateTime subDate = LicenseManagerApp.SubscriptionManager.GetSubscriptionExpiration(license.ProductID, license.Serial);
                    if (subDate == DateTime.MinValue)
                    {
                        expDate = "Unknown Subscription";
                    }
                    else
                    {
                        expDate = subDate.ToShortDateString();
                        if (DateTime.Now > subDate)
                        {
                            expDate = string.Format("Expired {0}", subDate.ToShortDateString());
                        }
                    }
                    subscription = true;
                }

                ListViewItem lvi = new ListViewItem(new string[] { product, license.User, license.Serial, license.Size, regDate, expDate });
                lvi.Tag = license.ProductID;
                lvLicenses.Items.Add(lvi);
			}

            // A width of 0 hides the Expiration column when no listed licence is a subscription.
            chSubscription.Width = (subscription ? 100 : 0);

            lvLicenses.EndUpdate();
        }
    }
}
