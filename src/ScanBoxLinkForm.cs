/*
 * Shows the folders ("boxes") and scanned files on a WebDAV device in a list view, and lets the
 * user open, create, delete and download them. Each load method builds the server URL from config,
 * writes the current server and base path back into the app config, lists that folder and fills
 * the list. The button and key handlers read those two config values back to build their clients
 * and file URIs. Selecting rows fills the shared selectedFileName and selectedFileUri arrays,
 * which the download and delete handlers read by the same index. Whether the list shows the root
 * or a box decides which buttons are enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using WebDAVClient;
using System.Diagnostics;
using NLog;
using System.Reflection;

namespace ScanBoxLink
{
    public partial class ScanBoxLinkForm : Form
    {
        /// <summary>
        /// Login form that opened this one; it is hidden and shown again as this form is minimized
        /// and restored.
        /// </summary>
        private LoginForm LF;
        /// <summary>
        /// Looks up message, caption, column and tooltip texts by key from the project's resources.
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ScanBoxLink.Properties.Resources", Assembly.GetExecutingAssembly());
        
        /// <summary>
        /// Shared NLog logger named "ScanBoxLink"; connection, download and delete errors are
        /// written here.
        /// </summary>
        private static Logger _logger = LogManager.GetLogger("ScanBoxLink");

        public static string webDavUrl;
        public static string IP;
        /// <summary>
        /// Compared in lower case with "http"; any other value selects HttpsPort.
        /// </summary>
        public static string Protocol;

        /// <summary>
        /// Credentials passed to every WebDAV client this form builds.
        /// </summary>
        public static string ID;
        public static string PWD;
        /// <summary>
        /// Login account; LoadRootList compares it with "admin" and with field 2 of each box name
        /// to choose which boxes are listed.
        /// </summary>
        public static string UserID;
        public static string UserPWD;

        public static string HttpPort;
        public static string HttpsPort;

        /// <summary>
        /// Local folder for downloads, read from and saved under the "DownLoadPath" config key.
        /// </summary>
        public static string DownloadPath;
        /// <summary>
        /// Config text. "true" (any case) hides the auto-download check box, and in LoadRootList
        /// the value decides between the per-user box filter and the public-only one.
        /// </summary>
        public static string PublicBox;

        /// <summary>
        /// Static copies of the config values "CurrentBasePath" and "CurrentServer", refreshed from
        /// config by the handlers before they build a client.
        /// </summary>
        public static string CurrentBasePath;
        public static string CurrentServer;

        /// <summary>
        /// These hold config text. Load treats anything but "false" (any case) as on, while the
        /// download handler runs auto delete only when AutoDelete is "true".
        /// </summary>
        public static string AutoDownload;
        public static string AutoDelete;
        public static string UsingCheckBoxAutoDelete;
        public static string CurrentBoxPWD;

        /// <summary>
        /// Read once in the constructor; "M612" (any case) switches the root listing, box opening
        /// and create dialog to their simpler forms.
        /// </summary>
        public static string model;
        /// <summary>
        /// Root folder path on the server. When CurrentBasePath equals it the list is at the root
        /// and the box buttons apply; otherwise the file buttons apply.
        /// </summary>
        public static string basePath;

        
        /// <summary>
        /// boxIdList and boxNameList have 256 slots each and are filled by row index as the root
        /// list is built. selectedFileName and selectedFileUri are replaced by arrays sized to the
        /// selection on each selection change.
        /// </summary>
        public static string[] boxIdList = new string[256];
        public static string[] boxNameList = new string[256];
        public static string[] selectedFileName = new string[256];
        public static string[] selectedFileUri = new string[256];

        /// <summary>
        /// Rows added to the list so far; reset to 0 before each load and used as the index into
        /// boxIdList and boxNameList.
        /// </summary>
        public static int itemCnt = 0;

        /// <summary>
        /// Button images are read from the working directory when the form is built; Image.FromFile
        /// throws if a file is missing. Each action has a normal and a disabled image, swapped in
        /// together with Enabled.
        /// </summary>
        Image home = Image.FromFile(Environment.CurrentDirectory + "/Resources/ButtonImages/home.png");

        Image box_create = Image.FromFile(Environment.CurrentDirectory + "/Resources/ButtonImages/box_create.png");
        Image box_create_disabled = Image.FromFile(Environment.CurrentDirectory + "/Resources/ButtonImages/box_create_disabled.png");
        Image box_delete = Image.FromFile(Environment.CurrentDirectory + "/Resources/ButtonImages/box_delete.png");
        Image box_delete_disabled = Image.FromFile(Environment.CurrentDirectory + "/Resources/ButtonImages/box_delete_disabled.png");
        Image file_delete = Image.FromFile(Environment.CurrentDirectory + "/Resources/ButtonImages/file_delete.png");
        Image file_delete_disabled = Image.FromFile(Environment.CurrentDirectory + "/Resources/ButtonImages/file_delete_disabled.png");
        Image file_download = Image.FromFile(Environment.CurrentDirectory + "/Resources/ButtonImages/file_download.png");
        Image file_download_disabled = Image.FromFile(Environment.CurrentDirectory + "/Resources/ButtonImages/file_download_disabled.png");
        Image page_refresh = Image.FromFile(Environment.CurrentDirectory + "/Resources/ButtonImages/page_refresh.png");

        /// <summary>
        /// Builds the controls and the image list only; the title, config values, login form and
        /// tooltips are set by the other constructor.
        /// </summary>
        public ScanBoxLinkForm()
        {
            InitializeComponent();
            SetImageList();
        }

        public ScanBoxLinkForm(LoginForm _LF)
        {
            InitializeComponent();

            // The title shows the file version of the running assembly and the configured device
            // IP.
            string version = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            IP = AppConfiguration.GetAppConfig("IP");
            this.Text = "ScanBoxLink (Ver." + version + ") - " + IP;

            // model and basePath are read here once, not in GetConfig, so Home and Refresh do not
            // pick up later changes to them.
            model = AppConfiguration.GetAppConfig("Model");
            basePath = AppConfiguration.GetAppConfig("BasePath");

            // The image list must exist before any load adds rows that name the "folder", "pdf"
            // and other image keys.
            SetImageList();
            LF = _LF;
            createTooltip();
        }

        /// <summary>
        /// Runs at form load and again from Home, from Refresh at the root, after box creation and
        /// from the "..." row. It rereads config, reloads the root list and sets both check boxes
        /// from config. Setting Checked raises CheckedChanged when the value changes, which writes
        /// it back to config as "True" or "False".
        /// </summary>
        private void ScanBoxLinkForm_Load(object sender, EventArgs e)
        {
            GetConfig();
            // LoadRootList is async void, so it returns at its first await and the check boxes
            // below are set before the list has arrived.
            LoadRootList(basePath);
            textBoxDownloadPath.Text = DownloadPath;

            // Only "false" (any case) unchecks; any other text leaves the box checked.
            if (AutoDownload.ToLower().Equals("false"))
                checkBoxAutoDownload.Checked = false;
            else
                checkBoxAutoDownload.Checked = true;

            // The auto-delete check box shows unless UsingCheckBoxAutoDelete is "false"; its
            // checked state is still loaded from AutoDelete either way.
            if(UsingCheckBoxAutoDelete.ToLower().Equals("false"))
                checkBoxAutoDelete.Visible = false;
            else
                checkBoxAutoDelete.Visible = true;

            if (AutoDelete.ToLower().Equals("false"))
                checkBoxAutoDelete.Checked = false;
            else
                checkBoxAutoDelete.Checked = true;

            // Auto download is hidden only when PublicBox is "true".
            if (PublicBox.ToLower().Equals("true"))
                checkBoxAutoDownload.Visible = false;
            else
                checkBoxAutoDownload.Visible = true;
        }

        /// <summary>
        /// Ticks of the last OneClick call; it starts at 0, so the first call always passes.
        /// </summary>
        private long Firsttime;
        /// <summary>
        /// 빠르게 클릭하면 OneClickClick is None
        /// </summary>
        private bool OneClick()
        {
            // DateTime ticks are 100 ns each, so 4,000,000 ticks is 0.4 s. Example: calls at 1.0 s
            // and 1.3 s differ by 3,000,000 ticks, so the second returns false. Firsttime is
            // updated on both paths, so a steady run of clicks less than 0.4 s apart keeps being
            // rejected until a pause.
            long secondTime = DateTime.Now.Ticks;
            long diffTime = secondTime - Firsttime;
            if (diffTime < 4000000)
            {
                Firsttime = secondTime;
                return false;
            }
            else
            {
                Firsttime = secondTime;
                return true;
            }
        }

        #region Button Click Event
        /// <summary>
        /// Home 버튼 - Root 폴더 리스트
        /// </summary>
        private void buttonHome_Click(object sender, EventArgs e)
        {
            // Goes through the whole load, so config is reread and the root list rebuilt; a second
            // click within 0.4 s is ignored.
            if (OneClick())
            {
                ScanBoxLinkForm_Load(sender, e);
            }
        }

        /// <summary>
        /// 로그 아웃 버튼 - Main폼 종료 : 로그인 폼 환원
        /// </summary>
        private void buttonLogout_Click(object sender, EventArgs e)
        {
            // 로그아웃시 Login.cs 에서 Main폼 종료시 LoginForm 으로 환원
            this.Close();
        }

        /// <summary>
        /// 새로고침 버튼 - 현재 폴더 다시 호출
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // This local hides the static field of the same name. It comes from config, which the
            // last load wrote, so it tells where the list is now.
            string CurrentBasePath = AppConfiguration.GetAppConfig("CurrentBasePath");
            if (OneClick())
            {
                // At the root the full load runs; inside a box only that box is listed again.
                if (CurrentBasePath.Equals(basePath))
                    ScanBoxLinkForm_Load(sender, e);
                else
                    LoadSelectedBoxList(CurrentBasePath);
            }
        }

        /// <summary>
        /// 파일 다운로드 버튼 - 선택한 파일 다운로드
        /// </summary>
        private async void buttonDownloadFile_Click(object sender, EventArgs e)
        {
            // With no selection nothing happens, not even a message.
            if (this.listViewBox.SelectedItems.Count > 0)
            {
                string fileName = "";
                // Refreshed from config; both the download client and the auto-delete step use
                // these values.
                CurrentBasePath = AppConfiguration.GetAppConfig("CurrentBasePath");
                CurrentServer = AppConfiguration.GetAppConfig("CurrentServer");

                // selectedFileName is filled by listViewBox_ItemSelectionChanged in selection
                // order, so index i lines up with SelectedItems[i]. The "..." row is then taken
                // out of the text. Example: selecting "..." and "a.pdf" gives "'a.pdf'\r\n".
                for (int i = 0; i < this.listViewBox.SelectedItems.Count; i++)
                {
                    fileName = fileName + "'" + selectedFileName[i] + "'\r\n";
                }
                fileName = fileName.Replace("'...'\r\n", "");

                if (MessageBox.Show(this.rm.GetString("msgDownloadFiles") + "\r\n : " + fileName, this.rm.GetString("msgDownloadFilesCaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // The folder is made if missing so that File.Create below has somewhere to
                        // write.
                        if (!Directory.Exists(DownloadPath))
                            Directory.CreateDirectory(DownloadPath);

                        NetworkCredential nc = new NetworkCredential()
                        {
                            UserName = ID,
                            Password = PWD
                        };
                        // One client serves all downloads of this click, pointed at the server and
                        // folder the list was loaded from.
                        IClient c = new Client(nc)
                        {
                            Server = CurrentServer,
                            BasePath = CurrentBasePath
                        };
                        for (int i = 0; i < this.listViewBox.SelectedItems.Count; i++)
                        {
                            // A file already in DownloadPath under the same name is not downloaded
                            // again. The row still counts toward the last-index check, so the
                            // completion message appears even if nothing new was fetched.
                            if (File.Exists(DownloadPath + Path.DirectorySeparatorChar + this.listViewBox.SelectedItems[i].SubItems[0].Text))
                            {
                                if (i == this.listViewBox.SelectedItems.Count - 1)
                                {
                                    MessageBox.Show(this.rm.GetString("msgDownloadFilesComplete"), this.rm.GetString("msgDownloadFilesCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            else
                            {
                                // The "..." row is the way back to the root and has no file behind
                                // it.
                                if (!this.listViewBox.SelectedItems[i].SubItems[0].Text.Equals("..."))
                                {
                                    this.Cursor = Cursors.WaitCursor;

                                    // GetDownloadFilePath throws for a name that would land
                                    // outside DownloadPath; the outer catch gets that throw and
                                    // ends the whole batch.
                                    FileStream fs = File.Create(GetDownloadFilePath(selectedFileName[i]));
                                    try
                                    {
                                        // selectedFileUri[i] is the server, the base path and the
                                        // name joined, built when the selection changed.
                                        Stream stream = await c.Download(selectedFileUri[i]);

                                        // The whole downloaded stream is copied into the new file
                                        // before both are closed.
                                        stream.CopyTo(fs);
                                        if (stream != null)
                                        {
                                            stream.Close();
                                            fs.Close();
                                        }
                                    }
                                    catch
                                    {
                                        // A failed download leaves no file, so it is not skipped next time.
                                        fs.Close();
                                        File.Delete(fs.Name);
                                        // Rethrown so the outer catch shows the failure and
                                        // returns before the auto-delete step.
                                        throw;
                                    }
                                    this.Cursor = Cursors.Default;
                                    // The message is shown once, when the last selected row has
                                    // been handled.
                                    if (i == this.listViewBox.SelectedItems.Count - 1)
                                    {
                                        MessageBox.Show(this.rm.GetString("msgDownloadFilesComplete"), this.rm.GetString("msgDownloadFilesCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        // The failure is shown once for the whole batch; files downloaded before
                        // it stay in DownloadPath.
                        MessageBox.Show(this.rm.GetString("msgDownloadFilesFailed"), this.rm.GetString("msgDownloadFilesCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _logger.Error("파일 다운로드 Error - 파일 다운로드에 실패하였습니다.\r\n{0}\r\n{1}", ex.Message, ex.ToString());
                        // Auto delete does not run after a failed download, so no file leaves the
                        // box without a copy here.
                        this.listViewBox.Focus();
                        return;
                    }

                    // Read again from config rather than taken from the static field, so a change
                    // made with the check box is seen here.
                    AutoDelete = AppConfiguration.GetAppConfig("AutoDelete");
                    try
                    {
                        // Deletes run only after every download above succeeded. A failed delete
                        // is logged, and the loop goes on to the next file.
                        if (AutoDelete.ToLower().Equals("true"))
                        {
                            this.Cursor = Cursors.WaitCursor;

                            for (int i = 0; i < this.listViewBox.SelectedItems.Count; i++)
                            {
                                NetworkCredential nc = new NetworkCredential()
                                {
                                    UserName = ID,
                                    Password = PWD
                                };
                                IClient c = new Client(nc)
                                {
                                    Server = CurrentServer,
                                    BasePath = CurrentBasePath
                                };
                                if (!this.listViewBox.SelectedItems[i].SubItems[0].Text.Equals("..."))
                                {
                                    try
                                    {
                                        await c.DeleteFile(selectedFileUri[i]);

                                        // The cursor returns to default after the last delete of a
                                        // multi-selection, or after the only one.
                                        if (this.listViewBox.SelectedItems.Count > 1)
                                        {
                                            if (i == this.listViewBox.SelectedItems.Count - 1)
                                            {
                                                this.Cursor = Cursors.Default;
                                            }
                                        }
                                        else
                                        {
                                            this.Cursor = Cursors.Default;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.Cursor = Cursors.Default;
                                        _logger.Error(string.Format("다운로드 후 파일 삭제 - 파일 삭제에 실패하였습니다.\r\n[{0}\r\n{1}]", ex.Message, ex.ToString()));
                                    }
                                }
                            }
                            // Lists the box again so deleted files disappear; this also clears the
                            // selection and disables the file buttons.
                            LoadSelectedBoxList(CurrentBasePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this.rm.GetString("msgDeleteAfterDownloadError"), this.rm.GetString("msgDeleteAfterDownloadErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _logger.Error("다운로드 후 파일 삭제 Error - 다운로드 후 파일 삭제에 실패하였습니다.\r\n{0}\r\n{1}", ex.Message, ex.ToString());
                    }
                }
                // Focus goes back to the list so the user can keep selecting rows with the
                // keyboard.
                this.listViewBox.Focus();
            }
        }

        /// <summary>
        /// 다운로드 폴더 안의 파일 경로 생성
        /// </summary>
        private static string GetDownloadFilePath(string fileName)
        {
            // The trailing separator makes "folder" end in a separator, so the prefix check below
            // matches only real children. Without it, a sibling folder whose name starts with the
            // same letters would also match.
            string folder = Path.GetFullPath(DownloadPath + Path.DirectorySeparatorChar);
            // Example: DownloadPath "C:\Scans" gives folder "C:\Scans\". The name "..\a.pdf"
            // resolves to "C:\a.pdf", which does not start with folder, and an empty name resolves
            // to "C:\Scans\", which has folder's length; both throw IOException. "a.pdf" gives
            // "C:\Scans\a.pdf" and is returned. The match ignores case.
            string target = Path.GetFullPath(DownloadPath + Path.DirectorySeparatorChar + fileName);
            if (!target.StartsWith(folder, StringComparison.OrdinalIgnoreCase) || target.Length == folder.Length)
                throw new IOException("Invalid file name: " + fileName);
            return target;
        }

        /// <summary>
        /// 파일 삭제 버튼 - 선택한 파일 삭제
        /// </summary>
        private async void buttonDeleteFile_Click(object sender, EventArgs e)
        {
            // Same quoted list as for downloads, with the "..." row taken out.
            string fileName = "";
            CurrentBasePath = AppConfiguration.GetAppConfig("CurrentBasePath");
            CurrentServer = AppConfiguration.GetAppConfig("CurrentServer");

            for (int i = 0; i < this.listViewBox.SelectedItems.Count; i++)
            {
                fileName = fileName + "'" + selectedFileName[i] + "'\r\n";
            }
            fileName = fileName.Replace("'...'\r\n", "");

            if (MessageBox.Show(this.rm.GetString("msgDeleteFiles") + "\r\n : " + fileName, this.rm.GetString("msgDeleteFilesCaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;

                // Each selected file gets its own client and DELETE. A failure shows its own
                // message, and the loop carries on with the next file.
                for (int i = 0; i < this.listViewBox.SelectedItems.Count; i++)
                {
                    NetworkCredential nc = new NetworkCredential()
                    {
                        UserName = ID,
                        Password = PWD
                    };
                    IClient c = new Client(nc)
                    {
                        Server = CurrentServer,
                        BasePath = CurrentBasePath
                    };
                    if (!this.listViewBox.SelectedItems[i].SubItems[0].Text.Equals("..."))
                    {
                        try
                        {
                            await c.DeleteFile(selectedFileUri[i]);

                            // The completion message comes after the last file of a
                            // multi-selection, or after a single one.
                            if (this.listViewBox.SelectedItems.Count > 1)
                            {
                                if (i == this.listViewBox.SelectedItems.Count - 1)
                                {
                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show(this.rm.GetString("msgDeleteFilesComplete"), this.rm.GetString("msgDeleteFilesCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this.rm.GetString("msgDeleteFilesComplete"), this.rm.GetString("msgDeleteFilesCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this.rm.GetString("msgDeleteFilesFailed") + "\r\n\r\n" + ex.Message, this.rm.GetString("msgDeleteFilesCaption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            _logger.Error(string.Format("파일 삭제 버튼 - 파일 삭제에 실패하였습니다.\r\n[{0}\r\n{1}]", ex.Message, ex.ToString()));
                        }
                    }
                }
                // Runs once after all deletes, whether or not some failed, so the list shows what
                // is left.
                LoadSelectedBoxList(CurrentBasePath);
            }
            this.listViewBox.Focus();
        }
        
        /// <summary>
        /// 박스 생성
        /// </summary>
        private void buttonCreateBox_Click(object sender, EventArgs e)
        {
            // "M612" (any case) uses CreateBoxFormForM612 and every other model uses
            // CreateBoxForm. Both are modal, so the reload below waits until the dialog closes.
            if (!model.ToUpper().Equals("M612"))
            {
                CreateBoxForm createBoxForm = new CreateBoxForm();
                createBoxForm.ShowDialog();
            }
            else
            {
                CreateBoxFormForM612 createBoxFormForM612 = new CreateBoxFormForM612();
                createBoxFormForM612.ShowDialog();
            }
            // The list is rebuilt even if the dialog was cancelled.
            ScanBoxLinkForm_Load(sender, e);
            this.listViewBox.Focus();
        }

        /// <summary>
        /// 박스 삭제 버튼 - 선택한 Box 삭제
        /// </summary>
        private async void buttonDeleteBox_Click(object sender, EventArgs e)
        {
            // Column 4 is the zero-width column that holds the folder's full server name.
            string boxName = this.listViewBox.SelectedItems[0].SubItems[0].Text;
            string boxID = this.listViewBox.SelectedItems[0].SubItems[4].Text;
            // Refreshed from config so the client targets the root the list came from.
            CurrentBasePath = AppConfiguration.GetAppConfig("CurrentBasePath");
            CurrentServer = AppConfiguration.GetAppConfig("CurrentServer");

            if (MessageBox.Show(this.rm.GetString("msgDeleteBox") + "\r\n : '" + boxName + "'", this.rm.GetString("msgDeleteBoxCaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    // The full name splits into the same colon-separated fields LoadRootList uses.
                    string[] boxInfoList = boxID.Split(':');

                    NetworkCredential nc = new NetworkCredential()
                    {
                        UserName = ID,
                        Password = PWD
                    };
                    IClient c = new Client(nc)
                    {
                        Server = CurrentServer,
                        BasePath = CurrentBasePath
                    };
                    // The listing reports an unreachable device before the password dialog opens.
                    await c.List("/", 1);

                    // An empty field 4 means the box has no password, and the delete goes ahead
                    // without asking for one.
                    if (!boxInfoList[4].Equals(""))
                    {
                        // The box's password field is stored under "CurrentBoxPWD" for
                        // BoxPasswordForm, which is handed this form. Only DialogResult.OK lets
                        // the delete go ahead; any other result leaves the box, and the root is
                        // listed again.
                        AppConfiguration.SetCryptAppConfig("CurrentBoxPWD", boxInfoList[4]);
                        BoxPasswordForm boxPasswordForm = new BoxPasswordForm(this);
                        DialogResult dlgResult = boxPasswordForm.ShowDialog();

                        if (dlgResult == DialogResult.OK)
                        {
                            // One DELETE removes the box with its files, so it is sent once and
                            // awaited before the result is shown.
                            await c.DeleteFolder(c.Server + c.BasePath + boxID + "/");

                            MessageBox.Show(this.rm.GetString("msgDeleteBoxComplete"), this.rm.GetString("msgDeleteBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        // The URI is the server, the base path, the full name and "/", which is
                        // the box folder itself.
                        await c.DeleteFolder(c.Server + c.BasePath + boxID + "/");

                        MessageBox.Show(this.rm.GetString("msgDeleteBoxComplete"), this.rm.GetString("msgDeleteBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // CurrentBasePath is the root here, since delete box is enabled only while the
                    // root is listed.
                    LoadRootList(CurrentBasePath);
                }
                catch (Exception ex)
                {
                    // Any failure ends here with its message shown, including an unreachable
                    // device found by the listing above.
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this.rm.GetString("msgDeleteBoxFailed") + "\r\n\r\n" + ex.Message, this.rm.GetString("msgDeleteBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _logger.Error(string.Format("Box 삭제 실패 - Box 삭제에 실패하였습니다.\r\n[{0}\r\n{1}]", ex.Message, ex.ToString()));
                }
            }
            this.listViewBox.Focus();
        }
        #endregion

        /// <summary>
        /// 저장경로 버튼 - 저정경로 선택후 Config 정보 셋팅
        /// </summary>
        private void buttonDownloadPath_Click(object sender, EventArgs e)
        {
            // 아무것도 선택하지 않았을 경우 저장경로 변경시 한번에 다운로드 하지 못하므로 비활성화
            buttonDeleteBox.Enabled = false;
            // Delete box stays disabled even when the dialog is cancelled, until the selection
            // changes again.
            buttonDeleteBox.BackgroundImage = box_delete_disabled;

            // The current folder is made if missing so that the dialog can open on it.
            if (!Directory.Exists(DownloadPath))
                Directory.CreateDirectory(DownloadPath);

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = DownloadPath;
            DialogResult result = folderBrowserDialog.ShowDialog();
            // Cancel keeps the old path.
            if (result != DialogResult.OK)
                return;

            DownloadPath = folderBrowserDialog.SelectedPath;
            textBoxDownloadPath.Text = DownloadPath;
            // Saved under "DownLoadPath", the key GetConfig reads back on the next load.
            AppConfiguration.SetAppConfig("DownLoadPath", DownloadPath);
        }

        #region Listview Event : DoubleClick, MouseDoubleClick, ItemSelectionChanged, ColumnClick
        /// <summary>
        /// 리스트 뷰 더블 클릭
        /// </summary>
        private void listViewBox_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 리스트 뷰 마우스 더블 클릭
        /// </summary>
        private void listViewBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Any exception while opening a row is logged at Info level and goes no further.
            try
            {
            // Only the left button opens rows.
            if (e.Button == MouseButtons.Left)
            {
                // Root rows carry the lvSubPrivateBox or lvSubPublicBox text in column 2, so this
                // check relies on those texts containing "Box"; file rows carry the file type
                // labels instead.
                if (listViewBox.SelectedItems[0].SubItems[2].Text.Contains("Box"))
                {
                    string boxInfo = listViewBox.SelectedItems[0].SubItems[4].Text;
                    
                    // For "M612" the raw folder name opens with no password step.
                    if (!model.ToUpper().Equals("M612"))
                    {
                        string[] boxInfoList = boxInfo.Split(':');

                        // Field 4 of the colon-separated name is the box password; when it is
                        // empty the box opens directly.
                        if (!boxInfoList[4].Equals(""))
                        {
                            AppConfiguration.SetCryptAppConfig("CurrentBoxPWD", boxInfoList[4]);
                            BoxPasswordForm boxPasswordForm = new BoxPasswordForm(this);
                            DialogResult dlgResult = boxPasswordForm.ShowDialog();

                            if (dlgResult == DialogResult.OK)
                            {
                                // The box path is basePath, the full folder name and "/", so
                                // CurrentBasePath is no longer basePath and the file buttons
                                // apply.
                                LoadSelectedBoxList(basePath + listViewBox.SelectedItems[0].SubItems[4].Text + "/");
                            }
                            listViewBox.Focus();
                        }
                        else
                            LoadSelectedBoxList(basePath + listViewBox.SelectedItems[0].SubItems[4].Text + "/");
                    }
                    else
                    {
                        LoadSelectedBoxList(basePath + listViewBox.SelectedItems[0].SubItems[4].Text + "/");
                    }
                }
                else if (listViewBox.SelectedItems[0].SubItems[0].Text.Equals("..."))
                {
                    // The "..." row returns to the root through the full load.
                    ScanBoxLinkForm_Load(sender, e);
                }
                else
                {
                    // Any other row is a file and goes through the download button's handler, with
                    // the same confirmation.
                    buttonDownloadFile_Click(sender, e);
                }
            }
            }
            catch (Exception ex)
            {
                _logger.Info("Error : " + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 리스트 뷰 리스트 선택시 현재위치에 따른 버튼 활성화/비활성화
        /// </summary>
        private void listViewBox_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            //Box이하에서만 delete / download 활성화
            CurrentBasePath = AppConfiguration.GetAppConfig("CurrentBasePath");
            // Both values come from config as written by the last load, so they match the list on
            // screen.
            CurrentServer = AppConfiguration.GetAppConfig("CurrentServer");

            // Inside a box the file buttons follow the selection; at the root only delete box
            // does.
            if (!CurrentBasePath.Equals(basePath))
            {
                if (listViewBox.SelectedItems.Count > 0)
                {
                    // The arrays are rebuilt at the selection's size on every change, so they hold
                    // exactly the current selection in SelectedItems order.
                    selectedFileName = new string[listViewBox.SelectedItems.Count];
                    selectedFileUri = new string[listViewBox.SelectedItems.Count];
                    for (int i = 0; i < listViewBox.SelectedItems.Count; i++)
                    {
                        //선택한항목이 "..."이 아닌경우에만 다운로드 파일 삭제 활성화
                        if (listViewBox.SelectedItems[i].SubItems[0].Text != "...")
                        {
                            // The buttons end up following the last selected row of the loop: if
                            // it is "..." both are disabled, otherwise both are enabled.
                            buttonDownloadFile.Enabled = true;
                            buttonDeleteFile.Enabled = true;
                            buttonDownloadFile.BackgroundImage = file_download;
                            buttonDeleteFile.BackgroundImage = file_delete;
                        }
                        else
                        {
                            buttonDownloadFile.Enabled = false;
                            buttonDeleteFile.Enabled = false;
                            buttonDownloadFile.BackgroundImage = file_download_disabled;
                            buttonDeleteFile.BackgroundImage = file_delete_disabled;
                        }

                        NetworkCredential nc = new NetworkCredential()
                        {
                            UserName = ID,
                            Password = PWD
                        };
                        IClient c = new Client(nc)
                        {
                            Server = CurrentServer,
                            BasePath = CurrentBasePath
                        };

                        // The URI joins the server, the box path and the shown name with no
                        // separator added, so the box path has to end in "/", as the one built on
                        // double click does.
                        selectedFileName[i] = listViewBox.SelectedItems[i].SubItems[0].Text;
                        selectedFileUri[i] = c.Server + c.BasePath + selectedFileName[i];
                    }
                }
                else
                {
                    buttonDownloadFile.Enabled = false;
                    buttonDeleteFile.Enabled = false;
                    buttonDownloadFile.BackgroundImage = file_download_disabled;
                    buttonDeleteFile.BackgroundImage = file_delete_disabled;
                }
            }
            else
            {
                if (listViewBox.SelectedItems.Count > 0)
                {
                    // At the root any selection enables delete box; there is no "..." row there.
                    buttonDeleteBox.Enabled = true;
                    buttonDeleteBox.BackgroundImage = box_delete;
                }
                else
                {
                    buttonDeleteBox.Enabled = false;
                    buttonDeleteBox.BackgroundImage = box_delete_disabled;
                }
            }
        }

        /// <summary>
        /// 헤더 클릭시 내림차순/오름차순 정렬
        /// </summary>
        private void listViewBox_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //remove existing arrow
            for (int i = 0; i < listViewBox.Columns.Count; i++)
            {
                // Arrow marks are stripped from every header before the new one is added, so only
                // the clicked column shows one.
                listViewBox.Columns[i].Text = listViewBox.Columns[i].Text.Replace(" ▲", "");
                listViewBox.Columns[i].Text = listViewBox.Columns[i].Text.Replace(" ▼", "");
            }

            //Sort column ascending or descending if already is sorted
            if (listViewBox.Sorting == SortOrder.Ascending || listViewBox.Sorting == SortOrder.None)
            {
                listViewBox.ListViewItemSorter = new ListViewItemComparer(e.Column, "desc");
                listViewBox.Sorting = SortOrder.Descending;
                listViewBox.Columns[e.Column].Text = listViewBox.Columns[e.Column].Text + " ▼";
            }
            else
            {
                listViewBox.ListViewItemSorter = new ListViewItemComparer(e.Column, "asc");
                listViewBox.Sorting = SortOrder.Ascending;
                listViewBox.Columns[e.Column].Text = listViewBox.Columns[e.Column].Text + " ▲";
            }
            // Sort runs with the custom comparer, and the sorter is cleared afterwards so rows
            // added by a later load are not sorted by it.
            listViewBox.Sort();
            listViewBox.ListViewItemSorter = null;
        }

        /// <summary>
        /// Orders list rows by the text of one column, compared as strings with String.Compare, so
        /// sizes and dates sort as text: in ascending order "9KB" comes after "10KB".
        /// </summary>
        public class ListViewItemComparer : IComparer
        {
            private int col;
            /// <summary>
            /// "asc" or "desc"; any other value is treated as descending.
            /// </summary>
            public String sort = "asc"; //asc = 오름차순 desc = 내림차순

            /// <summary>
            /// 정렬에 의해 행을 교환 또는 정렬에 의해 행을 비교
            /// </summary>
            public ListViewItemComparer()
            {
                // Column 0 is the name column.
                col = 0;
            }
            /// <summary>
            /// 정렬에 의해 선택된 행을 교환 또는 정렬에 의해 선택된 행을 비교
            /// </summary>
            /// <param name="column"></param>
            /// <param name="sort"></param>
            public ListViewItemComparer(int column, string sort)
            {
                col = column;
                this.sort = sort;
            }

            /// <summary>
            /// When either cell is "..." or empty, the two rows compare as equal, so the up row and
            /// blank cells are not placed by their text. Descending swaps the arguments to
            /// String.Compare.
            /// </summary>
            public int Compare(object x, object y)
            {
                if (this.sort == "asc")
                {
                    //Last Modified, Size에서 ...를 가장좌측으로 보낼떄 둘중 하나가 "...'이면 둘의 - 결과값이 + or - 으로 바껴서 Sorting
                    if(!((ListViewItem)x).SubItems[col].Text.Equals("...") && !((ListViewItem)y).SubItems[col].Text.Equals("...")
                        && !((ListViewItem)x).SubItems[col].Text.Equals("") && !((ListViewItem)y).SubItems[col].Text.Equals(""))
                        return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                    return 0;
                }
                else
                {
                    if (!((ListViewItem)x).SubItems[col].Text.Equals("...") && !((ListViewItem)y).SubItems[col].Text.Equals("...") 
                        && !((ListViewItem)x).SubItems[col].Text.Equals("") && !((ListViewItem)y).SubItems[col].Text.Equals(""))
                        return String.Compare(((ListViewItem)y).SubItems[col].Text, ((ListViewItem)x).SubItems[col].Text);
                    return 0;
                }
            }
        }
        #endregion

        #region Value Changed and Check Changed Event
        /// <summary>
        /// AutoDownload 체크 박스 체크 여부
        /// </summary>
        private void checkBoxAutoDownload_CheckedChanged(object sender, EventArgs e)
        {
            // Stores "True" or "False"; Load reads it back, and only "false" (any case) counts as
            // off.
            AppConfiguration.SetAppConfig("AutoDownload", checkBoxAutoDownload.Checked.ToString());
        }

        /// <summary>
        /// AutoDelete 체크 박스 체크 여부
        /// </summary>
        private void checkBoxAutoDelete_CheckedChanged(object sender, EventArgs e)
        {
            // The download handler reads this again right after its downloads, so a change applies
            // to the next download.
            AppConfiguration.SetAppConfig("AutoDelete", checkBoxAutoDelete.Checked.ToString());
        }
        #endregion

        #region ListView UI 설정
        /// <summary>
        /// 이미지  ListView에 등록
        /// </summary>
        public void SetImageList()
        {
            // Images are keyed by name, and rows pick their icon by passing these keys ("folder",
            // "pdf" and so on) to ListViewItem.
            ImageList imgList = new ImageList();
            Image folderList = Image.FromFile(Environment.CurrentDirectory + "/Resources/ListViewImages/folder.png");
            Image folderEncList = Image.FromFile(Environment.CurrentDirectory + "/Resources/ListViewImages/folder_encrypted.png");
            Image jpgList = Image.FromFile(Environment.CurrentDirectory + "/Resources/ListViewImages/jpg.png");
            Image pdfList = Image.FromFile(Environment.CurrentDirectory + "/Resources/ListViewImages/pdf.png");
            Image tiffList = Image.FromFile(Environment.CurrentDirectory + "/Resources/ListViewImages/tiff.png");
            Image upList = Image.FromFile(Environment.CurrentDirectory + "/Resources/ListViewImages/up.png");

            imgList.Images.Add("folder", folderList);
            imgList.Images.Add("folder_encrypted", folderEncList);
            imgList.Images.Add("jpg", jpgList);
            imgList.Images.Add("pdf", pdfList);
            imgList.Images.Add("tiff", tiffList);
            imgList.Images.Add("up", upList);

            // Set as SmallImageList, which the Details view uses for row icons.
            this.listViewBox.SmallImageList = imgList;
        }

        /// <summary>
        /// 리스트 뷰 값 셋팅
        /// </summary>
        public void SetListView()
        {
            // Both items and columns are cleared, so each load starts from a blank list.
            listViewBox.Items.Clear();
            listViewBox.Columns.Clear();

            listViewBox.View = System.Windows.Forms.View.Details;
            // BeginUpdate stays open here and is closed by EndUpdate at the end of LoadRootList
            // and LoadSelectedBoxList, so the list does not repaint while rows are added.
            listViewBox.BeginUpdate();

            listViewBox.Columns.Add(this.rm.GetString("lvColName"));
            listViewBox.Columns.Add(this.rm.GetString("lvColDate"));
            listViewBox.Columns.Add(this.rm.GetString("lvColType"));
            listViewBox.Columns.Add(this.rm.GetString("lvColSize"));
            // The fifth column has no header and width 0. It holds the full server name of each
            // row, which box open and box delete read.
            listViewBox.Columns.Add("");

            listViewBox.Columns[0].Width = 395;
            listViewBox.Columns[1].Width = 145;
            listViewBox.Columns[2].Width = 100;
            listViewBox.Columns[3].Width = 79;
            listViewBox.Columns[4].Width = 0;

            listViewBox.Columns[0].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            listViewBox.Columns[1].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            listViewBox.Columns[2].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // The size column is right-aligned so the numbers line up.
            listViewBox.Columns[3].TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            listViewBox.Columns[4].TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        }
        #endregion

        #region Function : GetConfig, LoadRootList, LoadSelectedBoxList
        /// <summary>
        /// Config info 가져오기
        /// </summary>
        private void GetConfig()
        {
            // All connection and option values are read again on each load, so changes saved by
            // other forms take effect on Home or Refresh.
            IP = AppConfiguration.GetAppConfig("IP");
            Protocol = AppConfiguration.GetAppConfig("Protocol");

            // Credentials are read through GetCryptAppConfig, the other values through
            // GetAppConfig.
            ID = AppConfiguration.GetCryptAppConfig("ID");
            PWD = AppConfiguration.GetCryptAppConfig("PWD");
            UserID = AppConfiguration.GetCryptAppConfig("UserID");
            UserPWD = AppConfiguration.GetCryptAppConfig("UserPWD");
            HttpPort = AppConfiguration.GetAppConfig("HttpPort");
            HttpsPort = AppConfiguration.GetAppConfig("HttpsPort");
            DownloadPath = AppConfiguration.GetAppConfig("DownLoadPath");
            PublicBox = AppConfiguration.GetAppConfig("PublicBox");
            AutoDownload = AppConfiguration.GetAppConfig("AutoDownload");
            AutoDelete = AppConfiguration.GetAppConfig("AutoDelete");
            UsingCheckBoxAutoDelete = AppConfiguration.GetAppConfig("UsingCheckBoxAutoDelete");
        }

        /// <summary>
        /// 리스트 뷰 폴더 리스트 호출
        /// </summary>
        private async void LoadRootList(string basePath)
        {
            string name;    // 서버에서 보내준 Name
            string[] str;

            // The wait cursor stays until the end of the method, after the listing or its failure.
            this.Cursor = Cursors.WaitCursor;

            /*** 리스트 뷰 다중 선택 기능 비활성화 ***/
            this.listViewBox.MultiSelect = false;
            /*** 버튼 Enable, Disable 설정 & 이미지 Enable, Disable 설정 ***/
            this.buttonHome.BackgroundImage = home;
            // At the root the file buttons are off and create box is on; delete box waits for a
            // selection.
            this.buttonDownloadFile.BackgroundImage = file_download_disabled;
            this.buttonDeleteFile.BackgroundImage = file_delete_disabled;
            this.buttonCreateBox.BackgroundImage = box_create;
            this.buttonDeleteBox.BackgroundImage = box_delete_disabled;
            this.buttonRefresh.BackgroundImage = page_refresh;

            this.buttonDownloadFile.Enabled = false;
            this.buttonDeleteFile.Enabled = false;
            this.buttonCreateBox.Enabled = true;
            this.buttonDeleteBox.Enabled = false;

            /*** 리스트 뷰 리셋 ***/
            itemCnt = 0;
            // itemCnt is reset before SetListView so row indexes into boxIdList start at 0.
            SetListView();

            try
            {
                if (Protocol.ToLower() == "http")
                {
                    webDavUrl = string.Format("{0}://{1}:{2}", Protocol.ToLower(), IP, HttpPort);
                }
                else
                {
                    webDavUrl = string.Format("{0}://{1}:{2}", Protocol.ToLower(), IP, HttpsPort);
                }

                NetworkCredential nc = new NetworkCredential()
                {
                    UserName = ID,
                    Password = PWD
                };

                IClient c = new WebDAVClient.Client(nc);
                c.Server = webDavUrl;
                c.BasePath = basePath;

                // Stored before listing, so the handlers use this server and path even if the
                // listing below fails.
                AppConfiguration.SetAppConfig("CurrentServer", c.Server);
                AppConfiguration.SetAppConfig("CurrentBasePath", c.BasePath);

                // Only directory items of the listing become rows; files at the root are skipped.
                var fileList = await c.List();

                foreach (var f in fileList)
                {                        
                    name = f.DisplayName;

                    if (f.ContentType.ToLower().Contains("directory"))
                    {
                        if (!model.ToUpper().Equals("M612"))
                        {
                            // Only folders whose name has ":" are boxes. The name splits into
                            // fields: 0 the ID, 1 the shown name, 2 "public" or a user ID, 4 the
                            // box password, and 7, which hides public boxes when it is "1".
                            if (name.Contains(":"))
                            {
                                // The filter below is skipped only for the admin account (UserID
                                // "admin" with the matching UserPWD) while PublicBox is not
                                // "true"; that account then sees every box.
                                str = name.Split(':');

                                // 관리자 계정이 아니거나 PublicBox가 True 일 때
                                if ((!UserID.Equals("admin") || !UserPWD.Equals("<ADMIN_PASSWORD>")) || PublicBox.ToLower().Equals("true"))
                                {
                                    if (PublicBox.ToLower().Equals("false"))
                                    {
                                        // With PublicBox "false", a box is listed when field 2
                                        // contains "public" or is the login's UserID. A public box is
                                        // still hidden when field 7 equals "1".
                                        if (( str[2].ToLower().Contains("public") || str[2].ToLower().Equals(UserID.ToLower()) )
                                            && (!str[2].ToLower().Contains("public") || !str[7].ToLower().Equals("1")))
                                        {
                                            /* 폴더 리스트 출력 */
                                        }
                                        else
                                            continue;
                                    }
                                    else
                                    {
                                        // Reached when PublicBox is not "false": only public boxes
                                        // whose field 7 is not "1" are listed, for the admin
                                        // account too when PublicBox is "true". Example: field 2
                                        // "public" with field 7 "0" is listed; with field 7 "1" it
                                        // is skipped.
                                        if (!str[2].ToLower().Contains("public") || str[7].ToLower().Equals("1"))
                                        {
                                            continue;
                                        }
                                    }
                                }

                                /* 폴더 리스트 출력 */
                                ListViewItem folderItem;
                                // An empty password field shows the plain folder icon, any other
                                // value the encrypted one.
                                if (str[4].Equals(""))      // BoxPassword 값 없으면 폴더 일반
                                    folderItem = new ListViewItem(str[1], "folder");
                                else                        // BoxPassword 값 있으면 암호화 표시의 폴더
                                    folderItem = new ListViewItem(str[1], "folder_encrypted");     // 폴더 암호화 표시

                                // Indexed by itemCnt, so entries line up with rows in the order
                                // added, before any sorting.
                                boxIdList[itemCnt] = str[0];
                                boxNameList[itemCnt] = str[1];

                                folderItem.SubItems.Add(f.LastModified.ToString());

                                // This match is exact, unlike the Contains checks above, so field
                                // 2 must be "public" (any case) to get the public label.
                                if (!str[2].ToLower().Equals("public"))
                                    folderItem.SubItems.Add(this.rm.GetString("lvSubPrivateBox"));
                                else
                                    folderItem.SubItems.Add(this.rm.GetString("lvSubPublicBox"));

                                folderItem.SubItems.Add("");
                                // The full colon-separated name goes in the hidden column; box
                                // open and box delete split it again.
                                folderItem.SubItems.Add(name);      // 폴더 ID 만 붙인상태

                                listViewBox.Items.Add(folderItem);
                                itemCnt++;
                            }
                        }
                        else
                        {
                            // On "M612" every directory is listed under its own name with the
                            // public label, with no filtering or password.
                            ListViewItem folderItem;
                            folderItem = new ListViewItem(name, "folder");      // 폴더 일반

                            boxIdList[itemCnt] = name;
                            boxNameList[itemCnt] = name;

                            folderItem.SubItems.Add(f.LastModified.ToString());
                            folderItem.SubItems.Add(this.rm.GetString("lvSubPublicBox"));
                            folderItem.SubItems.Add("");
                            folderItem.SubItems.Add(name);      // 폴더 ID 만 붙인상태

                            listViewBox.Items.Add(folderItem);
                            itemCnt++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the listing or in reading a name's fields ends here; rows added
                // before it stay in the list.
                MessageBox.Show(this.rm.GetString("msgConnectionFailed") + "\r\n\r\n[ " + ex.Message + "]", this.rm.GetString("msgConnectionFailedCaption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                _logger.Error(string.Format("Root 폴더 출력 - 연결에 실패하였습니다.\r\n[{0}\r\n{1}]", ex.Message, ex.ToString()));
            }
            // These lines run after success or failure and close the BeginUpdate opened in
            // SetListView.
            this.listViewBox.BackColor = Color.FloralWhite;
            // Ascending with no custom sorter lets the list order rows by their first column text;
            // listViewBox_ColumnClick also reads this as the last direction.
            this.listViewBox.Sorting = SortOrder.Ascending;
            this.listViewBox.EndUpdate();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 리스트 뷰 폴더 리스트 호출
        /// </summary>
        public async void LoadSelectedBoxList(string basePath)
        {
            // A float, so the size can be divided down to KB, MB and GB with fractions.
            float size;     // 서버에서 보내준 Size
            string name;    // 서버에서 보내준 Name
            this.Cursor = Cursors.WaitCursor;

            // Multi-selection is on inside a box so several files can be downloaded or deleted at
            // once.
            this.listViewBox.MultiSelect = true;

            // All buttons start off; a selection enables the file buttons.
            this.buttonDownloadFile.Enabled = false;
            this.buttonDeleteFile.Enabled = false;
            this.buttonCreateBox.Enabled = false;
            this.buttonDeleteBox.Enabled = false;

            this.buttonDownloadFile.BackgroundImage = file_download_disabled;
            this.buttonDeleteFile.BackgroundImage = file_delete_disabled;
            this.buttonCreateBox.BackgroundImage = box_create_disabled;
            this.buttonDeleteBox.BackgroundImage = box_delete_disabled;

            try
            {
                // The reset is inside the try too, so the "..." row below is always added first.
                itemCnt = 0;
                SetListView();

                if (Protocol.ToLower() == "http")
                {
                    webDavUrl = string.Format("{0}://{1}:{2}", Protocol.ToLower(), IP, HttpPort);
                }
                else
                {
                    webDavUrl = string.Format("{0}://{1}:{2}", Protocol.ToLower(), IP, HttpsPort);
                }
                NetworkCredential nc = new NetworkCredential()
                {
                    UserName = ID,
                    Password = PWD
                };

                IClient c = new WebDAVClient.Client(nc);
                c.Server = webDavUrl;
                c.BasePath = basePath;

                // Saved before listing, so Refresh and the file handlers work on this box even if
                // the listing fails.
                AppConfiguration.SetAppConfig("CurrentServer", c.Server);
                AppConfiguration.SetAppConfig("CurrentBasePath", c.BasePath);

                IEnumerable<WebDAVClient.Model.Item> fileList = await c.List();

                ListViewItem fileItem = new ListViewItem();
                // itemCnt was reset to 0 above, so the up row "..." is added on every load. Its
                // four empty sub-items keep column 4 present for the handlers that read it.
                if (itemCnt == 0)
                {
                    fileItem = new ListViewItem("...", "up");
                    fileItem.SubItems.Add("");
                    fileItem.SubItems.Add("");
                    fileItem.SubItems.Add("");
                    fileItem.SubItems.Add("");
                    listViewBox.Items.Add(fileItem);

                    itemCnt++;
                }

                foreach (var f in fileList)
                {
                    // A missing ContentLength becomes 0 and shows as "0Byte".
                    size = f.ContentLength.GetValueOrDefault();
                    name = f.DisplayName;

                    // Matching is by substring of the lower-cased name, so any name that contains
                    // one of these extensions is listed; other files are left out.
                    if (name.ToLower().Contains(".pdf") || name.ToLower().Contains(".tiff") || name.ToLower().Contains(".tif") 
                        || name.ToLower().Contains(".jpg") || name.ToLower().Contains(".jpeg"))
                    {
                        // ".tif" also matches ".tiff". Tiff is tested first, so a name holding
                        // both ".tiff" and ".pdf" gets the tiff icon.
                        if (name.ToLower().Contains(".tiff") || name.ToLower().Contains(".tif"))
                            fileItem = new ListViewItem(name, "tiff");
                        else if (name.ToLower().Contains(".pdf"))
                            fileItem = new ListViewItem(name, "pdf");
                        else if (name.ToLower().Contains(".jpg") || name.ToLower().Contains(".jpeg"))
                            fileItem = new ListViewItem(name, "jpg");

                        fileItem.SubItems.Add(f.LastModified.ToString());
                        // The type label is chosen from the name again, without the dot; the
                        // ContentType branch applies only when none of these words is in the name.
                        if (name.ToLower().Contains("tiff") || name.ToLower().Contains("tif") || name.ToLower().Contains("octet-stream"))
                            fileItem.SubItems.Add(this.rm.GetString("lvSubTif"));
                        else if (name.ToLower().Contains("pdf"))
                            fileItem.SubItems.Add(this.rm.GetString("lvSubpdf"));
                        else if (name.ToLower().Contains("jpg") || name.ToLower().Contains("jpeg"))
                            fileItem.SubItems.Add(this.rm.GetString("lvSubjpg"));
                        else
                            fileItem.SubItems.Add(f.ContentType);

                        // Example: 1,572,864 bytes is at least 1,048,576, so it becomes 1.5 and
                        // shows "1.50MB"; 3,072 bytes shows "3KB" and 512 shows "512Byte". The
                        // boundaries are powers of 1024.
                        if (size >= 1024 * 1024 * 1024)
                        {
                            size = size / (1024 * 1024 * 1024);
                            fileItem.SubItems.Add(size.ToString("N2") + "GB");
                        }
                        else if (size >= 1024 * 1024)
                        {
                            size = size / (1024 * 1024);
                            fileItem.SubItems.Add(size.ToString("N2") + "MB");
                        }
                        else if (size >= 1024)
                        {
                            size = size / 1024;
                            fileItem.SubItems.Add(size.ToString("N0") + "KB");
                        }
                        else
                        {
                            fileItem.SubItems.Add(size.ToString() + "Byte");
                        }

                        // The display name goes in the hidden column too, like the box rows.
                        fileItem.SubItems.Add(name);

                        listViewBox.Items.Add(fileItem);
                        itemCnt++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows added before the failure stay; if the listing itself failed the list stays
                // empty.
                MessageBox.Show(this.rm.GetString("msgBoxConnectionFailed") + "\r\n\r\n[ " + ex.Message + "]", this.rm.GetString("msgBoxConnectionFailedCaption"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                _logger.Error(string.Format("선택된 Box 폴더 출력 - 연결에 실패하였습니다.\r\n[{0}\r\n{1}]", ex.Message, ex.ToString()));
            }
            // Runs after success or failure and closes the BeginUpdate from SetListView.
            this.listViewBox.BackColor = Color.FloralWhite;
            this.listViewBox.Sorting = SortOrder.Ascending;
            this.listViewBox.EndUpdate();
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Button ToolTip
        /// <summary>
        /// Each button gets its own tooltip with the same timing; the texts come from the resources
        /// by key.
        /// </summary>
        private void createTooltip()
        {
            ToolTip toolTipHome = new ToolTip();
            ToolTip toolTipLogout = new ToolTip();
            ToolTip toolTipRefresh = new ToolTip();
            ToolTip toolTipDownloadFile = new ToolTip();
            ToolTip toolTipDeleteFile = new ToolTip();
            ToolTip toolTipCreateBox = new ToolTip();
            ToolTip toolTipDeleteBox = new ToolTip();

            // ToolTip 팝업이 사라지기 까지의 시간 (5초)
            toolTipHome.AutoPopDelay = 5000;
            // Delays are in milliseconds: the tip appears 100 ms after the pointer rests and stays
            // for 5 s.
            toolTipHome.InitialDelay = 100;
            toolTipHome.ReshowDelay = 100;

            toolTipLogout.AutoPopDelay = 5000;
            toolTipLogout.InitialDelay = 100;
            toolTipLogout.ReshowDelay = 100;

            toolTipRefresh.AutoPopDelay = 5000;
            toolTipRefresh.InitialDelay = 100;
            toolTipRefresh.ReshowDelay = 100;

            toolTipDownloadFile.AutoPopDelay = 5000;
            toolTipDownloadFile.InitialDelay = 100;
            toolTipDownloadFile.ReshowDelay = 100;

            toolTipDeleteFile.AutoPopDelay = 5000;
            toolTipDeleteFile.InitialDelay = 100;
            toolTipDeleteFile.ReshowDelay = 100;

            toolTipCreateBox.AutoPopDelay = 5000;
            toolTipCreateBox.InitialDelay = 100;
            toolTipCreateBox.ReshowDelay = 100;

            toolTipDeleteBox.AutoPopDelay = 5000;
            toolTipDeleteBox.InitialDelay = 100;
            toolTipDeleteBox.ReshowDelay = 100;

            // Force the ToolTip text to be displayed whether or not the form is active.
            toolTipHome.ShowAlways = true;
            toolTipLogout.ShowAlways = true;
            toolTipRefresh.ShowAlways = true;
            toolTipDownloadFile.ShowAlways = true;
            toolTipDeleteFile.ShowAlways = true;
            toolTipCreateBox.ShowAlways = true;
            toolTipDeleteBox.ShowAlways = true;

            // Set up the ToolTip text for the buttons.
            toolTipHome.SetToolTip(this.buttonHome, this.rm.GetString("toolTipHome"));
            toolTipLogout.SetToolTip(this.buttonLogout, this.rm.GetString("toolTipLogout"));
            toolTipRefresh.SetToolTip(this.buttonRefresh, this.rm.GetString("toolTipRefresh"));
            toolTipDownloadFile.SetToolTip(this.buttonDownloadFile, this.rm.GetString("toolTipDownloadFile"));
            toolTipDeleteFile.SetToolTip(this.buttonDeleteFile, this.rm.GetString("toolTipDeleteFile"));
            toolTipCreateBox.SetToolTip(this.buttonCreateBox, this.rm.GetString("toolTipCreateBox"));
            toolTipDeleteBox.SetToolTip(this.buttonDeleteBox, this.rm.GetString("toolTipDeleteBox"));
        }
        #endregion

        /// <summary>
        /// 최소화 했을때
        /// </summary>
        private void ScanBoxLinkForm_Resize(object sender, EventArgs e)
        {
            try
            {
                // The login form follows this form: minimizing hides it, and any other resize
                // shows it again.
                if (WindowState == FormWindowState.Minimized)
                {
                    LF.Hide();
                }
                else
                {
                    LF.Visible = true;
                }
            }
            catch(Exception ex)
            {
                // Any error is logged, and the resize goes on.
                _logger.Error("ScanBoxLinkForm_Resize - {0}\r\n{1}", ex.Message, ex.ToString());
            }
        }

        private void ScanBoxLinkForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even when the list has focus. They
            // are taken on key down, so the key up of an Enter that closed a message box does
            // not start another download.
            if (e.KeyData == Keys.F5)
            {
                // F5 goes through the same 0.4 s guard as the refresh button.
                buttonRefresh_Click(sender, e);
            }
            else if (e.KeyData.Equals(Keys.Delete) || e.KeyData.Equals(Keys.Back))
            {
                // Delete and Backspace delete files inside a box, or the box at the root,
                // whichever button is enabled. Both ask for confirmation first.
                if (buttonDeleteFile.Enabled)
                {
                    buttonDeleteFile_Click(sender, e);
                }
                else if (buttonDeleteBox.Enabled)
                {
                    buttonDeleteBox_Click(sender, e);
                }
            }
            else if (e.KeyData.Equals(Keys.Return))
            {
                // Enter downloads only when the download button is on, that is, inside a box with
                // a file selected.
                if (buttonDownloadFile.Enabled)
                {
                    buttonDownloadFile_Click(sender, e);
                }
            }
        }
    }
}
