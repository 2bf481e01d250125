/*
 * Runs the dialog that creates a numbered box on a WebDAV server. The constructor calls GetConfig
 * to load settings into static fields, then decides whether the private-box option is offered. The
 * key handlers keep the box number to digits, capped at 999999999, and keep ':' out of the
 * password. On OK, the click handler builds a colon-separated command string, checks the number
 * against the box ids and names held in ScanBoxLinkForm, and passes the string to the WebDAV
 * client's CreateDir under CurrentServer plus CurrentBasePath. The static fields are shared by all
 * instances and are overwritten each time a form is constructed.
 */
using IPAddressControlLib;
using NLog;
using System;
using System.Net;
using System.Resources;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using WebDAVClient;
using WebDAVClient.Model;

namespace ScanBoxLink
{
    public partial class CreateBoxForm : Form
    {
        private static Logger _logger = LogManager.GetLogger("ScanBoxLink");

        public static string webDavUrl;                                                     // WebDAV Url
        public static string IP;                                                            // WebDAV IP
        public static string Protocol;                                                      // Protocol
        public static string ID;                                                            // WebDAV 계정
        public static string PWD;                                                           // WebDAV 계정 암호
        public static string UserID;                                                        // 로그인 계정
        public static string UserPWD;                                                       // 로그인 계정 암호
        public static string HttpPort;                                                      // HTTP Port
        public static string HttpsPort;                                                     // HTTPS Port
        public static string DownLoadPath;                                                  // 파일 다운로드 경로
        public static string PublicBox;                                                     // 사용자의 Public Box 생성 여부
        public static string CurrentBasePath;
        public static string CurrentServer;
        public static string model;
        public static string basePath;
        
        /// <summary>
        /// GetConfig has to run before the checks below, because they read PublicBox and UserID.
        /// Both must be non-null here, since ToLower is called on them directly.
        /// </summary>
        public CreateBoxForm()
        {
            InitializeComponent();
            GetConfig();

            // Preselects the second auto-delete entry. The entries are loaded from the form's
            // resources in InitializeComponent.
            comboBoxAutoDelete.SelectedIndex = 1;
            // Any PublicBox value other than "false", in any letter case, hides the private
            // option, so the public option checked by the designer is the only choice. With
            // "false", the private option is shown, but the account named "admin" gets it
            // disabled.
            if (!PublicBox.ToLower().Equals("false"))
            {
                radioButtonPrivateBox.Enabled = false;
                radioButtonPrivateBox.Visible = false;
            }
            else
            {
                if (UserID.ToLower().Equals("admin"))
                {
                    radioButtonPrivateBox.Enabled = false;
                }
                else
                {
                    radioButtonPrivateBox.Enabled = true;
                }
            }
        }

        private void textBoxBoxName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace reach the text. Every other typed character is marked
            // handled and dropped.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }

