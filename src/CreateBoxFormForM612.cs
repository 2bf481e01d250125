/*
 * A dialog that asks for a box name and creates a WebDAV directory with that name, unless the name
 * already matches a box id or box name held in ScanBoxLinkForm's static lists. The constructor
 * builds the controls and then loads connection settings into static fields, which the OK handler
 * reads to build the client. Typed characters are filtered as they are entered. Enter and Esc are
 * caught at form level through KeyPreview. Each outcome is reported in a message box using
 * localized strings from the assembly's Resources.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using ScanBoxLink.Properties;
using WebDAVClient;
using NLog;
using System.Resources;
using System.Reflection;

namespace ScanBoxLink
{
    public class CreateBoxFormForM612 : Form
    {
        #region Properties
        public static String webDavUrl;

        /// <summary>
        /// These are filled by GetConfig on every construction. Because they are static, each new
        /// dialog overwrites the values that earlier instances or other readers see.
        /// </summary>
        public static String IP;
        public static String Protocol;
        public static String ID;
        public static String PWD;
        public static String UserID;
        public static String UserPWD;
        public static String HttpPort;
        public static String HttpsPort;
        public static String DownLoadPath;
        public static String PublicBox;
        public static String CurrentBasePath;
        public static String CurrentServer;
        public static String model;
        public static String basePath;
        #endregion

        private IContainer components;
        private Label labelInputBoxName;
        private TextBox textBoxBoxName;
        private Button buttonOK;
        private Button buttonCancel;
        private Label labelAlert;

        ResourceManager rm = new ResourceManager("ScanBoxLink.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());

        private static Logger _logger = LogManager.GetLogger("ScanBoxLink");

        #region Constructor
        public CreateBoxFormForM612()
        {
            InitializeComponent();
            // This runs after the controls exist and on every construction, so each dialog picks
            // up the current configuration.
            GetConfig();
        }
        #endregion

        #region Event Handler
        private void textBoxBoxName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any typed key hides the alert label.
            labelAlert.Visible = false;

            // Setting Handled drops the character before the text box receives it. The period, the
            // space and the punctuation below can therefore never be typed into the name.
            if (e.KeyChar == '.')
            {
                textBoxBoxName.Focus();
                e.Handled = true;
            }
            else if (e.KeyChar == ' ')
            {
                textBoxBoxName.Focus();
                e.Handled = true;
            }
            else if (e.KeyChar == '`' ||
                 e.KeyChar == '~' ||
                 e.KeyChar == '!' ||
                 e.KeyChar == '@' ||
                 e.KeyChar == '#' ||
                 e.KeyChar == '$' ||
                 e.KeyChar == '%' ||
                 e.KeyChar == '^' ||
                 e.KeyChar == '&' ||
                 e.KeyChar == '*' ||
                 e.KeyChar == ',' ||
                 e.KeyChar == '?' ||
                 e.KeyChar == '/' ||
                 e.KeyChar == ';' ||
                 e.KeyChar == ':' ||
                 e.KeyChar == '\'' ||
                 e.KeyChar == '"' ||
                 e.KeyChar == '|' ||
                 e.KeyChar == '\\')
            {
                textBoxBoxName.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// KeyPreview is set, so the form sees these keys before the focused control does. They
        /// are taken on key down: the key up of an Enter or Esc that closed a message box, or
        /// that pressed the focused OK button, then does not reach the form again.
        /// </summary>
        private void CreateBoxFormForM612_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyData.Equals(Keys.Return))
            {
                // Enter does nothing while Cancel has focus. KeyData must equal Return exactly, so
                // Shift+Enter or Ctrl+Enter does not submit.
                if (!buttonCancel.Focused)
                {
                    buttonOK_Click(sender, e);
                }
            }
        }

        private async void buttonOK_Click(object sender, EventArgs e)
        {
            String name = textBoxBoxName.Text;

            Boolean isMatchedBoxNum = false;
            Boolean isMatchedBoxName = false;
            // Only the first itemCnt entries are scanned, and the scan stops at the first index
            // whose id or name equals the text. String.Equals is ordinal and case-sensitive, so
            // "Box1" does not match "box1". The id is checked before the name at each index.
            for (Int32 i = 0; i < ScanBoxLinkForm.itemCnt; i++)
            {
                if (ScanBoxLinkForm.boxIdList[i].Equals(textBoxBoxName.Text))
                {
                    isMatchedBoxNum = true;
                    break;
                }
                else if (ScanBoxLinkForm.boxNameList[i].Equals(textBoxBoxName.Text))
                {
                    isMatchedBoxName = true;
                    break;
                }
                else
                {
                    // The loop breaks on any match, so both flags are still false whenever this
                    // branch runs.
                    isMatchedBoxNum = false;
                }
            }
            
            if (isMatchedBoxNum.Equals(false) && isMatchedBoxName.Equals(false))
            {
                try
                {
                    NetworkCredential credential = new NetworkCredential();
                    credential.UserName = ID;
                    credential.Password = PWD;
                    // A new client is built on every click from the ID/PWD settings, not from
                    // UserID/UserPWD.
                    Client client = new Client(credential);
                    client.Server = CurrentServer;
                    client.BasePath = CurrentBasePath;

                    // The empty check runs after the duplicate scan. An empty text that equals an
                    // empty id or name in the lists therefore gets an "exists" warning instead of
                    // this prompt.
                    if (textBoxBoxName.Text != "")
                    {
                        // Server and base path are concatenated into one path, and the box name is
                        // passed separately. Because of the await, the message box and Close run
                        // back on the UI thread. Any exception raised by the call lands in the
                        // catch below.
                        await client.CreateDir(client.Server + client.BasePath, name);
                        Cursor = Cursors.Default;
                        MessageBox.Show(this.rm.GetString("msgCreateBoxComplete"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show(this.rm.GetString("msgInputBoxName"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    // The exception message is appended directly after the localized failure text.
                    MessageBox.Show(this.rm.GetString("msgCreateBoxFailed") + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _logger.Error(String.Format("Box 생성에 실패하였습니다.\r\n[{0}\r\n{1}]", ex.Message, ex.StackTrace));
                }
            }
            else
            {
                Cursor = Cursors.Default;
                // The scan stops at the first match, so at most one of these flags is true and at
                // most one warning appears.
                if (isMatchedBoxNum.Equals(true))
                {
                    MessageBox.Show(this.rm.GetString("msgBoxNumExist"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (isMatchedBoxName.Equals(true))
                {
                    MessageBox.Show(this.rm.GetString("msgBoxNameExist"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Method
        /// <summary>
        /// Credential values go through GetCryptAppConfig. Addresses, ports and paths are read as
        /// plain settings.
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
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, sizes and positions come from the form's resources through ApplyResources. This
        /// method also wires every handler: KeyPress on the text box, Click on both buttons, and
        /// KeyDown on the form, which KeyPreview routes ahead of the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateBoxFormForM612));
            this.labelInputBoxName = new Label();
            this.textBoxBoxName = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.labelAlert = new Label();
            this.SuspendLayout();
            // 
            // labelInputBoxName
            // 
            resources.ApplyResources(this.labelInputBoxName, "labelInputBoxName");
            this.labelInputBoxName.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.labelInputBoxName.Name = "labelInputBoxName";
            // 
            // textBoxBoxName
            // 
            resources.ApplyResources(this.textBoxBoxName, "textBoxBoxName");
            this.textBoxBoxName.Name = "textBoxBoxName";
            this.textBoxBoxName.KeyPress += new KeyPressEventHandler(this.textBoxBoxName_KeyPress);
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.ForeColor = System.Drawing.Color.White;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // labelAlert
            // 
            resources.ApplyResources(this.labelAlert, "labelAlert");
            this.labelAlert.Name = "labelAlert";
            // 
            // CreateBoxFormForM612
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelAlert);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxBoxName);
            this.Controls.Add(this.labelInputBoxName);
            this.KeyPreview = true;
            this.Name = "CreateBoxFormForM612";
            this.KeyDown += new KeyEventHandler(this.CreateBoxFormForM612_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
