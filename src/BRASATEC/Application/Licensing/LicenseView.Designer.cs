using System.Drawing;

namespace BRASATEC.Application.Licensing
{
    partial class LicenseView {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btRemoveLicense;
        private System.Windows.Forms.Button btAddLicense;
        private System.Windows.Forms.ListView lvLicenses;
        private System.Windows.Forms.ColumnHeader chProduct;
        private System.Windows.Forms.ColumnHeader chUser;
        private System.Windows.Forms.ColumnHeader chSerial;
        private System.Windows.Forms.ColumnHeader chSize;
        private System.Windows.Forms.ColumnHeader chRegistered;
        private System.Windows.Forms.ColumnHeader chSubscription;
        private System.Windows.Forms.TableLayoutPanel table;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btRemoveLicense = new System.Windows.Forms.Button();
            this.btAddLicense = new System.Windows.Forms.Button();
            this.lvLicenses = new System.Windows.Forms.ListView();
            this.chProduct = new System.Windows.Forms.ColumnHeader();
            this.chUser = new System.Windows.Forms.ColumnHeader();
            this.chSerial = new System.Windows.Forms.ColumnHeader();
            this.chSize = new System.Windows.Forms.ColumnHeader();
            this.chRegistered = new System.Windows.Forms.ColumnHeader();
            this.chSubscription = new System.Windows.Forms.ColumnHeader();
            this.table = new System.Windows.Forms.TableLayoutPanel();
            this.table.SuspendLayout();
            this.SuspendLayout();
            // 
            // btRemoveLicense
            // 
            this.btRemoveLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btRemoveLicense.AutoSize = true;
            this.btRemoveLicense.Location = new System.Drawing.Point(85, 277);
            this.btRemoveLicense.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.btRemoveLicense.Name = "btRemoveLicense";
            this.btRemoveLicense.Size = new System.Drawing.Size(75, 23);
            this.btRemoveLicense.TabIndex = 1;
            this.btRemoveLicense.Text = "Remove";
            this.btRemoveLicense.UseVisualStyleBackColor = true;
            this.btRemoveLicense.Click += new System.EventHandler(this.btRemoveLicense_Click);
            // 
            // btAddLicense
            // 
            this.btAddLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddLicense.AutoSize = true;
            this.btAddLicense.Location = new System.Drawing.Point(0, 277);
            this.btAddLicense.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this.btAddLicense.Name = "btAddLicense";
            this.btAddLicense.Size = new System.Drawing.Size(75, 23);
            this.btAddLicense.TabIndex = 0;
            this.btAddLicense.Text = "Add...";
            this.btAddLicense.UseVisualStyleBackColor = true;
            // 
            // lvLicenses
            // 
            this.lvLicenses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chProduct,
            this.chUser,
            this.chSerial,
            this.chSize,
            this.chRegistered,
            this.chSubscription});
            this.table.SetColumnSpan(this.lvLicenses, 2);
            this.lvLicenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLicenses.FullRowSelect = true;
            this.lvLicenses.GridLines = true;
            this.lvLicenses.Location = new System.Drawing.Point(0, 0);
            this.lvLicenses.Margin = new System.Windows.Forms.Padding(0);
            this.lvLicenses.Name = "lvLicenses";
            this.lvLicenses.Size = new System.Drawing.Size(600, 267);
            this.lvLicenses.TabIndex = 2;
            this.lvLicenses.UseCompatibleStateImageBehavior = false;
            this.lvLicenses.View = System.Windows.Forms.View.Details;
            // 
            // chProduct
            // 
            this.chProduct.Text = "Product";
            this.chProduct.Width = 150;
            // 
            // chUser
            // 
            this.chUser.Text = "User/Organization";
            this.chUser.Width = 200;
            // 
            // chSerial
            // 
            this.chSerial.Text = "Serial";
            this.chSerial.Width = 100;
            // 
            // chSize
            // 
            this.chSize.Text = "Size";
            this.chSize.Width = 100;
            // 
            // chRegistered
            // 
            this.chRegistered.Text = "Registered";
            this.chRegistered.Width = 100;
            // 
            // chSubscription
            // 
            this.chSubscription.Text = "Expiration";
            this.chSubscription.Width = 100;
            // 
            // table
            // 
            this.table.ColumnCount = 2;
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table.Controls.Add(this.lvLicenses, 0, 0);
            this.table.Controls.Add(this.btRemoveLicense, 1, 1);
            this.table.Controls.Add(this.btAddLicense, 0, 1);
            this.table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table.Location = new System.Drawing.Point(0, 0);
            this.table.Name = "table";
            this.table.RowCount = 2;
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.table.Size = new System.Drawing.Size(600, 300);
            this.table.TabIndex = 3;
            // 
            // LicenseView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.table);
            this.Name = "LicenseView";
            this.Size = new System.Drawing.Size(600, 300);
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
