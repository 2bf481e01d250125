/*
 * Drives the login window through its event handlers and then checks the saved settings, the state
 * of the controls and the messages shown. The tests cover the language choice, the model choice,
 * the connection test, public and per-user login, the tray icon and the auto download timer. Each
 * test calls Ui.Reset first and then opens the window with Ui.Login. Several assertions index into
 * Ui.Messages, so the number of messages each step adds matters.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace ScanBoxLink.Tests
{
    public class LoginFormTests
    {
        [Fact]
        public void StartShowsTheLoginWindowWithItsResources()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            {
                Assert.StartsWith("ScanBoxLink (Ver.", login.Text);
                Assert.Equal("N610", login.radioButtonN610.Text);
                Assert.Equal("M612", login.radioButtonM612.Text);
                // Three languages are offered, and index 1 is the Korean one that the next test
                // applies.
                Assert.Equal(3, Ui.Get<ComboBox>(login, "comboBoxLanguage").Items.Count);
                Assert.True(Directory.Exists(Ui.Downloads));
            }
        }

        [Fact]
        public void ApplyingKoreanRebuildsTheWindowAndIsSaved()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            {
                Ui.Get<ComboBox>(login, "comboBoxLanguage").SelectedIndex = 1;
                // Applying a language rebuilds the window's text and stores the choice as Lang. A
                // browser opened afterwards therefore also shows the Korean column headers.
                Ui.Call(login, "buttonLanguageApply_Click", login, EventArgs.Empty);

                Assert.Equal("로그인", Ui.Get<Button>(login, "buttonLogin").Text);
                Assert.Equal("ko", AppConfiguration.GetAppConfig("Lang"));
                Assert.Equal("사용자 ID와 비밀번호를 확인하십시오.", Ui.Get<ResourceManager>(login, "rm").GetString("msgIdPwdErrTxt"));
                using (ScanBoxLinkForm browser = Ui.Browser(login))
                    Assert.Equal("이름", browser.listViewBox.Columns[0].Text);
            }
        }

        [Fact]
        public void ModelButtonsSaveThatModelsShare()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            {
                // Each model button saves its model together with a base path and port. These are
                // the same pairs DeviceServer listens on: /boxroot/ on 80 for N610 and / on 81 for
                // M612.
                login.radioButtonM612.Checked = true;
                Assert.Equal("M612", AppConfiguration.GetAppConfig("Model"));
                Assert.Equal("/", AppConfiguration.GetAppConfig("BasePath"));
                Assert.Equal("81", AppConfiguration.GetAppConfig("HttpPort"));

                login.radioButtonN610.Checked = true;
                Assert.Equal("N610", AppConfiguration.GetAppConfig("Model"));
                Assert.Equal("/boxroot/", AppConfiguration.GetAppConfig("BasePath"));
                Assert.Equal("80", AppConfiguration.GetAppConfig("HttpPort"));
            }
        }

        [Fact]
        public void ConnectionTestFollowsTheLoginTypeAndReportsAnUnreachableIp()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            {
                Ui.Call(login, "buttonConnectionTest_Click", login, EventArgs.Empty);
                // The second message is the login type code. "1" is what DeviceServer's login CGI
                // answers to auth_type_req while it has accounts, so the ID and password panel
                // stays shown at the larger window size.
                Assert.Equal("1", Ui.Messages[1]);
                Assert.True(Ui.Get<Panel>(login, "panelLoginInfo").Visible);
                Assert.Equal(new Size(332, 282), login.Size);

                Ui.Accounts.Clear();
                Ui.Call(login, "buttonConnectionTest_Click", login, EventArgs.Empty);
                // A successful connection test adds two messages, so the code of the second test
                // is at index 3. With no accounts the code is 0 and the login panel is hidden.
                Assert.Equal("0", Ui.Messages[3]);
                Assert.False(Ui.Get<Panel>(login, "panelLoginInfo").Visible);

                Ui.Get<Control>(login, "ipAddressControl").Text = "127.0.0.2";
                Ui.Call(login, "buttonConnectionTest_Click", login, EventArgs.Empty);
                Assert.Equal("The device does not answer. Check the IP address.", Ui.Messages[4]);
            }
        }

        [Fact]
        public void PublicLoginListsOnlyPublicBoxes()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
                Assert.Equal(new[] { "100", "200" }, Ui.PressLogin(login));
            Assert.Equal("False", AppConfiguration.GetAppConfig("AuthLogin"));
        }

        [Fact]
        public void PrivateLoginChecksThePairAndListsTheUsersAndPublicBoxes()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login(user: "kim", password: "wrong"))
            {
                // A refused password gives null instead of a box list and adds exactly one
                // message.
                Assert.Null(Ui.PressLogin(login));
                Assert.Equal(new[] { "Check the user ID and password." }, Ui.Messages);

                Ui.Get<TextBox>(login, "textBoxUserPwd").Text = "pw1";
                // The right password adds the user's own box 300 after the public boxes and saves
                // AuthLogin as True.
                Assert.Equal(new[] { "100", "200", "300" }, Ui.PressLogin(login));
                Assert.Equal("True", AppConfiguration.GetAppConfig("AuthLogin"));

                // The owner field is the user ID in any case, not a part of another ID.
                Assert.Equal(new[] { "100", "200", "400" }, PressLogin(login, "Lee", "pw2"));
                // Box 400's owner field is lower case, yet the mixed-case ID above still matched
                // it. The ID here is the start of the first user's ID, and it gets only its own
                // box 600, not 300.
                Assert.Equal(new[] { "100", "200", "600" }, PressLogin(login, "ki", "pw3"));
                // The admin account is checked by the device and sees no other user's box.
                Assert.Equal(new[] { "100", "200" }, PressLogin(login, "admin", "adm1"));
                // A wrong admin password is refused. The count of 2 shows that only the two
                // refused logins in this test raised a message.
                Assert.Null(PressLogin(login, "admin", "ADMIN_PASSWORD_PLACEHOLDER"));
                Assert.Equal(2, Ui.Messages.Count);
            }
        }

        [Fact]
        public void M612LoginListsEveryFolder()
        {
            Ui.Reset("M612");
            using (LoginForm login = Ui.Login())
                Assert.Equal(new[] { "Office", "Scans" }, Ui.PressLogin(login));
        }

        [Fact]
        public void LogoutClosesTheBrowserAndMinimisingHidesTheLoginWindow()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            {
                // Without a window manager the X server does not minimise, so the state is set
                // before the window exists and the Resize handler is called as the event would.
                using (ScanBoxLinkForm minimised = new ScanBoxLinkForm(login) { WindowState = FormWindowState.Minimized })
                {
                    // Minimising the browser hides the login window, and restoring the browser
                    // shows it again.
                    Ui.Call(minimised, "ScanBoxLinkForm_Resize", minimised, EventArgs.Empty);
                    Assert.False(login.Visible);
                    minimised.WindowState = FormWindowState.Normal;
                    Ui.Call(minimised, "ScanBoxLinkForm_Resize", minimised, EventArgs.Empty);
                    Assert.True(login.Visible);
                }
                using (ScanBoxLinkForm browser = Ui.Browser(login))
                {
                    Ui.Call(browser, "buttonLogout_Click", browser, EventArgs.Empty);
                    Assert.False(browser.Visible);
                }
            }
        }

        [Fact]
        public void ClosingHidesToTheTrayAndStartsAutoDownloadUntilExit()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            {
                // Closing the login window does not end the program: the window only hides, and
                // the auto download timer starts.
                login.Close();
                Assert.False(login.Visible);
                Assert.True(Ui.Get<Timer>(login, "timerAutoDownload").Enabled);

                // The tray menu item and a left double click on the tray icon both show the hidden
                // window again.
                Ui.Call(login, "scanBoxLink열기ToolStripMenuItem_Click", login, EventArgs.Empty);
                Assert.True(login.Visible);
                login.Hide();
                Ui.Call(login, "notifyIconLogin_MouseDoubleClick", login, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(login.Visible);

                AppConfiguration.SetAppConfig("AuthLogin", "True");
                // The exit item resets AuthLogin to False.
                Ui.Call(login, "종료ToolStripMenuItem_Click", login, EventArgs.Empty);
                Assert.Equal("False", AppConfiguration.GetAppConfig("AuthLogin"));
                // Takes the quit message that Application.Exit posted, so the next test's dialogs run.
                Application.DoEvents();
            }
        }

        [Fact]
        public void AutoDownloadTickFetchesNewFilesOfTheUsersPrivateBoxes()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login(user: "kim", password: "pw1"))
            {
                // Logging in as the owner of box 300 makes that box's files the target of the
                // timer.
                Ui.PressLogin(login);
                AppConfiguration.SetAppConfig("AutoDownload", "True");
                AppConfiguration.SetAppConfig("AutoDelete", "True");
                string box = Path.Combine(Ui.N610, "300:300:kim:::0:7:1");

                // A subfolder in the box fails to download and leaves no empty file behind.
                Directory.CreateDirectory(Path.Combine(box, "old"));

                // The fetch runs in the background. The file disappearing from the box marks the
                // point where the download and the AutoDelete that follows it are both done.
                Ui.Call(login, "timerAutoDownload_Tick", login, EventArgs.Empty);
                Ui.Until(() => !File.Exists(Path.Combine(box, "mine.pdf")));
                Ui.Wait();

                // Only the PDF arrives. The subfolder "old" fails without leaving a file behind
                // and without raising a message.
                Assert.Equal(new[] { Path.Combine(Ui.Downloads, "mine.pdf") }, Directory.GetFiles(Ui.Downloads));
                Assert.Empty(Ui.Messages);

                // Only boxes whose owner is the user ID, in any case, are fetched.
                File.WriteAllText(Path.Combine(box, "next.pdf"), "next");
                // This ID is the start of the first user's ID. The tick fetches only this ID's own
                // box 600, and next.pdf stays in box 300.
                PressLogin(login, "ki", "pw3");
                Ui.Call(login, "timerAutoDownload_Tick", login, EventArgs.Empty);
                Ui.Until(() => !File.Exists(Path.Combine(Ui.N610, "600:600:ki:::0:7:1", "ki.pdf")));
                Ui.Wait();
                Assert.True(File.Exists(Path.Combine(box, "next.pdf")));
                PressLogin(login, "Lee", "pw2");
                Ui.Call(login, "timerAutoDownload_Tick", login, EventArgs.Empty);
                Ui.Until(() => !File.Exists(Path.Combine(Ui.N610, "400:400:lee:::0:7:1", "theirs.pdf")));

                // A stored password the device now refuses warns once and stops auto download.
                Ui.Accounts["Lee"] = "changed";
                // There are two ticks but only one message. The first refusal sets AuthLogin to
                // False, and the second tick adds no further warning.
                Ui.Call(login, "timerAutoDownload_Tick", login, EventArgs.Empty);
                Ui.Call(login, "timerAutoDownload_Tick", login, EventArgs.Empty);
                Assert.Equal(new[] { "Check the user ID and password." }, Ui.Messages);
                Assert.Equal("False", AppConfiguration.GetAppConfig("AuthLogin"));
            }
        }

        /// <summary>
        /// Fills in the ID and password fields and presses login. As the assertions show, the
        /// result is the list of box names, or null when the login is refused.
        /// </summary>
        private static System.Collections.Generic.List<string> PressLogin(LoginForm login, string user, string password)
        {
            Ui.Get<TextBox>(login, "textBoxUserId").Text = user;
            Ui.Get<TextBox>(login, "textBoxUserPwd").Text = password;
            return Ui.PressLogin(login);
        }
    }
}
