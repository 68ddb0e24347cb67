using System;
using System.Windows.Forms;

using BRASATEC.Data;

namespace BRASATEC.Application.Licensing {
    /// <summary>
    /// The form that displays the information needed for the manual registration process.  
    /// The end user can copy the registration token for use at a web page, and they can
    /// copy and paste the unlock code provided at the web page to suit.
    /// </summary>
    public partial class ManualRegistrationForm : Form {
        
        /// <summary>
        /// Constructor for new ManualRegistrationForm
        /// </summary>
        public ManualRegistrationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the registration data to the given string.
        /// </summary>
        public string RegistrationData {
            set { this.txtRegData.Text = value; }
        }

        /// <summary>
        /// Returns the registration response parsed from the unlock code after the form has been dismissed.
        /// </summary>
        public RegistrationRequestResponse Response {
            // The unlock code is parsed afresh on every read from the current box text. Any
            // failure becomes an unsuccessful response carrying a message for the user, instead of
            // an exception.
            get {
                try {
                    // Whitespace around pasted text is removed before decoding.
                    return RegistrationRequestResponse.FromZippedXml(txtUnlockCode.Text.Trim());
                } catch (Exception ex) {
                    string strError = string.Format("The text used does not seem to be a valid registration response.  Please check to make sure all data was entered exactly as shown.\n\nMore info: {0}", ex.Message);
                    return new RegistrationRequestResponse() { Success = false, FailureResponse = strError };
                }
            }
        }

        /// <summary>
        /// Called when the website link is clicked.  
        /// </summary>
        private void lnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try
            {
                // If the page cannot be opened automatically, the user is shown the address to
                // open by hand.
                System.Diagnostics.Process.Start(LicensingServicesLocator.ManualRegistrationPage);
            } catch {
                MessageBox.Show("We could not automatically launch the browser window.  Please open your web browser to the following address:\n\nhttp://www.registration.example/userregistration.aspx", "Manual registration", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void lnkCopy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The whole request text is copied so that it can be pasted unchanged into the
            // registration page.
            Clipboard.SetText(this.txtRegData.Text, TextDataFormat.UnicodeText);
        }

        private void lnkPaste_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Clipboard contents that are not text leave the box unchanged.
            if (Clipboard.ContainsText()) {
                this.txtUnlockCode.Text = Clipboard.GetText();
            }
        }

        private void btOK_Click(object sender, EventArgs e) {
            // OK is set here explicitly, while Cancel comes from btCancel's DialogResult and the
            // form's CancelButton.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
