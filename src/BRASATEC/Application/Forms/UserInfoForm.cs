using System.Drawing;
using System.Windows.Forms;
using BRASATEC.Application.Licensing;

namespace BRASATEC.Application.Forms
{
    /// <summary>
    /// The dialog in which the user edits the registration details. It edits the UserInfo it is
    /// given, so callers hand it a copy and keep the copy only on OK.
    /// </summary>
    class UserInfoForm : Form
    {
        public UserInfoForm(UserInfo user)
        {
            User = user;
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            grid.ToolbarVisible = false;
            grid.PropertySort = PropertySort.NoSort;
            grid.SelectedObject = user;
            Button btOK = new Button();
            btOK.Text = "OK";
            btOK.DialogResult = DialogResult.OK;
            Button btCancel = new Button();
            btCancel.Text = "Cancel";
            btCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.AutoSize = true;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Controls.Add(btCancel);
            panelButtons.Controls.Add(btOK);
            this.Controls.Add(grid);
            this.Controls.Add(panelButtons);
            this.AcceptButton = btOK;
            this.CancelButton = btCancel;
            this.ClientSize = new Size(400, 420);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Registration Details";
        }

        public UserInfo User { get; private set; }
    }
}
