/*
 * Shows a login window that saves device connection settings through AppConfiguration, logs in by
 * posting form data to the device's login CGI, and on success opens ScanBoxLinkForm as a modal
 * dialog. Settings go from the controls into configuration and then back into static fields. The
 * timer handler reads those fields later, so a login must run first before auto-download does any
 * work. When the tray option is on, closing only hides the form and starts a timer. Each tick logs
 * in again, lists WebDAV folders that match the user, copies new files into the download folder
 * and can delete them from the device. Changing the language rebuilds every control in place.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using System.Xml;
using IPAddressControlLib;
using System.Globalization;
using System.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using WebDAVClient;
using WebDAVClient.Model;

namespace ScanBoxLink
{
    /// <summary>
    /// The static fields hold the shared connection state. The constructor and buttonLogin_Click
    /// fill them from configuration, and timerAutoDownload_Tick reads them later. The public ones
    /// can also be reached from other classes.
    /// </summary>
    public class LoginForm : Form
    {
        /// <summary>
        /// One named logger serves all instances and records the login steps and download errors.
        /// </summary>
        static NLog.Logger _logger = NLog.LogManager.GetLogger("ScanBoxLink");
        /// <summary>
        /// ID is read once, at type initialization, and is used as the WebDAV user name for every
        /// client the timer creates.
        /// </summary>
        public static string ID = AppConfiguration.GetCryptAppConfig("ID");
        /// <summary>
        /// PWD holds the password for the chosen model. The constructor and
        /// radioButtonM612_CheckedChanged reload it after storing a new value, and it is sent with
        /// ID as the WebDAV credentials.
        /// </summary>
        public static string PWD = AppConfiguration.GetCryptAppConfig("PWD");
        public static string UsingAuth;
        public static string authUrl;
        /// <summary>
        /// IP and Protocol are loaded from configuration only in buttonLogin_Click and
        /// buttonConnectionTest_Click. The timer handler uses them without reloading, so one of
        /// those methods must run before a tick.
        /// </summary>
        public static string IP;
        public static string Protocol;
        /// <summary>
        /// HttpPort is appended to the WebDAV host when Protocol is http. It is reloaded on every
        /// tick because choosing a model rewrites it to 80 or 81.
        /// </summary>
        public static string HttpPort = AppConfiguration.GetAppConfig("HttpPort");
        /// <summary>
        /// HttpsPort is used for the WebDAV host whenever Protocol is not http, and it is read only
        /// at type initialization.
        /// </summary>
        public static string HttpsPort = AppConfiguration.GetAppConfig("HttpsPort");
        /// <summary>
        /// This is the request timeout in milliseconds. It goes through int.Parse into
        /// HttpWebRequest.Timeout inside each request's try block.
        /// </summary>
        public static string WebRequestTimeOut = AppConfiguration.GetAppConfig("WebRequestTimeOut");
        /// <summary>
        /// UserID and UserPWD come from encrypted configuration in buttonLogin_Click. They are
        /// posted as tb_login_id and tb_login_pw on every login, including the timer's repeat
        /// login.
        /// </summary>
        public static string UserID;
        public static string UserPWD;
        public static string PublicBox;
        /// <summary>
        /// AuthLogin is a "True"/"False" string compared without regard to case. It becomes True
        /// after a private-box login returns code 0, or when M612 is chosen, and it gates the
        /// timer's work.
        /// </summary>
        public static string AuthLogin;
        public static string AutoDownload;
        public static string AutoDelete;
        /// <summary>
        /// AutoDownloadInterval is the number of seconds between ticks after a successful repeat
        /// login; it is multiplied by 1000 into Timer.Interval.
        /// </summary>
        public static string AutoDownloadInterval;
        /// <summary>
        /// DownloadPath is the local folder that receives downloads. LoginForm_Load creates it when
        /// missing, and GetDownloadFilePath uses it as the folder that every file must stay inside.
        /// </summary>
        public static string DownloadPath = AppConfiguration.GetAppConfig("DownloadPath");
        /// <summary>
        /// The timer handler writes CurrentServer and CurrentBasePath to configuration after the
        /// root listing, then reads them back for each per-folder client.
        /// </summary>
        public static string CurrentBasePath;
        public static string CurrentServer;
        public static string UsingTrayIcon;
        public static string model;
        /// <summary>
        /// basePath is the WebDAV root path for the model: "/boxroot/" for N610 and "/" for M612.
        /// Folder names are appended to it.
        /// </summary>
        public static string basePath;

        private System.ComponentModel.IContainer components;
        private Panel panel3;
        private NotifyIcon notifyIconLogin;
        private ContextMenuStrip contextMenuStripLogin;
        private ToolStripMenuItem scanBoxLink열기ToolStripMenuItem;
        private ToolStripMenuItem 종료ToolStripMenuItem;
        private System.Windows.Forms.Timer timerAutoDownload;
        private ToolStripSeparator toolStripSeparator1;
        private Panel panelLoginButton;
        private Panel panelBoxType;
        private Label labelBoxType;
        public RadioButton radioButtonPublicBox;
        public RadioButton radioButtonPrivateBox;
        private Panel panel2;
        private Label labelProtocol;
        private Panel panel4;
        private Panel panelConnectionTest;
        private Button buttonConnectionTest;
        private IPAddressControl ipAddressControl;
        private Label labelMfpIp;
        private Panel panelLoginInfo;
        private Label labelUserPwd;
        private TextBox textBoxUserPwd;
        private Label labelUserId;
        private TextBox textBoxUserId;
        private Panel panel1;
        private ComboBox comboBoxLanguage;
        private Label labelLanguage;
        private Button buttonLanguageApply;
        private Panel panel5;
        private Label labelModel;
        public RadioButton radioButtonM612;
        public RadioButton radioButtonN610;
        private Button buttonLogin;
        private RadioButton radioButtonHttps;
        private RadioButton radioButtonHttp;

        /// <summary>
        /// GetString looks strings up by the thread's current UI culture, so the culture must be
        /// set before any message or label text is read.
        /// </summary>
        ResourceManager rm = new ResourceManager("ScanBoxLink.Properties.Resources", Assembly.GetExecutingAssembly());

        /// <summary>
        /// The constructor sets the UI culture from Lang before InitializeComponent, so the
        /// designer resources load in that language. It then writes the settings that depend on the
        /// model and loads the rest into the static fields.
        /// </summary>
        public LoginForm()
        {
            // 프로그램 Language 설정
            string lang = AppConfiguration.GetAppConfig("Lang");
            // Contains rather than equality lets values such as "en-US" or "ko-KR" match. The
            // checks run in order, and a value matching none of them leaves the culture unchanged.
            if (lang.ToLower().Contains("en"))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            }
            else if (lang.ToLower().Contains("ko"))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");
            }
            else if (lang.ToLower().Contains("zh"))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh");
            }
            rm = new ResourceManager("ScanBoxLink.Properties.Resources", Assembly.GetExecutingAssembly());

            InitializeComponent();

            // The WebDAV user name is written to configuration on every start.
            AppConfiguration.SetCryptAppConfig("ID", "boxadmin");

            // Any Model value other than M612 in any case, including an empty one, takes the N610
            // settings: base path /boxroot/ and port 80. M612 gets / and port 81.
            if (!AppConfiguration.GetAppConfig("Model").ToUpper().Equals("M612"))
            {
                AppConfiguration.SetCryptAppConfig("PWD", "N610_BOX_PASSWORD_PLACEHOLDER");
                AppConfiguration.SetAppConfig("BasePath", "/boxroot/");
                AppConfiguration.SetAppConfig("HttpPort", "80");
            }
            else
            {
                AppConfiguration.SetCryptAppConfig("PWD", "M612_BOX_PASSWORD_PLACEHOLDER");
                AppConfiguration.SetAppConfig("BasePath", "/");
                AppConfiguration.SetAppConfig("HttpPort", "81");
            }

            // These are read again after the writes above, so the static fields hold the settings
            // just applied and not the values read at type initialization.
            PWD = AppConfiguration.GetCryptAppConfig("PWD");
            basePath = AppConfiguration.GetAppConfig("BasePath");
            UsingAuth = AppConfiguration.GetAppConfig("UsingAuth");
            PublicBox = AppConfiguration.GetAppConfig("PublicBox");
            AuthLogin = AppConfiguration.GetAppConfig("AuthLogin");
            AutoDownload = AppConfiguration.GetAppConfig("AutoDownload");
            AutoDownloadInterval = AppConfiguration.GetAppConfig("AutoDownloadInterval");
            DownloadPath = AppConfiguration.GetAppConfig("DownloadPath");
            UsingTrayIcon = AppConfiguration.GetAppConfig("UsingTrayIcon");
            model = AppConfiguration.GetAppConfig("Model");
        }

        /// <summary>
        /// Fills the controls from configuration and sets the layout. buttonLanguageApply_Click
        /// runs this method again after rebuilding the controls, so each step has to work on a
        /// second call.
        /// </summary>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            // ScanBoxLink - Version
            string currentVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            // The window title carries the assembly's file version, for example "ScanBoxLink
            // (Ver.1.2.3.4)".
            Text = @"ScanBoxLink (Ver." + currentVersion + @")";

            // Language 설정
            string lang = AppConfiguration.GetAppConfig("Lang");
            // A saved language picks the combo index: 0 for en, 1 for ko, 2 for zh. With no saved
            // match, the current UI culture picks the index without being changed. If neither
            // matches, the combo has no selection.
            if (lang.ToLower().Contains("en"))
            {
                comboBoxLanguage.SelectedIndex = 0;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            }
            else if (lang.ToLower().Contains("ko"))
            {
                comboBoxLanguage.SelectedIndex = 1;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");
            }
            else if (lang.ToLower().Contains("zh"))
            {
                comboBoxLanguage.SelectedIndex = 2;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh");
            }

            else if (CultureInfo.CurrentUICulture.Name.ToLower().Contains("en"))
            {
                comboBoxLanguage.SelectedIndex = 0;
            }
            else if (CultureInfo.CurrentUICulture.Name.ToLower().Contains("ko"))
            {
                comboBoxLanguage.SelectedIndex = 1;
            }
            else if (CultureInfo.CurrentUICulture.Name.ToLower().Contains("zh"))
            {
                comboBoxLanguage.SelectedIndex = 2;
            }

            // 인증설정
            if (UsingAuth.ToLower().Equals("true"))
            {
                // UsingAuth decides both the layout and the tray behaviour. When true, the box
                // type and credential panels are shown and the tray option is turned on, so
                // closing hides the form. Otherwise the panels are hidden and closing really
                // closes.
                panelLoginButton.BackColor = Color.DimGray;
                // Sizes and locations are absolute pixel values matched to the panel layout,
                // because AutoScaleMode is None.
                Size = new Size(344, 315);
                panelBoxType.Visible = true;
                panelLoginInfo.Visible = true;
                panelLoginButton.Location = new Point(188, 187);
                AppConfiguration.SetAppConfig("UsingTrayIcon", "True");
            }
            else
            {
                Size = new Size(332, 322);
                panelBoxType.Hide();
                panelLoginInfo.Hide();
                panelLoginButton.Location = new Point(107, 190);
                AppConfiguration.SetAppConfig("UsingTrayIcon", "False");
            }

            // Model
            if (!AppConfiguration.GetAppConfig("Model").ToUpper().Equals("M612"))
            {
                // Checking N610 unchecks M612 and raises radioButtonM612_CheckedChanged, which
                // rewrites Model, PWD, BasePath and HttpPort. Checking M612 raises nothing,
                // because the designer already checks it.
                radioButtonN610.Checked = true;
            }
            else
            {
                radioButtonM612.Checked = true;
            }

            // Protocol
            if (AppConfiguration.GetAppConfig("Protocol").ToLower() == "http")
            {
                // Only "http" in any case selects HTTP. Any other stored value, including an empty
                // one, selects HTTPS.
                radioButtonHttp.Checked = true;
            }
            else
            {
                radioButtonHttps.Checked = true;
            }

            // MFP IP
            ipAddressControl.Text = AppConfiguration.GetAppConfig("IP");

            // Public, Private Box
            radioButtonPublicBox_CheckedChanged(sender, e);
            // The handler above is called directly because the designer already checks the public
            // box. Setting Checked to true raises no event, so the labels would otherwise keep
            // their designer text.
            if (AppConfiguration.GetAppConfig("PublicBox").ToLower() == "true")
            {
                radioButtonPublicBox.Checked = true;
            }
            else
            {
                radioButtonPrivateBox.Checked = true;
            }

            // UserID, UserPW
            if (radioButtonPrivateBox.Checked)
            {
                // Saved credentials are filled in only for a private box; for a public box the
                // text boxes stay empty.
                textBoxUserId.Text = AppConfiguration.GetCryptAppConfig("UserID");
                textBoxUserPwd.Text = AppConfiguration.GetCryptAppConfig("UserPWD");
            }

            // Auto download interval
            timerAutoDownload.Stop();

            // Default download Path Create
            if (!Directory.Exists(DownloadPath))
            {
                // The folder is created at load so that file writes and the balloon click that
                // opens it find it.
                Directory.CreateDirectory(DownloadPath);
            }
            // The context menu is attached to the tray icon here, after the controls are built.
            notifyIconLogin.ContextMenuStrip = contextMenuStripLogin;
        }

        /// <summary>
        /// Switches the overlay labels between the public and private texts. The credential boxes
        /// are enabled only for a private box, and WhiteSmoke marks their disabled state.
        /// </summary>
        private void radioButtonPublicBox_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPublicBox.Checked)
            {
                labelUserId.BackColor = Color.WhiteSmoke;
                labelUserPwd.BackColor = Color.WhiteSmoke;
                labelUserId.Text = rm.GetString("lblUserIdPublic");
                labelUserPwd.Text = rm.GetString("lblUserPwdPublic");
                textBoxUserId.Enabled = false;
                textBoxUserPwd.Enabled = false;
            }
            else
            {
                labelUserId.BackColor = Color.White;
                labelUserPwd.BackColor = Color.White;
                labelUserId.Text = rm.GetString("lblUserId");
                labelUserPwd.Text = rm.GetString("lblUserPwd");
                textBoxUserId.Enabled = true;
                textBoxUserPwd.Enabled = true;
            }
        }

        /// <summary>
        /// Each label sits over its text box as a placeholder. It is hidden while the box has text
        /// and shown again when the box is empty.
        /// </summary>
        private void textBoxUserId_TextChanged(object sender, EventArgs e)
        {
            if (textBoxUserId.Text.Length > 0)
                labelUserId.Visible = false;
            else
                labelUserId.Visible = true;
        }

        private void textBoxUserPwd_TextChanged(object sender, EventArgs e)
        {
            if (textBoxUserPwd.TextLength > 0)
                labelUserPwd.Visible = false;
            else
                labelUserPwd.Visible = true;
        }

        /// <summary>
        /// Saves the form's settings, reloads them into the static fields, then branches on model
        /// and box type. Only the private-box branch checks the device's reply, and only that
        /// branch and the M612 branch set AuthLogin to True. Every successful path opens
        /// ScanBoxLinkForm modally, so this method returns only after that dialog closes.
        /// </summary>
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Setting 변경
                if (radioButtonHttp.Checked)
                {
                    // The radio button's Text is what gets stored. Later code lowercases it for
                    // URLs and compares it with "http", so the HTTP button's text must read http
                    // in some case.
                    AppConfiguration.SetAppConfig("Protocol", radioButtonHttp.Text);
                }
                else
                {
                    AppConfiguration.SetAppConfig("Protocol", radioButtonHttps.Text);
                }
                AppConfiguration.SetAppConfig("IP", ipAddressControl.Text);
                AppConfiguration.SetCryptAppConfig("UserId", textBoxUserId.Text);
                AppConfiguration.SetCryptAppConfig("UserPwd", textBoxUserPwd.Text);
                AppConfiguration.SetAppConfig("PublicBox", radioButtonPublicBox.Checked.ToString());
                // AuthLogin is reset before the attempt, so a failed login leaves auto-download
                // off.
                AppConfiguration.SetAppConfig("AuthLogin", "False");
                Protocol = AppConfiguration.GetAppConfig("Protocol");
                IP = AppConfiguration.GetAppConfig("IP");
                UserID = AppConfiguration.GetCryptAppConfig("UserID");
                UserPWD = AppConfiguration.GetCryptAppConfig("UserPWD");
                // The password is left out of this log line.
                _logger.Info(@"Login Step 1 - Protocol : {0},  IP : {1}, UserID : {2}", Protocol, IP, UserID);

            }
            catch (Exception exc)
            {
                // A failure while saving settings is only logged; the login below still runs with
                // whatever the static fields hold.
                _logger.Error(@"buttonLogin_Click 0 - {0}" + "\r\n" + "{1}", exc.Message, exc.ToString());
            }

            // N610 or Public Box or BasePath is "boxroot/" and (N610unified) 로그인
            if (!model.ToUpper().Equals("M612"))
            {
                // A public box opens the box browser after any HTTP reply without parsing the
                // result. AuthLogin then stays "False", so auto-download never runs for this login.
                if (radioButtonPublicBox.Checked == true)
                {
                    try
                    {
                        // With Expect100Continue off, the body is sent without waiting for a
                        // 100-Continue reply from the device.
                        ServicePointManager.Expect100Continue = false;
                        authUrl = string.Format(@"{0}://{1}/.cgi-bin/login.cgi", Protocol.ToLower(), IP);
                        _logger.Info(@"Login Step 2-1 - authUrl : {0}", authUrl);
                        HttpWebRequest httpRequest = WebRequest.Create(authUrl) as HttpWebRequest;
                        // The form body is
                        // tb_login_id=<id>&tb_login_pw=<pwd>&davType=1&type=dav_login, joined
                        // without URL encoding. It is converted as ASCII, so non-ASCII characters
                        // are sent as '?'.
                        string postData = "tb_login_id=";
                        postData += UserID;
                        postData += "&tb_login_pw=";
                        postData += UserPWD;
                        postData += "&davType=1";
                        postData += "&type=dav_login";
                        byte[] byteArray = Encoding.ASCII.GetBytes(postData);
                        // The body is logged with the password replaced by ****.
                        _logger.Info(@"Login Step 3-1 - postData : {0}", "tb_login_id=" + UserID + "&tb_login_pw=****&davType=1&type=dav_login");
                        httpRequest.Method = "POST";
                        httpRequest.ContentType = "application/x-www-form-urlencoded";
                        httpRequest.ContentLength = byteArray.Length;
                        httpRequest.Timeout = int.Parse(WebRequestTimeOut);
                        _logger.Info(@"Login Step 4-1 - request : {0}", httpRequest);
                        // The request stream must be written and closed before GetResponse, and
                        // ContentLength above must equal the number of bytes written.
                        using (Stream stream = httpRequest.GetRequestStream())
                        {
                            _logger.Info(@"Login Step 5-1 - stream : {0}", stream);
                            stream.Write(byteArray, 0, byteArray.Length);
                            stream.Close();
                        }
                        _logger.Info(@"Login Step 6-1 - stream Fin");
                        // GetResponse throws WebException on HTTP error statuses and timeouts; the
                        // catch then shows the IP error message.
                        HttpWebResponse response = (HttpWebResponse)httpRequest.GetResponse();
                        // The whole reply is read as text, and in this branch it is only logged.
                        string responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                        response.Close();
                        _logger.Info(@"Login Step 7-1 - responseString : {0}", responseString);
                        Cursor = Cursors.Default;

                        // The dialog is given a reference back to this login form.
                        ScanBoxLinkForm SBL = new ScanBoxLinkForm(this);
                        DialogResult ScanBoxLinkResult = SBL.ShowDialog();
                        _logger.Info(@"Login Step 7-1 - SBL.ShowDialog : {0}", ScanBoxLinkResult);
                    }
                    catch (Exception exc)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show(rm.GetString("msgIpErrTxt"), rm.GetString("msgIpErrCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _logger.Error(@"buttonLogin_Click 1 - {2}" + "\r\n" + "{0}" + "\r\n" + "{1}", exc.Message, exc.ToString(), rm.GetString("msgIpErrTxt"));
                    }
                }
                else
                {
                    try
                    {
                        ServicePointManager.Expect100Continue = false;
                        authUrl = string.Format(@"{0}://{1}/.cgi-bin/login.cgi", Protocol.ToLower(), IP);
                        _logger.Info(@"Login Step 2-2 - authUrl : {0}", authUrl);
                        HttpWebRequest httpRequest = WebRequest.Create(authUrl) as HttpWebRequest;
                        string postData = "tb_login_id=";
                        postData += UserID;
                        postData += "&tb_login_pw=";
                        postData += UserPWD;
                        postData += "&davType=1";
                        postData += "&type=dav_login";
                        byte[] byteArray = Encoding.ASCII.GetBytes(postData);
                        _logger.Info(@"Login Step 3-2 - postData : {0}", "tb_login_id=" + UserID + "&tb_login_pw=****&davType=1&type=dav_login");

                        httpRequest.Method = "POST";
                        httpRequest.ContentType = "application/x-www-form-urlencoded";
                        httpRequest.ContentLength = byteArray.Length;
                        httpRequest.Timeout = int.Parse(WebRequestTimeOut);
                        _logger.Info(@"Login Step 4-2 - request : {0}", httpRequest);
                        using (Stream stream = httpRequest.GetRequestStream())
                        {
                            _logger.Info(@"Login Step 5-2 - stream : {0}", stream);
                            stream.Write(byteArray, 0, byteArray.Length);
                            stream.Close();
                        }
                        _logger.Info(@"Login Step 6-2 - stream Fin");
                        HttpWebResponse response = (HttpWebResponse)httpRequest.GetResponse();
                        string responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                        response.Close();
                        _logger.Info(@"Login Step 7-2 - responseString : {0}", responseString);
                        // The reply is parsed as XML, and setting XmlResolver to null keeps the
                        // parser from fetching external DTDs or entities.
                        MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(responseString));
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.XmlResolver = null;
                        // A parse failure is swallowed here. DocumentElement then stays null,
                        // root.Name below throws into the outer catch, and the IP error message is
                        // shown.
                        try
                        {
                            xDoc.Load(ms);
                        }
                        catch
                        {
                            Cursor = Cursors.Default;
                            ms.Close();
                        }
                        XmlElement root = xDoc.DocumentElement;
                        _logger.Info(@"Login Step 8-2 - root : {0}", root);
                        // Only a reply whose root element is <script> is read. Any other root
                        // shows no message and opens nothing.
                        if (root.Name == "script")
                        {
                            XmlNodeList nodeList = root.ChildNodes;
                            // The result code is the one character at index 13, the fourteenth, of
                            // the first child's text. A text shorter than 14 characters throws
                            // into the outer catch.
                            responseString = nodeList[0].InnerText.ElementAt(13).ToString();
                            _logger.Info(@"Login Step 9-2 - responseString : {0}", responseString);
                            // Code "0" stores AuthLogin as True, which allows the timer to
                            // download, then opens the box browser. Any other code shows the
                            // ID/password error.
                            if (responseString == "0")
                            {
                                AppConfiguration.SetAppConfig("AuthLogin", "True");

                                Cursor = Cursors.Default;
                                ScanBoxLinkForm SBL = new ScanBoxLinkForm(this);
                                DialogResult ScanBoxLinkResult = SBL.ShowDialog();
                                _logger.Info(@"Login Step 10-2 - SBL.ShowDialog : {0}", ScanBoxLinkResult);
                            }
                            else
                            {
                                Cursor = Cursors.Default;
                                MessageBox.Show(rm.GetString("msgIdPwdErrTxt"), rm.GetString("msgIdPwdErrCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        ms.Close();
                        ms.Dispose();

                    }
                    catch (Exception exc)
                    {
                        Cursor = Cursors.Default;

                        MessageBox.Show(rm.GetString("msgIpErrTxt"), rm.GetString("msgIpErrCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _logger.Error(@"buttonLogin_Click 2 - {2}" + "\r\n" + "{0}" + "\r\n" + "{1}", exc.Message, exc.ToString(), rm.GetString("msgIpErrTxt"));
                    }
                }
            }
            else
            {
                // M612
                AppConfiguration.SetAppConfig("AuthLogin", "True");
                // For M612 no request is sent; AuthLogin has just been set to True and the dialog
                // opens at once.
                Cursor = Cursors.Default;

                ScanBoxLinkForm SBL = new ScanBoxLinkForm(this);
                DialogResult ScanBoxLinkResult = SBL.ShowDialog();
                _logger.Info(@"Login Step Fin! (M612) - SBL.ShowDialog : {0}", ScanBoxLinkResult);
            }
        }

        /// <summary>
        /// When UsingTrayIcon is true, closing is cancelled and the form is hidden instead;
        /// LoginForm_Load sets UsingTrayIcon from UsingAuth. The form and its timer stay alive, and
        /// this is the one place the timer is started.
        /// </summary>
        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            UsingTrayIcon = AppConfiguration.GetAppConfig("UsingTrayIcon");
            if (UsingTrayIcon.ToLower().Equals("true"))
            {
                e.Cancel = true;
                Hide();
                timerAutoDownload.Start();
            }
        }

        /// <summary>
        /// Shows the hidden form again, and the timer keeps running.
        /// </summary>
        private void scanBoxLink열기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Visible = true;
        }

        /// <summary>
        /// This is the exit path from the tray menu. The icon is hidden first so it does not stay
        /// in the notification area, and AuthLogin is stored as False. Then the form is disposed
        /// and the message loop ends.
        /// </summary>
        private void 종료ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            notifyIconLogin.Visible = false;
            AppConfiguration.SetAppConfig("AuthLogin", "False");
            _logger.Info(@"==================== ScanBoxLink 종료! ====================");
            _logger.Info(@"==========================================================");
            base.Dispose();
            Application.Exit();
        }

        /// <summary>
        /// Double-clicking the tray icon shows the form and brings it to the front.
        /// </summary>
        private void notifyIconLogin_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Visible = true;
            Activate();
        }

        /// <summary>
        /// Each tick reloads the settings. When AutoDownload and AuthLogin are both true, it
        /// repeats the login, lists the WebDAV root, picks the folders that belong to UserID, and
        /// downloads each file that is not yet in the download folder. The handler is async void on
        /// the UI thread, so the UI keeps running during awaits and a new tick can start while one
        /// is still waiting.
        /// </summary>
        private async void timerAutoDownload_Tick(object sender, EventArgs e)
        {
            // AutoDownload Start
            HttpPort = AppConfiguration.GetAppConfig("HttpPort");
            DownloadPath = AppConfiguration.GetAppConfig("DownloadPath");
            AuthLogin = AppConfiguration.GetAppConfig("AuthLogin");
            AutoDownload = AppConfiguration.GetAppConfig("AutoDownload");
            AutoDownloadInterval = AppConfiguration.GetAppConfig("AutoDownloadInterval");
            // The interval is in seconds; for example, 30 becomes 30000 ms further down.
            int interval = int.Parse(AutoDownloadInterval);
            if (AutoDownload.ToLower().Equals("true") && AuthLogin.ToLower().Equals("true"))
            {
                #region 개인 Box 로그인
                try
                {
                    // This posts the same login as buttonLogin_Click, using the static Protocol,
                    // IP, UserID and UserPWD set there; the reply decides whether AuthLogin stays
                    // True.
                    ServicePointManager.Expect100Continue = false;
                    authUrl = string.Format(@"{0}://{1}/.cgi-bin/login.cgi", Protocol.ToLower(), IP);
                    HttpWebRequest httpRequest = WebRequest.Create(authUrl) as HttpWebRequest;
                    string postData = "tb_login_id=";
                    postData += UserID;
                    postData += "&tb_login_pw=";
                    postData += UserPWD;
                    postData += "&davType=1";
                    postData += "&type=dav_login";
                    byte[] byteArray = Encoding.ASCII.GetBytes(postData);
                    httpRequest.Method = "POST";
                    httpRequest.ContentType = "application/x-www-form-urlencoded";
                    httpRequest.ContentLength = byteArray.Length;
                    httpRequest.Timeout = int.Parse(WebRequestTimeOut);
                    using (Stream stream = httpRequest.GetRequestStream())
                    {
                        stream.Write(byteArray, 0, byteArray.Length);
                        stream.Close();
                    }
                    HttpWebResponse response = (HttpWebResponse)httpRequest.GetResponse();
                    string responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    response.Close();
                    MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(responseString));
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    try
                    {
                        xDoc.Load(ms);
                    }
                    catch
                    {
                        ms.Close();
                    }
                    XmlElement root = xDoc.DocumentElement;
                    if (root.Name == "script")
                    {
                        XmlNodeList nodeList = root.ChildNodes;
                        responseString = nodeList[0].InnerText.ElementAt(13).ToString();
                        // Code "0" keeps AuthLogin True. Any other code stores False and shows a
                        // message box, and later ticks do nothing until a new login sets the flag
                        // again.
                        if (responseString == "0")
                        {
                            AppConfiguration.SetAppConfig("AuthLogin", "True");
                        }
                        else
                        {
                            AppConfiguration.SetAppConfig("AuthLogin", "False");
                            MessageBox.Show(rm.GetString("msgIdPwdErrTxt"), rm.GetString("msgIdPwdErrCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            _logger.Info(@"개인 Box 자동 다운로드 Error 1 - " + rm.GetString("msgIdPwdErrTxt"));
                        }
                    }
                    ms.Close();
                    ms.Dispose();
                }
                catch (Exception exc)
                {
                    // A network or parse failure shows the IP error but leaves AuthLogin
                    // unchanged, so the download step below still follows the stored flag.
                    MessageBox.Show(rm.GetString("msgIpErrTxt"), rm.GetString("msgIpErrCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    _logger.Error(@"개인 Box 자동 다운로드 Error 2 - {2}" + "\r\n" + "{0}" + "\r\n" + "{1}", exc.Message, exc.ToString(), rm.GetString("msgIpErrTxt"));
                }
                #endregion
                AuthLogin = AppConfiguration.GetAppConfig("AuthLogin");
                if (AuthLogin.ToLower().Equals("true"))
                {
                    // The timer period changes from the designer's 10000 ms to the configured
                    // seconds only after this check passes; for example, an interval of 30 gives
                    // 30000.
                    timerAutoDownload.Interval = interval * 1000;
                    try
                    {
                        string host;
                        if (Protocol.ToLower() == "http")
                        {
                            host = string.Format(@"{0}://{1}:{2}", Protocol.ToLower(), IP, HttpPort);
                        }
                        else
                        {
                            host = string.Format(@"{0}://{1}:{2}", Protocol.ToLower(), IP, HttpsPort);
                        }
                        // WebDAV logs in with the fixed ID and the model password, not the user's
                        // credentials; the user is matched through the folder names instead.
                        NetworkCredential credentials = new NetworkCredential
                        {
                            UserName = ID,
                            Password = PWD
                        };
                        IClient client = new Client(credentials);
                        client.Server = host;
                        client.BasePath = basePath;
                        // These are stored so that the per-folder clients below read back the same
                        // server and base path.
                        AppConfiguration.SetAppConfig("CurrentServer", client.Server);
                        AppConfiguration.SetAppConfig("CurrentBasePath", client.BasePath);
                        // Depth 1 lists the immediate children of the base path.
                        IEnumerable<Item> folderList = await client.List("/", 1);
                        int i = 0, j = 0;
                        string[] folders = new string[256];
                        foreach (Item folder in folderList)
                        {
                            // i follows the foreach position so that ElementAt(i) returns the
                            // current item; j counts the matches and indexes folders.
                            string displayName = folderList.ElementAt(i).DisplayName;
                            // Only directories whose display name contains ':' are split; names
                            // without a colon are skipped without error.
                            if (folderList.ElementAt(i).ContentType.ToLower().Contains("directory") && displayName.Contains(':'))
                            {
                                string[] detailOfFolder = displayName.Split(':');
                                // Display names are split on ':' and need at least eight fields.
                                // Field 2 must be the user ID (in any case) and field 7 must be
                                // exactly "1". A shorter name throws, and the outer catch then ends the
                                // whole pass for every box.
                                if (detailOfFolder[2].ToLower().Equals(UserID.ToLower()) && detailOfFolder[7].ToLower().Equals("1"))
                                {
                                    // Matching folder names fill folders from index 0, which has
                                    // room for 256.
                                    folders[j] = displayName;
                                    j++;
                                }
                            }
                            i++;
                        }
                        // Each matched folder has one counter. fileNames is a scratch buffer
                        // reused for every folder, so only its first fileCountOfFolder[i] entries
                        // belong to the current folder.
                        int[] fileCountOfFolder = new int[j];
                        string[] fileNames = new string[1024];
                        string newFileList = "";
                        bool downloadNewFile = false;

                        for (i = 0; i < j; i++)
                        {
                            CurrentServer = AppConfiguration.GetAppConfig("CurrentServer");
                            CurrentBasePath = AppConfiguration.GetAppConfig("CurrentBasePath");
                            NetworkCredential credential = new NetworkCredential
                            {
                                UserName = ID,
                                Password = PWD
                            };
                            IClient cli = new Client(credential);
                            cli.Server = CurrentServer;
                            // Each folder client's base path is the box root plus the folder name
                            // and a slash, for example "/boxroot/" + name + "/".
                            cli.BasePath = CurrentBasePath + folders[i] + @"/";
                            IEnumerable<Item> files = await cli.List("/", 1);
                            fileCountOfFolder[i] = 0;

                            foreach (Item file in files)
                            {
                                // The counter also serves as the position in the listing, so
                                // ElementAt returns the current item's display name.
                                fileNames[fileCountOfFolder[i]] = files.ElementAt(fileCountOfFolder[i]).DisplayName;
                                fileCountOfFolder[i]++;
                            }

                            for (int k = 0; k < fileCountOfFolder[i]; k++)
                            {
                                // Names that resolve outside the download folder, or to the folder
                                // itself, come back as null and are skipped with a warning.
                                string localFilePath = GetDownloadFilePath(fileNames[k]);
                                if (localFilePath == null)
                                {
                                    _logger.Warn(string.Format("다운로드 폴더 밖의 경로는 건너뜁니다 : {0}", fileNames[k]));
                                    continue;
                                }
                                // A file is fetched only when no local file has that name. An
                                // existing file of that name is kept and not downloaded again.
                                if (!File.Exists(localFilePath))
                                {
                                    downloadNewFile = true;
                                    newFileList += "'" + fileNames[k] + "'";
                                    // The local file is created before the transfer starts, and
                                    // the catch below deletes it if the transfer throws.
                                    FileStream fs = File.Create(localFilePath);
                                    try
                                    {
                                        Stream stream = await cli.Download(cli.Server + cli.BasePath + fileNames[k]);
                                        stream.CopyTo(fs);
                                        if (stream != null) { stream.Close(); fs.Close(); }
                                    }
                                    catch
                                    {
                                        // A failed download leaves no file, so a later pass fetches it again.
                                        fs.Close();
                                        File.Delete(localFilePath);
                                        // Rethrowing ends the whole pass in the outer catch; the
                                        // remaining files and folders wait for the next tick.
                                        throw;
                                    }

                                    /* 다운로드 후 Box에서 파일 삭제 */
                                    AutoDelete = AppConfiguration.GetAppConfig("AutoDelete");
                                    // Deletion runs only after the copy returns and only when
                                    // AutoDelete is true. A failed delete is logged, the loop goes
                                    // on, and the file stays on the device.
                                    if (AutoDelete.ToLower().Equals("true"))
                                    {
                                        // The wait cursor is set for the delete and restored on
                                        // both success and failure.
                                        Cursor = Cursors.WaitCursor;
                                        NetworkCredential credential2 = new NetworkCredential
                                        {
                                            UserName = ID,
                                            Password = PWD
                                        };
                                        Client cli2 = new Client(credential2);
                                        cli2.Server = CurrentServer;
                                        cli2.BasePath = CurrentBasePath + folders[i] + @"/";

                                        try
                                        {
                                            await cli2.DeleteFile(cli2.Server + cli2.BasePath + fileNames[k]);
                                            Cursor = Cursors.Default;
                                        }
                                        catch (Exception exc)
                                        {
                                            Cursor = Cursors.Default;
                                            _logger.Error(string.Format("Timer/파일 삭제 실패 : 파일 삭제에 실패하였습니다.\r\n[{0}\r\n{1}]", exc.Message, exc.ToString()));
                                        }
                                    }
                                }
                            }
                        }

                        if (downloadNewFile.Equals(true))
                        {
                            // One balloon is shown per pass for 3000 ms. The file names go to the
                            // log quoted and joined, for example 'a.pdf''b.pdf'.
                            notifyIconLogin.ShowBalloonTip(3000, "ScanBoxLink", rm.GetString("notiDownloadNewFiles"), ToolTipIcon.Info);
                            _logger.Info(@"개인 Box에서 새로운 파일을 다운로드했습니다.");
                            _logger.Info(string.Format("[ {0} ]", newFileList));
                        }
                    }
                    catch (Exception exc)
                    {
                        // Listing errors, connection errors and rethrown download errors end the
                        // pass here and are only logged; the timer keeps ticking.
                        _logger.Error(string.Format("Error -  연결에 실패하였습니다.\r\n[{0}\r\n{1}]", exc.Message, exc.ToString()));
                    }
                }
            } // AutoDownload Fin
        }

        /// <summary>
        /// Resolves fileName under DownloadPath and returns the full path only when it stays inside
        /// that folder. For example, C:\Scans with "a.pdf" gives C:\Scans\a.pdf. "..\x.pdf"
        /// resolves to C:\x.pdf, which lacks the prefix C:\Scans\, so the result is null. An empty
        /// name resolves to the folder itself, which is not longer than the prefix, so it is null
        /// too.
        /// </summary>
        private static string GetDownloadFilePath(string fileName)
        {
            // Adding the separator before GetFullPath makes the prefix end in a separator, so a
            // sibling such as C:\ScansOld does not count as inside C:\Scans.
            string baseFull = Path.GetFullPath(DownloadPath + Path.DirectorySeparatorChar);
            string full = Path.GetFullPath(DownloadPath + Path.DirectorySeparatorChar + fileName);
            // The prefix test ignores case.
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase) && full.Length > baseFull.Length ? full : null;
        }

        /// <summary>
        /// Saves the protocol and IP, then asks the login CGI for its authentication type. It shows
        /// the raw reply and the extracted code, then reshapes the form. Code 0 hides the box type
        /// and credential panels, codes 1 and 3 show them, and any other code leaves the layout as
        /// it is.
        /// </summary>
        private void buttonConnectionTest_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                if (radioButtonHttp.Checked)
                {
                    AppConfiguration.SetAppConfig("Protocol", radioButtonHttp.Text);
                }
                else
                {
                    AppConfiguration.SetAppConfig("Protocol", radioButtonHttps.Text);
                }
                AppConfiguration.SetAppConfig("IP", ipAddressControl.Text);
                IP = AppConfiguration.GetAppConfig("IP");
                Protocol = AppConfiguration.GetAppConfig("Protocol");
                ServicePointManager.Expect100Continue = false;
                authUrl = string.Format(@"{0}://{1}/.cgi-bin/login.cgi", Protocol.ToLower(), IP);
                HttpWebRequest httpRequest = WebRequest.Create(authUrl) as HttpWebRequest;
                // The body starts with '&', so the only field sent is type=auth_type_req.
                string postData = "&type=auth_type_req";
                byte[] byteArray = Encoding.ASCII.GetBytes(postData);
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/x-www-form-urlencoded";
                httpRequest.ContentLength = byteArray.Length;
                httpRequest.Timeout = int.Parse(WebRequestTimeOut);
                using (Stream stream = httpRequest.GetRequestStream())
                {
                    stream.Write(byteArray, 0, byteArray.Length);
                    stream.Close();
                }
                HttpWebResponse response = (HttpWebResponse)httpRequest.GetResponse();
                string responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();
                response.Close();
                MessageBox.Show(responseString);
                MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(responseString));
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                try
                {
                    xDoc.Load(ms);
                }
                catch
                {
                    ms.Close();
                }
                XmlElement root = xDoc.DocumentElement;
                if (root.Name == "script")
                {
                    XmlNodeList nodeList = root.ChildNodes;
                    // The code is taken from index 13 of the first child's text, as in
                    // buttonLogin_Click.
                    responseString = nodeList[0].InnerText.ElementAt(13).ToString();
                    MessageBox.Show(responseString);
                    // FirstSetting is stored as False once any <script> reply is read, whatever
                    // its code.
                    AppConfiguration.SetAppConfig("FirstSetting", "False");
                    if (responseString == "0")
                    {
                        Cursor = Cursors.Default;
                        Size = new Size(332, 222);
                        panelBoxType.Hide();
                        panelLoginInfo.Hide();
                        panelLoginButton.Location = new Point(110, 105);
                    }
                    else if (responseString == "1" || responseString == "3")
                    {
                        Cursor = Cursors.Default;
                        panelLoginButton.BackColor = Color.DimGray;
                        Size = new Size(332, 282);
                        panelBoxType.Visible = true;
                        panelLoginInfo.Visible = true;
                        panelLoginButton.Location = new Point(182, 154);
                    }
                }
                ms.Close();
                ms.Dispose();
            }
            catch (Exception exc)
            {
                // Any failure here shows the IP error, including a reply that is not XML and so
                // leaves root null.
                MessageBox.Show(rm.GetString("msgIpErrTxt"), rm.GetString("msgIpErrCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _logger.Error(@"buttonConnectionTest_Click - {2}" + "\r\n" + "{0}" + "\r\n" + "{1}", exc.Message, exc.ToString(), rm.GetString("msgIpErrTxt"));
            }
        }

        private void notifyIconLogin_BalloonTipClicked(object sender, EventArgs e)
        {
            // Clicking the download balloon opens the download folder through the shell.
            Process.Start(DownloadPath);
        }

        private void LoginForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler even when a child control has
            // focus. Close goes through LoginForm_FormClosing and may only hide the form.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Close();
            }
        }

        /// <summary>
        /// Applies the chosen language by setting the culture, saving Lang and rebuilding the whole
        /// form. The tray icon is hidden, the tray icon, menu and timer held by components are
        /// disposed, and the controls are cleared. InitializeComponent and LoginForm_Load then
        /// recreate everything from the new culture's resources. Typed text is lost, the new timer
        /// is not running, and index -1 does nothing.
        /// </summary>
        private void buttonLanguageApply_Click(object sender, EventArgs e)
        {
            if (comboBoxLanguage.SelectedIndex == 0)
            {
                // English
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                rm = new ResourceManager("ScanBoxLink.Properties.Resources", Assembly.GetExecutingAssembly());
                AppConfiguration.SetAppConfig("Lang", "en");
                // The icon is hidden before disposal so it leaves the notification area at once.
                notifyIconLogin.Visible = false;
                components.Dispose();
                Controls.Clear();
                InitializeComponent();
                LoginForm_Load(sender, e);
            }
            else if (comboBoxLanguage.SelectedIndex == 1)
            {
                // Korean
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");
                rm = new ResourceManager("ScanBoxLink.Properties.Resources", Assembly.GetExecutingAssembly());
                AppConfiguration.SetAppConfig("Lang", "ko");
                notifyIconLogin.Visible = false;
                components.Dispose();
                Controls.Clear();
                InitializeComponent();
                LoginForm_Load(sender, e);
            }
            else if (comboBoxLanguage.SelectedIndex == 2)
            {
                // Chinese
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh");
                rm = new ResourceManager("ScanBoxLink.Properties.Resources", Assembly.GetExecutingAssembly());
                AppConfiguration.SetAppConfig("Lang", "zh");
                notifyIconLogin.Visible = false;
                components.Dispose();
                Controls.Clear();
                InitializeComponent();
                LoginForm_Load(sender, e);
            }
        }

        /// <summary>
        /// The two model buttons form one radio group and only M612's CheckedChanged is wired, so
        /// this handler runs when either button is chosen. It stores the button's Text as Model
        /// along with the matching password, base path and port, then reloads the static fields.
        /// Other code treats any Model other than M612, in any case, as N610.
        /// </summary>
        private void radioButtonM612_CheckedChanged(object sender, EventArgs e)
        {
            // radioM612 or radioN610 (setting)
            if (radioButtonM612.Checked)
            {
                AppConfiguration.SetAppConfig("Model", radioButtonM612.Text);
                AppConfiguration.SetCryptAppConfig("PWD", "M612_BOX_PASSWORD_PLACEHOLDER");
                AppConfiguration.SetAppConfig("BasePath", "/");
                AppConfiguration.SetAppConfig("HttpPort", "81");
            }
            else
            {
                // Default : N610
                AppConfiguration.SetAppConfig("Model", radioButtonN610.Text);
                AppConfiguration.SetCryptAppConfig("PWD", "N610_BOX_PASSWORD_PLACEHOLDER");
                AppConfiguration.SetAppConfig("BasePath", "/boxroot/");
                AppConfiguration.SetAppConfig("HttpPort", "80");
            }
            PWD = AppConfiguration.GetCryptAppConfig("PWD");
            basePath = AppConfiguration.GetAppConfig("BasePath");
            model = AppConfiguration.GetAppConfig("Model");
        }

        /// <summary>
        /// Disposes the container that holds the tray icon, context menu and timer, then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control from the resources of the current UI culture.
        /// buttonLanguageApply_Click calls it again after clearing the controls, so it has to
        /// create every field anew. The login button is the AcceptButton, so Enter runs
        /// buttonLogin_Click, and M612, the public box and HTTP start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.panel3 = new Panel();
            this.panel5 = new Panel();
            this.labelModel = new Label();
            this.radioButtonM612 = new RadioButton();
            this.radioButtonN610 = new RadioButton();
            this.panel1 = new Panel();
            this.buttonLanguageApply = new Button();
            this.comboBoxLanguage = new ComboBox();
            this.labelLanguage = new Label();
            this.panelLoginButton = new Panel();
            this.buttonLogin = new Button();
            this.panelBoxType = new Panel();
            this.labelBoxType = new Label();
            this.radioButtonPublicBox = new RadioButton();
            this.radioButtonPrivateBox = new RadioButton();
            this.panel2 = new Panel();
            this.labelProtocol = new Label();
            this.radioButtonHttps = new RadioButton();
            this.radioButtonHttp = new RadioButton();
            this.panel4 = new Panel();
            this.panelConnectionTest = new Panel();
            this.buttonConnectionTest = new Button();
            this.ipAddressControl = new IPAddressControl();
            this.labelMfpIp = new Label();
            this.panelLoginInfo = new Panel();
            this.labelUserPwd = new Label();
            this.textBoxUserPwd = new TextBox();
            this.labelUserId = new Label();
            this.textBoxUserId = new TextBox();
            this.notifyIconLogin = new NotifyIcon(this.components);
            this.contextMenuStripLogin = new ContextMenuStrip(this.components);
            this.scanBoxLink열기ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.종료ToolStripMenuItem = new ToolStripMenuItem();
            this.timerAutoDownload = new System.Windows.Forms.Timer(this.components);
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelLoginButton.SuspendLayout();
            this.panelBoxType.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelConnectionTest.SuspendLayout();
            this.panelLoginInfo.SuspendLayout();
            this.contextMenuStripLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.panelLoginButton);
            this.panel3.Controls.Add(this.panelBoxType);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panelLoginInfo);
            this.panel3.Name = "panel3";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = Color.White;
            this.panel5.Controls.Add(this.labelModel);
            this.panel5.Controls.Add(this.radioButtonM612);
            this.panel5.Controls.Add(this.radioButtonN610);
            this.panel5.Name = "panel5";
            // 
            // labelModel
            // 
            resources.ApplyResources(this.labelModel, "labelModel");
            this.labelModel.ForeColor = Color.DarkSlateGray;
            this.labelModel.Name = "labelModel";
            // 
            // radioButtonM612
            // 
            resources.ApplyResources(this.radioButtonM612, "radioButtonM612");
            this.radioButtonM612.BackColor = Color.White;
            this.radioButtonM612.Checked = true;
            this.radioButtonM612.ForeColor = Color.DimGray;
            this.radioButtonM612.Name = "radioButtonM612";
            this.radioButtonM612.TabStop = true;
            this.radioButtonM612.UseVisualStyleBackColor = false;
            this.radioButtonM612.CheckedChanged += new EventHandler(this.radioButtonM612_CheckedChanged);
            // 
            // radioButtonN610
            // 
            resources.ApplyResources(this.radioButtonN610, "radioButtonN610");
            this.radioButtonN610.BackColor = Color.White;
            this.radioButtonN610.ForeColor = Color.DimGray;
            this.radioButtonN610.Name = "radioButtonN610";
            this.radioButtonN610.TabStop = true;
            this.radioButtonN610.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.buttonLanguageApply);
            this.panel1.Controls.Add(this.comboBoxLanguage);
            this.panel1.Controls.Add(this.labelLanguage);
            this.panel1.Name = "panel1";
            // 
            // buttonLanguageApply
            // 
            resources.ApplyResources(this.buttonLanguageApply, "buttonLanguageApply");
            this.buttonLanguageApply.BackColor = Color.DeepSkyBlue;
            this.buttonLanguageApply.FlatAppearance.BorderColor = Color.White;
            this.buttonLanguageApply.FlatAppearance.BorderSize = 0;
            this.buttonLanguageApply.ForeColor = Color.White;
            this.buttonLanguageApply.Name = "buttonLanguageApply";
            this.buttonLanguageApply.UseVisualStyleBackColor = false;
            this.buttonLanguageApply.Click += new EventHandler(this.buttonLanguageApply_Click);
            // 
            // comboBoxLanguage
            // 
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            resources.GetString("comboBoxLanguage.Items"),
            resources.GetString("comboBoxLanguage.Items1"),
            resources.GetString("comboBoxLanguage.Items2")});
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            // 
            // labelLanguage
            // 
            resources.ApplyResources(this.labelLanguage, "labelLanguage");
            this.labelLanguage.ForeColor = Color.DarkSlateGray;
            this.labelLanguage.Name = "labelLanguage";
            // 
            // panelLoginButton
            // 
            resources.ApplyResources(this.panelLoginButton, "panelLoginButton");
            this.panelLoginButton.BackColor = Color.DimGray;
            this.panelLoginButton.Controls.Add(this.buttonLogin);
            this.panelLoginButton.Name = "panelLoginButton";
            // 
            // buttonLogin
            // 
            resources.ApplyResources(this.buttonLogin, "buttonLogin");
            this.buttonLogin.BackColor = Color.DeepSkyBlue;
            this.buttonLogin.FlatAppearance.BorderColor = Color.White;
            this.buttonLogin.FlatAppearance.BorderSize = 0;
            this.buttonLogin.ForeColor = Color.White;
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.UseVisualStyleBackColor = false;
            this.buttonLogin.Click += new EventHandler(this.buttonLogin_Click);
            // 
            // panelBoxType
            // 
            resources.ApplyResources(this.panelBoxType, "panelBoxType");
            this.panelBoxType.BackColor = Color.White;
            this.panelBoxType.Controls.Add(this.labelBoxType);
            this.panelBoxType.Controls.Add(this.radioButtonPublicBox);
            this.panelBoxType.Controls.Add(this.radioButtonPrivateBox);
            this.panelBoxType.Name = "panelBoxType";
            // 
            // labelBoxType
            // 
            resources.ApplyResources(this.labelBoxType, "labelBoxType");
            this.labelBoxType.ForeColor = Color.DarkSlateGray;
            this.labelBoxType.Name = "labelBoxType";
            // 
            // radioButtonPublicBox
            // 
            resources.ApplyResources(this.radioButtonPublicBox, "radioButtonPublicBox");
            this.radioButtonPublicBox.BackColor = Color.White;
            this.radioButtonPublicBox.Checked = true;
            this.radioButtonPublicBox.ForeColor = Color.DimGray;
            this.radioButtonPublicBox.Name = "radioButtonPublicBox";
            this.radioButtonPublicBox.TabStop = true;
            this.radioButtonPublicBox.UseVisualStyleBackColor = false;
            this.radioButtonPublicBox.CheckedChanged += new EventHandler(this.radioButtonPublicBox_CheckedChanged);
            // 
            // radioButtonPrivateBox
            // 
            resources.ApplyResources(this.radioButtonPrivateBox, "radioButtonPrivateBox");
            this.radioButtonPrivateBox.BackColor = Color.White;
            this.radioButtonPrivateBox.ForeColor = Color.DimGray;
            this.radioButtonPrivateBox.Name = "radioButtonPrivateBox";
            this.radioButtonPrivateBox.TabStop = true;
            this.radioButtonPrivateBox.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.labelProtocol);
            this.panel2.Controls.Add(this.radioButtonHttps);
            this.panel2.Controls.Add(this.radioButtonHttp);
            this.panel2.Name = "panel2";
            // 
            // labelProtocol
            // 
            resources.ApplyResources(this.labelProtocol, "labelProtocol");
            this.labelProtocol.ForeColor = Color.DarkSlateGray;
            this.labelProtocol.Name = "labelProtocol";
            // 
            // radioButtonHttps
            // 
            resources.ApplyResources(this.radioButtonHttps, "radioButtonHttps");
            this.radioButtonHttps.BackColor = Color.White;
            this.radioButtonHttps.ForeColor = Color.DimGray;
            this.radioButtonHttps.Name = "radioButtonHttps";
            this.radioButtonHttps.TabStop = true;
            this.radioButtonHttps.UseVisualStyleBackColor = false;
            // 
            // radioButtonHttp
            // 
            resources.ApplyResources(this.radioButtonHttp, "radioButtonHttp");
            this.radioButtonHttp.BackColor = Color.White;
            this.radioButtonHttp.Checked = true;
            this.radioButtonHttp.ForeColor = Color.DimGray;
            this.radioButtonHttp.Name = "radioButtonHttp";
            this.radioButtonHttp.TabStop = true;
            this.radioButtonHttp.UseVisualStyleBackColor = false;
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = Color.White;
            this.panel4.Controls.Add(this.panelConnectionTest);
            this.panel4.Controls.Add(this.ipAddressControl);
            this.panel4.Controls.Add(this.labelMfpIp);
            this.panel4.Name = "panel4";
            // 
            // panelConnectionTest
            // 
            resources.ApplyResources(this.panelConnectionTest, "panelConnectionTest");
            this.panelConnectionTest.BackColor = Color.DimGray;
            this.panelConnectionTest.Controls.Add(this.buttonConnectionTest);
            this.panelConnectionTest.Name = "panelConnectionTest";
            // 
            // buttonConnectionTest
            // 
            resources.ApplyResources(this.buttonConnectionTest, "buttonConnectionTest");
            this.buttonConnectionTest.BackColor = Color.DeepSkyBlue;
            this.buttonConnectionTest.FlatAppearance.BorderColor = Color.White;
            this.buttonConnectionTest.FlatAppearance.BorderSize = 0;
            this.buttonConnectionTest.ForeColor = Color.White;
            this.buttonConnectionTest.Name = "buttonConnectionTest";
            this.buttonConnectionTest.UseVisualStyleBackColor = false;
            this.buttonConnectionTest.Click += new EventHandler(this.buttonConnectionTest_Click);
            // 
            // ipAddressControl
            // 
            resources.ApplyResources(this.ipAddressControl, "ipAddressControl");
            this.ipAddressControl.AllowInternalTab = false;
            this.ipAddressControl.AutoHeight = true;
            this.ipAddressControl.BackColor = Color.White;
            this.ipAddressControl.BorderStyle = BorderStyle.Fixed3D;
            this.ipAddressControl.Cursor = Cursors.IBeam;
            this.ipAddressControl.ForeColor = Color.DimGray;
            this.ipAddressControl.Name = "ipAddressControl";
            this.ipAddressControl.ReadOnly = false;
            // 
            // labelMfpIp
            // 
            resources.ApplyResources(this.labelMfpIp, "labelMfpIp");
            this.labelMfpIp.ForeColor = Color.DarkSlateGray;
            this.labelMfpIp.Name = "labelMfpIp";
            // 
            // panelLoginInfo
            // 
            resources.ApplyResources(this.panelLoginInfo, "panelLoginInfo");
            this.panelLoginInfo.BackColor = Color.DimGray;
            this.panelLoginInfo.Controls.Add(this.labelUserPwd);
            this.panelLoginInfo.Controls.Add(this.textBoxUserPwd);
            this.panelLoginInfo.Controls.Add(this.labelUserId);
            this.panelLoginInfo.Controls.Add(this.textBoxUserId);
            this.panelLoginInfo.Name = "panelLoginInfo";
            // 
            // labelUserPwd
            // 
            resources.ApplyResources(this.labelUserPwd, "labelUserPwd");
            this.labelUserPwd.BackColor = Color.White;
            this.labelUserPwd.ForeColor = Color.DimGray;
            this.labelUserPwd.Name = "labelUserPwd";
            // 
            // textBoxUserPwd
            // 
            resources.ApplyResources(this.textBoxUserPwd, "textBoxUserPwd");
            this.textBoxUserPwd.ForeColor = Color.DimGray;
            this.textBoxUserPwd.Name = "textBoxUserPwd";
            this.textBoxUserPwd.UseSystemPasswordChar = true;
            this.textBoxUserPwd.TextChanged += new EventHandler(this.textBoxUserPwd_TextChanged);
            // 
            // labelUserId
            // 
            resources.ApplyResources(this.labelUserId, "labelUserId");
            this.labelUserId.BackColor = Color.White;
            this.labelUserId.ForeColor = Color.DimGray;
            this.labelUserId.Name = "labelUserId";
            // 
            // textBoxUserId
            // 
            resources.ApplyResources(this.textBoxUserId, "textBoxUserId");
            this.textBoxUserId.ForeColor = Color.DimGray;
            this.textBoxUserId.Name = "textBoxUserId";
            this.textBoxUserId.TextChanged += new EventHandler(this.textBoxUserId_TextChanged);
            // 
            // notifyIconLogin
            // 
            resources.ApplyResources(this.notifyIconLogin, "notifyIconLogin");
            this.notifyIconLogin.BalloonTipClicked += new EventHandler(this.notifyIconLogin_BalloonTipClicked);
            this.notifyIconLogin.MouseDoubleClick += new MouseEventHandler(this.notifyIconLogin_MouseDoubleClick);
            // 
            // contextMenuStripLogin
            // 
            resources.ApplyResources(this.contextMenuStripLogin, "contextMenuStripLogin");
            this.contextMenuStripLogin.Items.AddRange(new ToolStripItem[] {
            this.scanBoxLink열기ToolStripMenuItem,
            this.toolStripSeparator1,
            this.종료ToolStripMenuItem});
            this.contextMenuStripLogin.Name = "contextMenuStripLogin";
            // 
            // scanBoxLink열기ToolStripMenuItem
            // 
            resources.ApplyResources(this.scanBoxLink열기ToolStripMenuItem, "scanBoxLink열기ToolStripMenuItem");
            this.scanBoxLink열기ToolStripMenuItem.Name = "scanBoxLink열기ToolStripMenuItem";
            this.scanBoxLink열기ToolStripMenuItem.Click += new EventHandler(this.scanBoxLink열기ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // 종료ToolStripMenuItem
            // 
            resources.ApplyResources(this.종료ToolStripMenuItem, "종료ToolStripMenuItem");
            this.종료ToolStripMenuItem.Name = "종료ToolStripMenuItem";
            this.종료ToolStripMenuItem.Click += new EventHandler(this.종료ToolStripMenuItem_Click);
            // 
            // timerAutoDownload
            // 
            this.timerAutoDownload.Interval = 10000;
            this.timerAutoDownload.Tick += new EventHandler(this.timerAutoDownload_Tick);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.buttonLogin;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.FormClosing += new FormClosingEventHandler(this.LoginForm_FormClosing);
            this.Load += new EventHandler(this.LoginForm_Load);
            this.KeyPress += new KeyPressEventHandler(this.LoginForm_KeyPress);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelLoginButton.ResumeLayout(false);
            this.panelBoxType.ResumeLayout(false);
            this.panelBoxType.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelConnectionTest.ResumeLayout(false);
            this.panelLoginInfo.ResumeLayout(false);
            this.panelLoginInfo.PerformLayout();
            this.contextMenuStripLogin.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
