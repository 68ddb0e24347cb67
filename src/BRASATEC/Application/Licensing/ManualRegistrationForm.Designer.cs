using System.Drawing;

namespace BRASATEC.Application.Licensing
{
    partial class ManualRegistrationForm {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblSteps;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.TableLayoutPanel tableData;
        private System.Windows.Forms.LinkLabel lnkWebsite;
        private System.Windows.Forms.LinkLabel lnkCopy;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.LinkLabel lnkPaste;
        private System.Windows.Forms.Label lblStep4;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.TextBox txtRegData;
        private System.Windows.Forms.TextBox txtUnlockCode;
        private System.Windows.Forms.ToolTip tooltip;
        private System.Windows.Forms.TableLayoutPanel tableMain;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualRegistrationForm));
            this.lblSteps = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tableData = new System.Windows.Forms.TableLayoutPanel();
            this.lnkPaste = new System.Windows.Forms.LinkLabel();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.lnkCopy = new System.Windows.Forms.LinkLabel();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.txtRegData = new System.Windows.Forms.TextBox();
            this.txtUnlockCode = new System.Windows.Forms.TextBox();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.tableMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableData.SuspendLayout();
            this.tableMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSteps
            // 
            this.lblSteps.AutoSize = true;
            this.lblSteps.Location = new System.Drawing.Point(3, 0);
            this.lblSteps.Margin = new System.Windows.Forms.Padding(3, 0, 3, 15);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(277, 13);
            this.lblSteps.TabIndex = 2;
            this.lblSteps.Text = "Please follow the following steps to register your software:";
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.AutoSize = true;
            this.btOK.Location = new System.Drawing.Point(410, 525);
            this.btOK.Margin = new System.Windows.Forms.Padding(0, 10, 6, 0);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 0;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.AutoSize = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(491, 525);
            this.btCancel.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // tableData
            // 
            this.tableData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableData.ColumnCount = 2;
            this.tableMain.SetColumnSpan(this.tableData, 2);
            this.tableData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableData.Controls.Add(this.lblStep4, 0, 5);
            this.tableData.Controls.Add(this.lblStep2, 0, 2);
            this.tableData.Controls.Add(this.lblSteps, 0, 0);
            this.tableData.Controls.Add(this.lnkWebsite, 0, 1);
            this.tableData.Controls.Add(this.lblStep3, 0, 4);
            this.tableData.Controls.Add(this.txtRegData, 0, 3);
            this.tableData.Controls.Add(this.txtUnlockCode, 0, 6);
            this.tableData.Controls.Add(this.lnkCopy, 1, 2);
            this.tableData.Controls.Add(this.lnkPaste, 1, 5);
            this.tableData.Location = new System.Drawing.Point(0, 0);
            this.tableData.Margin = new System.Windows.Forms.Padding(0);
            this.tableData.Name = "tableData";
            this.tableData.RowCount = 7;
            this.tableData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableData.Size = new System.Drawing.Size(566, 515);
            this.tableData.TabIndex = 3;
            // 
            // lnkPaste
            // 
            this.lnkPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkPaste.AutoSize = true;
            this.lnkPaste.Location = new System.Drawing.Point(460, 293);
            this.lnkPaste.Margin = new System.Windows.Forms.Padding(3);
            this.lnkPaste.Name = "lnkPaste";
            this.lnkPaste.Size = new System.Drawing.Size(103, 13);
            this.lnkPaste.TabIndex = 1;
            this.lnkPaste.TabStop = true;
            this.lnkPaste.Text = "Paste from clipboard";
            this.lnkPaste.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnkPaste.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPaste_LinkClicked);
            // 
            // lblStep4
            // 
            this.lblStep4.AutoSize = true;
            this.lblStep4.Location = new System.Drawing.Point(3, 293);
            this.lblStep4.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(404, 13);
            this.lblStep4.TabIndex = 0;
            this.lblStep4.Text = "Step 4: Copy and paste the unlock code from the registration page to the box below" +
                ".";
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.AutoSize = true;
            this.tableData.SetColumnSpan(this.lnkWebsite, 2);
            this.lnkWebsite.Location = new System.Drawing.Point(3, 31);
            this.lnkWebsite.Margin = new System.Windows.Forms.Padding(3);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.Size = new System.Drawing.Size(323, 13);
            this.lnkWebsite.TabIndex = 0;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Text = "Step 1: Click here to visit the registration page in your web browser.";
            this.tooltip.SetToolTip(this.lnkWebsite, resources.GetString("lnkWebsite.ToolTip"));
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
            // 
            // lnkCopy
            // 
            this.lnkCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkCopy.AutoSize = true;
            this.lnkCopy.Location = new System.Drawing.Point(474, 50);
            this.lnkCopy.Margin = new System.Windows.Forms.Padding(3);
            this.lnkCopy.Name = "lnkCopy";
            this.lnkCopy.Size = new System.Drawing.Size(89, 13);
            this.lnkCopy.TabIndex = 1;
            this.lnkCopy.TabStop = true;
            this.lnkCopy.Text = "Copy to clipboard";
            this.lnkCopy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnkCopy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCopy_LinkClicked);
            // 
            // lblStep2
            // 
            this.lblStep2.AutoSize = true;
            this.lblStep2.Location = new System.Drawing.Point(3, 50);
            this.lblStep2.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(354, 13);
            this.lblStep2.TabIndex = 0;
            this.lblStep2.Text = "Step 2: Copy and paste the text below to the box on the registration page.";
            // 
            // lblStep3
            // 
            this.lblStep3.AutoSize = true;
            this.tableData.SetColumnSpan(this.lblStep3, 2);
            this.lblStep3.Location = new System.Drawing.Point(3, 274);
            this.lblStep3.Margin = new System.Windows.Forms.Padding(3);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(265, 13);
            this.lblStep3.TabIndex = 1;
            this.lblStep3.Text = "Step 3: Follow the instructions on the registration page.";
            // 
            // txtRegData
            // 
            this.txtRegData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegData.BackColor = System.Drawing.SystemColors.Window;
            this.tableData.SetColumnSpan(this.txtRegData, 2);
            this.txtRegData.Location = new System.Drawing.Point(10, 69);
            this.txtRegData.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.txtRegData.Multiline = true;
            this.txtRegData.Name = "txtRegData";
            this.txtRegData.ReadOnly = true;
            this.txtRegData.Size = new System.Drawing.Size(553, 199);
            this.txtRegData.TabIndex = 4;
            // 
            // txtUnlockCode
            // 
            this.txtUnlockCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUnlockCode.BackColor = System.Drawing.SystemColors.Window;
            this.tableData.SetColumnSpan(this.txtUnlockCode, 2);
            this.txtUnlockCode.Location = new System.Drawing.Point(10, 312);
            this.txtUnlockCode.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.txtUnlockCode.Multiline = true;
            this.txtUnlockCode.Name = "txtUnlockCode";
            this.txtUnlockCode.Size = new System.Drawing.Size(553, 200);
            this.txtUnlockCode.TabIndex = 5;
            // 
            // tooltip
            // 
            this.tooltip.AutoPopDelay = 8000;
            this.tooltip.InitialDelay = 500;
            this.tooltip.ReshowDelay = 100;
            // 
            // tableMain
            // 
            this.tableMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableMain.ColumnCount = 2;
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableMain.Controls.Add(this.btCancel, 1, 1);
            this.tableMain.Controls.Add(this.tableData, 0, 0);
            this.tableMain.Controls.Add(this.btOK, 0, 1);
            this.tableMain.Location = new System.Drawing.Point(9, 9);
            this.tableMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableMain.Name = "tableMain";
            this.tableMain.RowCount = 2;
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.Size = new System.Drawing.Size(566, 548);
            this.tableMain.TabIndex = 4;
            // 
            // ManualRegistrationForm
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(584, 566);
            this.Controls.Add(this.tableMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(600, 600);
            this.Name = "ManualRegistrationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registration";
            this.tableData.ResumeLayout(false);
            this.tableData.PerformLayout();
            this.tableMain.ResumeLayout(false);
            this.tableMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
