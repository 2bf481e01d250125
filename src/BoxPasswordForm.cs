using System;
using System.Windows.Forms;

namespace ScanBoxLink
{
    public partial class BoxPasswordForm : Form
    {
        private ScanBoxLinkForm SBL;

        private static string CurrentBoxPWD;

        public BoxPasswordForm()
        {
            InitializeComponent();
        }

        public BoxPasswordForm(ScanBoxLinkForm _SBL)
        {
            InitializeComponent();

            CurrentBoxPWD = AppConfiguration.GetCryptAppConfig("CurrentBoxPWD");

            labelBoxPasswordResult.Visible = false;
            SBL = _SBL;
        }

        private void buttonBoxPasswordOk_Click(object sender, EventArgs e)
        {
            if (CurrentBoxPWD == textBoxBoxPassword.Text)
            {
                // Only here does the dialog close with OK, so the caller sees the password as confirmed.
                DialogResult = DialogResult.OK;
            }
            else
            {
                labelBoxPasswordResult.Visible = true;
                textBoxBoxPassword.Text = "";
                textBoxBoxPassword.Focus();
                // The Ok button has no DialogResult of its own, so None keeps the dialog open after
                // a wrong password.
                DialogResult = DialogResult.None;
            }
        }
    }
}
