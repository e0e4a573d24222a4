using System;
using System.Windows.Forms;
using StaticSaverNS.Properties;

namespace StaticSaverNS
{
    /// <summary>
    /// Sets the password that unlocks the screensaver; it is stored only as its hash code.
    /// </summary>
    public partial class StaticSaver_ChangePassword : Form
    {
        public StaticSaver_ChangePassword()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.txtPassword.Text != this.txtConfirm.Text)
            {
                MessageBox.Show("The passwords do not match.", "StaticSaver");
                return;
            }
            // An empty hash means no password, so the screen ends on mouse input again.
            Properties.Settings.Default.strPasswordMD5 = this.txtPassword.Text.Length == 0 ? "" : StaticSaver_Bootstrap.ComputeHashcode(this.txtPassword.Text);
            Properties.Settings.Default.Save();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