        private void textBoxBoxPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ':' separates the fields of the create request, so it is not taken into the password.
            if (e.KeyChar == ':')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs after each key. A lone "0" is cleared, and any value above 999999999 is replaced by
        /// the cap, so typing 1234567890 leaves 999999999. Empty text after a Backspace, or a
        /// number too long for Int64, makes Parse throw, and the catch leaves the text as it is.
        /// </summary>
        private void textBoxBoxName_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (textBoxBoxName.Text.Equals("0"))
                {
                    textBoxBoxName.Text = "";
                }
                else if (Int64.Parse(textBoxBoxName.Text) > 999999999)
                {
                    textBoxBoxName.Text = "999999999";
                }
            }
            catch (Exception)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds the command as number:number:owner::password:0:autoDelete:flag. For number 123,
        /// public, password pw and auto-delete text D, that gives "123:123:public::pw:0:D:0". A
        /// private box uses ScanBoxLinkForm.UserID as owner and ends in 1. The password text goes
        /// in even when the no-password option is selected, because that option only disables the
        /// text box.
        /// </summary>
        private async void buttonCreateBoxOk_Click(object sender, EventArgs e)
        {
            string commandLine = "";
            bool overlapCheck = false;
            bool overlapNameCheck = false;

            if (radioButtonPublicBox.Checked == true)
            {
                commandLine = textBoxBoxName.Text + ":" + textBoxBoxName.Text + ":" + "public" + "::" + textBoxBoxPassword.Text + ":" + "0" + ":" + comboBoxAutoDelete.Text + ":" + "0";
            }
            else
            {
                commandLine = textBoxBoxName.Text + ":" + textBoxBoxName.Text + ":" + ScanBoxLinkForm.UserID + "::" + textBoxBoxPassword.Text + ":" + "0" + ":" + comboBoxAutoDelete.Text + ":" + "1";
            }

            // Compares the entered number against the first itemCnt ids and names. The loop stops
            // at the first hit, so at most one of the two flags ends up true.
            for (int num = 0; num < ScanBoxLinkForm.itemCnt; num++)
            {
                if (ScanBoxLinkForm.boxIdList[num].Equals(textBoxBoxName.Text))
                {
                    overlapCheck = true;
                    break;
                }
                else if (ScanBoxLinkForm.boxNameList[num].Equals(textBoxBoxName.Text))
                {
                    overlapNameCheck = true;
                    break;
                }
                else
                {
                    overlapCheck = false;
                    continue;
                }
            }

            // The server is contacted only when neither the number nor the name clashes with an
            // existing box.
            if(overlapCheck.Equals(false) && overlapNameCheck.Equals(false))
            {
                try
                {
                    // Authenticates with the configured WebDAV account (ID/PWD), not with the
                    // login account.
                    NetworkCredential credential = new NetworkCredential()
                    {
                        UserName = ID,
                        Password = PWD
                    };
                    Client client = new Client(credential);
                    client.Server = CreateBoxForm.CurrentServer;
                    client.BasePath = CreateBoxForm.CurrentBasePath;

                    // With a password required, the number and the password must both be filled.
                    // If both are empty, the number message is the one shown.
                    if (radioButtonUsingBoxPassword.Checked == true)
                    {
                        if (textBoxBoxName.Text != "" && textBoxBoxPassword.Text != "")
                        {
                            // Server and BasePath are joined by plain concatenation, so the
                            // configured values must fit together as a URL. Any exception from
                            // this await goes to the catch below, which shows it to the user and
                            // logs it.
                            await client.CreateDir(client.Server + client.BasePath, commandLine);

                            this.Cursor = Cursors.Default;
                            MessageBox.Show(rm.GetString("msgCreateBoxComplete"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // The form closes only after a successful create. Every warning path
                            // leaves it open for correction.
                            this.Close();
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            if (textBoxBoxName.Text == "")
                            {
                                MessageBox.Show(rm.GetString("msgInputBoxName"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show(rm.GetString("msgInputBoxPassword"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        // Without a password, only the box number is required.
                        if (textBoxBoxName.Text != "")
                        {
                            await client.CreateDir(client.Server + client.BasePath, commandLine);

                            this.Cursor = Cursors.Default;
                            MessageBox.Show(rm.GetString("msgCreateBoxComplete"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.Close();
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(rm.GetString("msgInputBoxName"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                catch(Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    // The failure text is the resource message followed directly by the
                    // exception's message.
                    MessageBox.Show(rm.GetString("msgCreateBoxFailed") + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _logger.Error(string.Format("Box 생성에 실패하였습니다.\r\n[{0}\r\n{1}]", ex.Message, ex.StackTrace));
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                if (overlapCheck.Equals(true))
                {
                    MessageBox.Show(rm.GetString("msgBoxNumExist"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (overlapNameCheck.Equals(true))
                {
                    MessageBox.Show(rm.GetString("msgBoxNameExist"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// The password box is enabled only while the use-password option is checked. Unchecking
        /// that option disables the box but keeps its text.
        /// </summary>
        private void radioButtonUsingBoxPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonUsingBoxPassword.Checked == true)
            {
                textBoxBoxPassword.Enabled = true;
            }
            else
            {
                textBoxBoxPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the shared static fields from app configuration. ID, PWD, UserID and UserPWD are
        /// read through GetCryptAppConfig, and every other key is read as plain text. Calling it
        /// again reloads the values for every instance, since the fields are static.
        /// </summary>
        public void GetConfig()
        {
            IP = AppConfiguration.GetAppConfig("IP");
            Protocol = AppConfiguration.GetAppConfig("Protocol");
            ID = AppConfiguration.GetCryptAppConfig("ID");
            PWD = AppConfiguration.GetCryptAppConfig("PWD");
            UserID = AppConfiguration.GetCryptAppConfig("UserID");
            UserPWD = AppConfiguration.GetCryptAppConfig("UserPWD");
            HttpPort = AppConfiguration.GetAppConfig("HttpPort");
            HttpsPort = AppConfiguration.GetAppConfig("HttpsPort");
            DownLoadPath = AppConfiguration.GetAppConfig("DownLoadPath");
            PublicBox = AppConfiguration.GetAppConfig("PublicBox");
            CurrentServer = AppConfiguration.GetAppConfig("CurrentServer");
            CurrentBasePath = AppConfiguration.GetAppConfig("CurrentBasePath");
            model = AppConfiguration.GetAppConfig("Model");
            basePath = AppConfiguration.GetAppConfig("BasePath");
        }
    }
}
