using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Device;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]

namespace ScanBoxLink.Tests
{
    /// <summary>
    /// Drives the forms as a user would: a timer answers message boxes (Yes where asked) and hands
    /// other modal dialogs to <see cref="Dialog"/>; <see cref="Until"/> pumps messages while the
    /// async handlers run. One device stand-in serves folders under the temp folder on 127.0.0.1.
    /// </summary>
    static class Ui
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "ScanBoxLinkTests");
        public static readonly string N610 = Path.Combine(Root, "n610");
        public static readonly string M612 = Path.Combine(Root, "m612");
        public static readonly string Downloads = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "download");
        public static readonly Dictionary<string, string> Accounts = new Dictionary<string, string>();

        /// <summary>Texts of the message boxes shown since the last Reset, in order.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Called on every tick for each open modal dialog that is not a message box.</summary>
        public static Action<Form> Dialog;

        /// <summary>
        /// Key events still to come, one a tick, each posted to the control that has the focus by
        /// then, as the X server hands them on. Message boxes shown meanwhile are left to them.
        /// </summary>
        public static readonly Queue<KeyValuePair<int, Keys>> Typing = new Queue<KeyValuePair<int, Keys>>();

        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private static System.Windows.Forms.Timer timer;
        private static DeviceServer device;

        public static void Reset(string model = "N610")
        {
            if (device == null)
            {
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                device = new DeviceServer(N610, M612, Accounts);
                timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += Answer;
                timer.Start();
            }
            foreach (string folder in new[] { Root, Downloads })
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            Accounts.Clear();
            Accounts["kim"] = "pw1";
            Accounts["Lee"] = "pw2";
            Accounts["ki"] = "pw3";
            Accounts["admin"] = "adm1";
            Box(N610, "100:100:public:::0:7:0", "scan.pdf", "photo.jpg");
            Box(N610, "200:200:public::4321:0:7:0", "page.tif");
            Box(N610, "300:300:kim:::0:7:1", "mine.pdf");
            Box(N610, "400:400:lee:::0:7:1", "theirs.pdf");
            Box(N610, "500:500:public:::0:7:1");
            Box(N610, "600:600:ki:::0:7:1", "ki.pdf");
            Box(M612, "Scans", "a.pdf");
            Box(M612, "Office");
            Directory.CreateDirectory(Downloads);

            string[,] settings = { { "Lang", "en" }, { "Model", model }, { "UsingAuth", "True" }, { "PublicBox", "True" },
                { "AuthLogin", "False" }, { "AutoDownload", "False" }, { "AutoDelete", "False" }, { "Protocol", "HTTP" },
                { "IP", "127.0.0.1" }, { "DownloadPath", Downloads } };
            for (int i = 0; i < settings.GetLength(0); i++)
                AppConfiguration.SetAppConfig(settings[i, 0], settings[i, 1]);
            AppConfiguration.SetCryptAppConfig("UserID", "");
            AppConfiguration.SetCryptAppConfig("UserPWD", "");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            Messages.Clear();
            Dialog = null;
            Typing.Clear();
        }

        private static void Box(string folder, string name, params string[] files)
        {
            Directory.CreateDirectory(Path.Combine(folder, name));
            foreach (string file in files)
                File.WriteAllBytes(Path.Combine(folder, name, file), new byte[file == "scan.pdf" ? 1536 : 100]);
        }

        private static void Answer(object sender, EventArgs e)
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    if (!answered.Add(form))
                        continue;
                    Messages.Add(Get<string>(form, "msgbox_text"));
                    if (Typing.Count > 0)
                        continue;
                    Button yes = form.Controls.OfType<Button>().FirstOrDefault(button => button.Text.Replace("&", "") == "Yes");
                    if (yes != null)
                        yes.PerformClick();
                    else
                        form.Close();
                }
                else if (form.Modal && Dialog != null)
                {
                    Dialog(form);
                }
            }
            if (Typing.Count > 0)
            {
                Type xplatUI = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
                KeyValuePair<int, Keys> next = Typing.Dequeue();
                IntPtr focus = (IntPtr)xplatUI.GetMethod("GetFocus", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                if (focus == IntPtr.Zero)
                {
                    // With no window manager, nothing gives the focus back when a window closes.
                    Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                    focus = (top.ActiveControl ?? top).Handle;
                }
                xplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null,
                    new[] { typeof(IntPtr), typeof(Form).Assembly.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null)
                    .Invoke(null, new object[] { focus, next.Key, (IntPtr)(int)next.Value, IntPtr.Zero });
            }
        }

        /// <summary>Presses a key and lets it go, the given number of times.</summary>
        public static void Press(Keys key, int times)
        {
            for (int i = 0; i < times; i++)
            {
                Typing.Enqueue(new KeyValuePair<int, Keys>(0x100, key));    // WM_KEYDOWN
                Typing.Enqueue(new KeyValuePair<int, Keys>(0x101, key));    // WM_KEYUP
            }
        }

        /// <summary>Pumps messages until done() holds; fails after the time is up.</summary>
        public static void Until(Func<bool> done, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>Pumps messages for a while, for what must not happen.</summary>
        public static void Wait(int milliseconds = 500)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Clicks a dialog's button after the current tick, so that what it shows is answered too.</summary>
        public static void Click(Form form, string button)
        {
            form.BeginInvoke(new Action(() => Get<Button>(form, button).PerformClick()));
        }

        public static LoginForm Login(string ip = "127.0.0.1", string user = null, string password = null)
        {
            LoginForm login = new LoginForm();
            login.Show();
            Get<Control>(login, "ipAddressControl").Text = ip;
            if (user != null)
            {
                login.radioButtonPrivateBox.Checked = true;
                Get<TextBox>(login, "textBoxUserId").Text = user;
                Get<TextBox>(login, "textBoxUserPwd").Text = password;
            }
            return login;
        }

        /// <summary>Presses Login; returns the names the box browser lists, or null when none opened.</summary>
        public static List<string> PressLogin(LoginForm login)
        {
            List<string> names = null;
            Dialog = form =>
            {
                ScanBoxLinkForm browser = form as ScanBoxLinkForm;
                if (browser != null && names == null && browser.Cursor == Cursors.Default)
                {
                    names = browser.listViewBox.Items.Cast<ListViewItem>().Select(item => item.Text).ToList();
                    browser.Close();
                }
            };
            Call(login, "buttonLogin_Click", login, EventArgs.Empty);
            return names;
        }

        /// <summary>The box browser as a login opens it, shown without blocking the test.</summary>
        public static ScanBoxLinkForm Browser(LoginForm login)
        {
            ScanBoxLinkForm browser = new ScanBoxLinkForm(login);
            browser.Show();
            Until(() => browser.Cursor == Cursors.Default);
            return browser;
        }

        public static List<string> Names(ScanBoxLinkForm browser)
        {
            return browser.listViewBox.Items.Cast<ListViewItem>().Select(item => item.Text).ToList();
        }

        public static void Select(ScanBoxLinkForm browser, params string[] names)
        {
            browser.listViewBox.SelectedItems.Clear();
            foreach (ListViewItem item in browser.listViewBox.Items)
                item.Selected = names.Contains(item.Text);
        }

        /// <summary>Double-clicks a row and waits for the list to load.</summary>
        public static void DoubleClick(ScanBoxLinkForm browser, string name)
        {
            Select(browser, name);
            Call(browser, "listViewBox_MouseDoubleClick", browser.listViewBox, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Until(() => browser.Cursor == Cursors.Default);
        }
    }
}
