/*
 * A license-manager window that shows the license list and the registration panel, forwards clicks
 * on its child controls to subscribers, and updates itself from static LicenseManagerApp events.
 * On Load it disables the panels and the Close button, then posts a callback that runs
 * LoadDelegate on the UI thread and enables them again. LoadDelegate must be assigned before the
 * form is shown. StatusChanged and the load callback share bLoadFinished, so the Close button
 * stays disabled until loading is done, whatever status arrives meanwhile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRASATEC.Forms.Controls;
namespace BRASATEC.Application.Licensing
{
    /// <summary>
    /// The view of the license manager.
    /// </summary>
    class LicenseManagerForm : Form
    {
        /// <summary>
        /// Set only after LoadDelegate returns; until then StatusChanged cannot enable the Close
        /// button.
        /// </summary>
        bool bLoadFinished = false;
        IContainer components = null;
        StatusStrip status;
        ToolStripStatusLabel labelStatus;
        SplitContainer splitMain;
        GroupPanel groupLicenses;
        Button btClose;
        GroupPanel groupRegistration;
        Label lblRegistration;
        LinkLabel linkEditUserInfo;
        Label lblRegisteredTo;
        Label lblUserInfo;
        TableLayoutPanel tableRegistration;
        LicenseView viewLicenses;
        Label lblManualReg;
        TableLayoutPanel tableUserInfo;
        Button btManualRegister;
        TableLayoutPanel tableMain;
        /// <summary>
        /// Run once, on the UI thread, after the form is shown.
        /// </summary>
        internal MethodInvoker LoadDelegate { get; set; }
        /// <summary>
        /// The add and remove accessors attach handlers straight to the LicenseView, so the form
        /// keeps no list of these handlers itself.
        /// </summary>
        public event EventHandler AddLicensesClicked
        {
            add { this.viewLicenses.AddLicensesClicked += value; }
            remove { this.viewLicenses.AddLicensesClicked -= value; }
        }
        public event RemoveLicensesHandler RemoveLicensesClicked
        {
            add { this.viewLicenses.RemoveLicensesClicked += value; }
            remove { this.viewLicenses.RemoveLicensesClicked -= value; }
        }
        EventHandler eventEditUser;
        public event EventHandler EditUserInfoClicked
        {
            // A handler already in the invocation list is not added again, so subscribing it twice
            // still makes it run once per click.
            add { if (this.eventEditUser == null || !this.eventEditUser.GetInvocationList().Contains(value)) this.eventEditUser += value; }
            remove { this.eventEditUser -= value; }
        }
        public event EventHandler ManualRegistrationClicked
        {
            // Handlers attach straight to the button's Click event, so sender is the button.
            add { this.btManualRegister.Click += value; }
            remove { this.btManualRegister.Click -= value; }
        }
        public LicenseManagerForm()
        {
            this.InitializeComponent();
            // These are static events, so they can be raised from work that does not refer to this
            // form.
            LicenseManagerApp.LicensesChanged += new EventHandler(LicenseManagerApp_LicensesChanged);
            LicenseManagerApp.UserInfoChanged += new EventHandler(LicenseManagerApp_UserInfoChanged);
            LicenseManagerApp.StatusChanged += new StatusEventHandler(LicenseManagerApp_StatusChanged);
        }
        private void LicenseManagerForm_Load(object sender, EventArgs e)
        {
            groupRegistration.Enabled = false;
            groupLicenses.Enabled = false;
            btClose.Enabled = false;
            // BeginInvoke queues the work to run after Load returns, so the window can appear
            // first. DoEvents then lets the disabled controls and the wait cursor paint before
            // LoadDelegate holds the UI thread.
            BeginInvoke((Action)(() =>
                {
                    Cursor = Cursors.WaitCursor;
                    System.Windows.Forms.Application.DoEvents();
                    this.LoadDelegate();
                    bLoadFinished = true;
                    groupRegistration.Enabled = true;
                    groupLicenses.Enabled = true;
                    btClose.Enabled = true;
                    Cursor = Cursors.Default;
                }));
        }
        private void LicenseManagerApp_LicensesChanged(object sender, EventArgs e)
        {
            // Only pumps pending messages so the window repaints while longer work continues on
            // the UI thread.
            System.Windows.Forms.Application.DoEvents();
        }
        private void LicenseManagerApp_UserInfoChanged(object sender, EventArgs e)
        {
            this.lblUserInfo.Text = LicenseManagerApp.RegistrationManager.User.ToString();
            System.Windows.Forms.Application.DoEvents();
        }
        private void LicenseManagerApp_StatusChanged(bool bRegistering, string strStatus)
        {
            // For example, a status with bRegistering false that arrives during loading still
            // leaves Close disabled, because bLoadFinished is false.
            this.btClose.Enabled = !bRegistering & bLoadFinished;
            this.btManualRegister.Enabled = !bRegistering;
            this.labelStatus.Text = strStatus;
            System.Windows.Forms.Application.DoEvents();
        }
        private void linkEditUserInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link label is passed on as sender.
            if (this.eventEditUser != null)
                this.eventEditUser(sender, EventArgs.Empty);
        }
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseManagerForm));
            this.status = new StatusStrip();
            this.labelStatus = new ToolStripStatusLabel();
            this.splitMain = new SplitContainer();
            this.groupLicenses = new GroupPanel();
            this.groupRegistration = new GroupPanel();
            this.tableRegistration = new TableLayoutPanel();
            this.lblManualReg = new Label();
            this.lblRegistration = new Label();
            this.tableUserInfo = new TableLayoutPanel();
            this.lblUserInfo = new Label();
            this.lblRegisteredTo = new Label();
            this.linkEditUserInfo = new LinkLabel();
            this.btClose = new Button();
            this.btManualRegister = new Button();
            this.viewLicenses = new LicenseView();
            this.tableMain = new TableLayoutPanel();
            this.status.SuspendLayout();
            ((ISupportInitialize)this.splitMain).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.groupLicenses.SuspendLayout();
            this.groupRegistration.SuspendLayout();
            this.tableRegistration.SuspendLayout();
            this.tableUserInfo.SuspendLayout();
            this.tableMain.SuspendLayout();
            this.SuspendLayout();
            // status
            this.status.BackColor = SystemColors.Control;
            this.status.Items.AddRange(new ToolStripItem[] { this.labelStatus });
            this.status.Location = new Point(0, 544);
            this.status.Name = "status";
            this.status.Size = new Size(784, 22);
            this.status.TabIndex = 2;
            this.status.Text = "Status";
            // labelStatus
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(769, 17);
            this.labelStatus.Spring = true;
            this.labelStatus.Text = "Ready";
            this.labelStatus.TextAlign = ContentAlignment.MiddleLeft;
            // splitMain
            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.FixedPanel = FixedPanel.Panel2;
            this.splitMain.Location = new Point(0, 0);
            this.splitMain.Margin = new Padding(0);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = Orientation.Horizontal;
            this.splitMain.Panel1.Controls.Add(this.groupLicenses);
            this.splitMain.Panel1.Padding = new Padding(3);
            this.splitMain.Panel2.Controls.Add(this.groupRegistration);
            this.splitMain.Panel2.Padding = new Padding(3);
            this.splitMain.Size = new Size(784, 508);
            this.splitMain.SplitterDistance = 300;
            this.splitMain.TabIndex = 1;
            // groupLicenses
            this.groupLicenses.BackColor = SystemColors.Window;
            this.groupLicenses.Controls.Add(this.viewLicenses);
            this.groupLicenses.Dock = DockStyle.Fill;
            this.groupLicenses.EndColor = SystemColors.ControlLightLight;
            this.groupLicenses.Location = new Point(3, 3);
            this.groupLicenses.Margin = new Padding(0);
            this.groupLicenses.Name = "groupLicenses";
            this.groupLicenses.ShowClose = false;
            this.groupLicenses.Size = new Size(778, 294);
            this.groupLicenses.StartColor = SystemColors.Control;
            this.groupLicenses.TabIndex = 0;
            this.groupLicenses.TabStop = false;
            this.groupLicenses.Text = "Licenses";
            // groupRegistration
            this.groupRegistration.BackColor = SystemColors.Window;
            this.groupRegistration.Controls.Add(this.tableRegistration);
            this.groupRegistration.Dock = DockStyle.Fill;
            this.groupRegistration.EndColor = SystemColors.ControlLightLight;
            this.groupRegistration.Location = new Point(3, 3);
            this.groupRegistration.Margin = new Padding(0, 5, 0, 0);
            this.groupRegistration.Name = "groupRegistration";
            this.groupRegistration.ShowClose = false;
            this.groupRegistration.Size = new Size(778, 198);
            this.groupRegistration.StartColor = SystemColors.Control;
            this.groupRegistration.TabIndex = 0;
            this.groupRegistration.TabStop = false;
            this.groupRegistration.Text = "Registration";
            // tableRegistration
            this.tableRegistration.ColumnCount = 3;
            this.tableRegistration.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableRegistration.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableRegistration.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableRegistration.Controls.Add(this.btManualRegister, 0, 1);
            this.tableRegistration.Controls.Add(this.lblManualReg, 2, 0);
            this.tableRegistration.Controls.Add(this.lblRegistration, 1, 0);
            this.tableRegistration.Controls.Add(this.tableUserInfo, 0, 0);
            this.tableRegistration.Dock = DockStyle.Fill;
            this.tableRegistration.Location = new Point(0, 20);
            this.tableRegistration.Name = "tableRegistration";
            this.tableRegistration.RowCount = 2;
            this.tableRegistration.RowStyles.Add(new RowStyle());
            this.tableRegistration.RowStyles.Add(new RowStyle());
            this.tableRegistration.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableRegistration.Size = new Size(778, 178);
            this.tableRegistration.TabIndex = 0;
            // lblManualReg
            this.lblManualReg.AutoSize = true;
            this.lblManualReg.Dock = DockStyle.Fill;
            this.lblManualReg.Location = new Point(521, 3);
            this.lblManualReg.Margin = new Padding(3);
            this.lblManualReg.Name = "lblManualReg";
            this.lblManualReg.Size = new Size(254, 65);
            this.lblManualReg.TabIndex = 1;
            this.lblManualReg.Text = resources.GetString("lblManualReg.Text");
            // lblRegistration
            this.lblRegistration.Dock = DockStyle.Fill;
            this.lblRegistration.Location = new Point(262, 3);
            this.lblRegistration.Margin = new Padding(3);
            this.lblRegistration.Name = "lblRegistration";
            this.tableRegistration.SetRowSpan(this.lblRegistration, 2);
            this.lblRegistration.Size = new Size(253, 182);
            this.lblRegistration.TabIndex = 0;
            this.lblRegistration.Text = resources.GetString("lblRegistration.Text");
            this.lblRegistration.UseMnemonic = false;
            // tableUserInfo
            this.tableUserInfo.ColumnCount = 2;
            this.tableUserInfo.ColumnStyles.Add(new ColumnStyle());
            this.tableUserInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableUserInfo.Controls.Add(this.lblUserInfo, 0, 1);
            this.tableUserInfo.Controls.Add(this.lblRegisteredTo, 0, 0);
            this.tableUserInfo.Controls.Add(this.linkEditUserInfo, 1, 0);
            this.tableUserInfo.Dock = DockStyle.Fill;
            this.tableUserInfo.Location = new Point(0, 0);
            this.tableUserInfo.Margin = new Padding(0);
            this.tableUserInfo.Name = "tableUserInfo";
            this.tableUserInfo.RowCount = 2;
            this.tableRegistration.SetRowSpan(this.tableUserInfo, 2);
            this.tableUserInfo.RowStyles.Add(new RowStyle());
            this.tableUserInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableUserInfo.Size = new Size(259, 188);
            this.tableUserInfo.TabIndex = 2;
            // lblUserInfo
            this.lblUserInfo.AutoSize = true;
            this.tableUserInfo.SetColumnSpan(this.lblUserInfo, 2);
            this.lblUserInfo.Location = new Point(3, 23);
            this.lblUserInfo.Name = "lblUserInfo";
            this.lblUserInfo.Size = new Size(0, 13);
            this.lblUserInfo.TabIndex = 2;
            // lblRegisteredTo
            this.lblRegisteredTo.AutoSize = true;
            this.lblRegisteredTo.Location = new Point(3, 3);
            this.lblRegisteredTo.Margin = new Padding(3, 3, 3, 7);
            this.lblRegisteredTo.Name = "lblRegisteredTo";
            this.lblRegisteredTo.Size = new Size(70, 13);
            this.lblRegisteredTo.TabIndex = 0;
            this.lblRegisteredTo.Text = "Registered to";
            // linkEditUserInfo
            this.linkEditUserInfo.AutoSize = true;
            this.linkEditUserInfo.Location = new Point(79, 3);
            this.linkEditUserInfo.Margin = new Padding(3, 3, 3, 7);
            this.linkEditUserInfo.Name = "linkEditUserInfo";
            this.linkEditUserInfo.Size = new Size(40, 13);
            this.linkEditUserInfo.TabIndex = 1;
            this.linkEditUserInfo.TabStop = true;
            this.linkEditUserInfo.Text = "(Edit...)";
            this.linkEditUserInfo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkEditUserInfo_LinkClicked);
            // btClose
            this.btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btClose.AutoSize = true;
            this.btClose.Location = new Point(706, 518);
            this.btClose.Margin = new Padding(3, 10, 3, 3);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(75, 23);
            this.btClose.TabIndex = 0;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // btManualRegister
            this.btManualRegister.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btManualRegister.AutoSize = true;
            this.btManualRegister.Location = new Point(521, 74);
            this.btManualRegister.Name = "btManualRegister";
            this.btManualRegister.Size = new Size(254, 23);
            this.btManualRegister.TabIndex = 3;
            this.btManualRegister.Text = "Register Manually...";
            this.btManualRegister.UseVisualStyleBackColor = true;
            // viewLicenses
            this.viewLicenses.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.viewLicenses.Location = new Point(3, 23);
            this.viewLicenses.Name = "viewLicenses";
            this.viewLicenses.Size = new Size(772, 268);
            this.viewLicenses.TabIndex = 0;
            // tableMain
            this.tableMain.ColumnCount = 1;
            this.tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableMain.Controls.Add(this.btClose, 0, 1);
            this.tableMain.Controls.Add(this.splitMain, 0, 0);
            this.tableMain.Dock = DockStyle.Fill;
            this.tableMain.Location = new Point(0, 0);
            this.tableMain.Margin = new Padding(0);
            this.tableMain.Name = "tableMain";
            this.tableMain.RowCount = 2;
            this.tableMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableMain.RowStyles.Add(new RowStyle());
            this.tableMain.Size = new Size(784, 544);
            this.tableMain.TabIndex = 3;
            // LicenseManagerForm
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(784, 566);
            this.Controls.Add(this.tableMain);
            this.Controls.Add(this.status);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new Size(800, 600);
            this.Name = "LicenseManagerForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Brightfield Labs License Manager";
            this.Load += new EventHandler(this.LicenseManagerForm_Load);
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitMain).EndInit();
            this.splitMain.ResumeLayout(false);
            this.groupLicenses.ResumeLayout(false);
            this.groupRegistration.ResumeLayout(false);
            this.tableRegistration.ResumeLayout(false);
            this.tableRegistration.PerformLayout();
            this.tableUserInfo.ResumeLayout(false);
            this.tableUserInfo.PerformLayout();
            this.tableMain.ResumeLayout(false);
            this.tableMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
