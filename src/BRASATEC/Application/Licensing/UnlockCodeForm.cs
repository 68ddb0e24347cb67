/*
 * Dialog that collects a pasted registration block and exposes it through UnlockCode once the user
 * saves. Save stays disabled until the trimmed text starts with <Registration> and ends with
 * </Registration>. The same check is used to prefill the box from the clipboard on load.
 */
using System;
using System.Windows.Forms;

namespace BRASATEC.Application.Licensing
{
    internal partial class UnlockCodeForm : Form
    {
        /// <summary>
        /// Stays null if the dialog is closed without pressing Save.
        /// </summary>
        public string UnlockCode { get; private set; }

        public UnlockCodeForm()
        {
            InitializeComponent();
        }

        private void UnlockCodeForm_Load(object sender, EventArgs e)
        {
            this.toolStripButtonSave.Enabled = false;
            if (System.Windows.Forms.Clipboard.ContainsText())
            {
                string clipboardText = Clipboard.GetText().Trim();
                if (clipboardText.StartsWith("<Registration>") && clipboardText.EndsWith("</Registration>"))
                {
                    this.toolStripStatusLabel.Text = "This registration was found on the clipboard.";
                    // Setting Text raises TextChanged, which enables Save for this prefilled code.
                    this.txtUnlockCode.Text = clipboardText;
                }
            }
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            this.UnlockCode = this.txtUnlockCode.Text.Trim();
            Close();
        }

        private void txtUnlockCode_TextChanged(object sender, EventArgs e)
        {
            string code = this.txtUnlockCode.Text.Trim();
            // This handler only turns Save on; it never turns it off again.
            if (code.StartsWith("<Registration>") && code.EndsWith("</Registration>"))
            {
                this.toolStripButtonSave.Enabled = true;
            }
        }
    }
}
