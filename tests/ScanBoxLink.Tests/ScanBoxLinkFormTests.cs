/*
 * Exercises the box browser window: password-protected boxes, downloads with and without
 * AutoDelete, deleting files and boxes, creating boxes for each model, the download folder, the
 * check boxes and column sorting. The lambdas given to Ui.Dialog answer dialogs by filling fields
 * and clicking buttons. They use a step counter or the dialog's own state to tell one appearance
 * of a dialog from the next. Results are read from the list's names, the messages shown and the
 * device's folders on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ScanBoxLink.Tests
{
    public class ScanBoxLinkFormTests
    {
        [Fact]
        public void ABoxWithAPasswordOpensOnlyWithTheRightOneAndDotsGoBack()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            using (ScanBoxLinkForm browser = Ui.Browser(login))
            {
                int step = 0;
                bool stayedOpen = false;
                // The first appearance of the dialog gets a wrong password. The second is answered
                // only once the result label is visible, which proves the dialog stayed open after
                // the failure, and it gives the password found in box 200's folder name.
                Ui.Dialog = form =>
                {
                    BoxPasswordForm dialog = form as BoxPasswordForm;
                    if (dialog != null && (step == 0 || step == 1 && dialog.labelBoxPasswordResult.Visible))
                    {
                        stayedOpen = step == 1;
                        dialog.textBoxBoxPassword.Text = step++ == 0 ? "1111" : "4321";
                        Ui.Click(dialog, "buttonBoxPasswordOk");
                    }
                };
                Ui.DoubleClick(browser, "200");
                Assert.True(stayedOpen);
                Assert.Equal(new[] { "...", "page.tif" }, Ui.Names(browser));
                // Row reads the name, type and size columns of page.tif.
                Assert.Equal(new[] { "page.tif", "TIFF image", "100Byte" }, Row(browser, "page.tif", 0, 2, 3));

                // The "..." row leads back from a box to the box list.
                Ui.DoubleClick(browser, "...");
                Assert.Equal(new[] { "100", "200" }, Ui.Names(browser));
            }
        }

        [Fact]
        public void DownloadSkipsExistingNamesAndAutoDeleteEmptiesTheBox()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            using (ScanBoxLinkForm browser = Ui.Browser(login))
            {
                // A relative download folder, as App.config ships it.
                ScanBoxLinkForm.DownloadPath = "download";
                Ui.DoubleClick(browser, "100");
                // scan.pdf has 1536 bytes, which is 1.5 KB, and the size column shows it as 2KB.
                Assert.Equal(new[] { "scan.pdf", "PDF document", "2KB" }, Row(browser, "scan.pdf", 0, 2, 3));
                // A file with the same name already in the download folder must survive, so the
                // download skips it rather than overwriting it.
                File.WriteAllText(Path.Combine(Ui.Downloads, "photo.jpg"), "kept");

                Ui.Select(browser, "photo.jpg", "scan.pdf");
                Ui.Call(browser, "buttonDownloadFile_Click", browser, EventArgs.Empty);
                Ui.Until(() => Ui.Messages.Contains("The download is complete."));
                // Only scan.pdf was fetched, and at its full length.
                Assert.Equal(1536, new FileInfo(Path.Combine(Ui.Downloads, "scan.pdf")).Length);
                Assert.Equal("kept", File.ReadAllText(Path.Combine(Ui.Downloads, "photo.jpg")));

                // Enter downloads the selection; the Enter that closes the message starts no other.
                int shown = Ui.Messages.Count;
                // There are three Returns. The first starts the download, the second confirms it
                // and the third closes the completion message. Exactly two new messages appear, so
                // the last Return started no second download.
                Ui.Select(browser, "photo.jpg");
                Ui.Press(Keys.Return, 3);
                Ui.Until(() => Ui.Typing.Count == 0);
                Ui.Wait();
                Assert.Equal(new[] { "Download these files?\r\n : 'photo.jpg'\r\n", "The download is complete." }, Ui.Messages.Skip(shown));

                Ui.Get<CheckBox>(browser, "checkBoxAutoDelete").Checked = true;
                // scan.pdf is removed locally first; otherwise the download would skip it as an
                // existing name.
                File.Delete(Path.Combine(Ui.Downloads, "scan.pdf"));
                Ui.Select(browser, "scan.pdf");
                Ui.Call(browser, "buttonDownloadFile_Click", browser, EventArgs.Empty);
                // With AutoDelete on, the downloaded file leaves both the box and the list.
                Ui.Until(() => Ui.Names(browser).SequenceEqual(new[] { "...", "photo.jpg" }));
                Assert.True(File.Exists(Path.Combine(Ui.Downloads, "scan.pdf")));
                Assert.False(File.Exists(Path.Combine(Ui.N610, "100:100:public:::0:7:0", "scan.pdf")));

                // A file gone from the device since the list was read: the download fails, no
                // empty copy stays and nothing is deleted from the box.
                string box = Path.Combine(Ui.N610, "100:100:public:::0:7:0");
                // zeta.pdf gives the failing download a second file that must stay in the box.
                File.WriteAllText(Path.Combine(box, "zeta.pdf"), "z");
                Ui.DoubleClick(browser, "...");
                // Leaving and reopening the box reloads its list, so zeta.pdf is shown.
                Ui.DoubleClick(browser, "100");
                File.Delete(Path.Combine(Ui.Downloads, "photo.jpg"));
                // photo.jpg is removed from the device after the list was read. Its GET then gets
                // DeviceServer's 404, and Client.Send throws on that status.
                File.Delete(Path.Combine(box, "photo.jpg"));
                Ui.Select(browser, "photo.jpg", "zeta.pdf");
                Ui.Call(browser, "buttonDownloadFile_Click", browser, EventArgs.Empty);
                Ui.Until(() => Ui.Messages.Contains("The download failed."));
                Ui.Wait();
                // Because one file failed, zeta.pdf stays in the box even though AutoDelete is on.
                Assert.True(File.Exists(Path.Combine(box, "zeta.pdf")));
                Assert.False(File.Exists(Path.Combine(Ui.Downloads, "photo.jpg")));
            }
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedFilesFromTheBox()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            using (ScanBoxLinkForm browser = Ui.Browser(login))
            {
                Ui.DoubleClick(browser, "100");
                Ui.Select(browser, "photo.jpg");
                // The Delete key asks for confirmation, removes the file from the box and reloads
                // the list.
                Ui.Call(browser, "ScanBoxLinkForm_KeyDown", browser, new KeyEventArgs(Keys.Delete));
                Ui.Until(() => Ui.Names(browser).SequenceEqual(new[] { "...", "scan.pdf" }));
                Assert.Equal(new[] { "Delete these files?\r\n : 'photo.jpg'\r\n", "The files were deleted." }, Ui.Messages);
                Assert.False(File.Exists(Path.Combine(Ui.N610, "100:100:public:::0:7:0", "photo.jpg")));
            }
        }

        [Fact]
        public void N610BoxNeedsANewNumberAndItsPasswordAndIsMadeFromTheRecord()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            using (ScanBoxLinkForm browser = Ui.Browser(login))
            {
                // There is one entry for each appearance of the create dialog. In order: an empty
                // name, an existing number, a new number without a password, and the same number
                // with a password.
                string[] numbers = { "", "100", "123", "123" };
                int step = 0;
                Ui.Dialog = form =>
                {
                    CreateBoxForm dialog = form as CreateBoxForm;
                    // The dialog is answered only once the previous attempt's message has arrived,
                    // one message per step, and not at all after the fourth entry.
                    if (dialog == null || step == numbers.Length || Ui.Messages.Count < step)
                        return;
                    Ui.Get<TextBox>(dialog, "textBoxBoxName").Text = numbers[step];
                    // The password option is on from the third step, but only the fourth step
                    // supplies a password, which gives the third and fourth messages.
                    Ui.Get<RadioButton>(dialog, "radioButtonUsingBoxPassword").Checked = step >= 2;
                    Ui.Get<TextBox>(dialog, "textBoxBoxPassword").Text = step == 3 ? "77" : "";
                    step++;
                    Ui.Click(dialog, "buttonCreateBoxOk");
                };
                Ui.Call(browser, "buttonCreateBox_Click", browser, EventArgs.Empty);
                Ui.Until(() => browser.Cursor == Cursors.Default);

                Assert.Equal(new[] { "Enter the box number (name).", "A box with this number already exists.",
                    "Enter the box password.", "The box was created." }, Ui.Messages);
                // The new folder follows the N610 naming of the other boxes, with 77 in its fifth
                // colon-separated field.
                Assert.True(Directory.Exists(Path.Combine(Ui.N610, "123:123:public::77:0:7:0")));
                // The list is reloaded in name order, so 123 sits between 100 and 200.
                Assert.Equal(new[] { "100", "123", "200" }, Ui.Names(browser));
            }
        }

        [Fact]
        public void M612BoxIsMadeUnderItsNameAndRefusesSeparators()
        {
            Ui.Reset("M612");
            using (LoginForm login = Ui.Login())
            using (ScanBoxLinkForm browser = Ui.Browser(login))
            {
                bool refused = false, entered = false;
                Ui.Dialog = form =>
                {
                    CreateBoxFormForM612 dialog = form as CreateBoxFormForM612;
                    // The dialog is answered only while its name is still empty and the pressed
                    // keys are done, so its own keystrokes do not make it act twice.
                    if (dialog == null || Ui.Get<TextBox>(dialog, "textBoxBoxName").Text != "" || Ui.Typing.Count > 0)
                        return;
                    if (!entered)
                    {
                        // Enter on the empty name warns once; the Enter that closes the warning
                        // does not bring it back.
                        entered = true;
                        Ui.Press(Keys.Return, 2);
                        return;
                    }
                    // The key press handler marks a colon as handled, so the colon never reaches
                    // the name.
                    KeyPressEventArgs colon = new KeyPressEventArgs(':');
                    Ui.Call(dialog, "textBoxBoxName_KeyPress", dialog, colon);
                    refused = colon.Handled;
                    Ui.Get<TextBox>(dialog, "textBoxBoxName").Text = "Invoices";
                    Ui.Click(dialog, "buttonOK");
                };
                Ui.Call(browser, "buttonCreateBox_Click", browser, EventArgs.Empty);
                Ui.Until(() => browser.Cursor == Cursors.Default);

                Assert.True(refused);
                // The empty name raised a single warning before the success message.
                Assert.Equal(new[] { "Enter the box number (name).", "The box was created." }, Ui.Messages);
                // On M612 the box is a plain folder under the entered name.
                Assert.True(Directory.Exists(Path.Combine(Ui.M612, "Invoices")));
                Assert.Equal(new[] { "Invoices", "Office", "Scans" }, Ui.Names(browser));
            }
        }

        [Fact]
        public void DeletingABoxAsksForItsPassword()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            using (ScanBoxLinkForm browser = Ui.Browser(login))
            {
                Ui.Dialog = form =>
                {
                    BoxPasswordForm dialog = form as BoxPasswordForm;
                    // The dialog is answered once; a later appearance keeps its text and is left
                    // alone.
                    if (dialog != null && dialog.textBoxBoxPassword.Text == "")
                    {
                        dialog.textBoxBoxPassword.Text = "4321";
                        Ui.Click(dialog, "buttonBoxPasswordOk");
                    }
                };
                Ui.Select(browser, "200");
                Ui.Call(browser, "buttonDeleteBox_Click", browser, EventArgs.Empty);
                Ui.Until(() => Ui.Messages.Contains("The box was deleted."));
                Ui.Until(() => Ui.Names(browser).SequenceEqual(new[] { "100" }));
                // The folder of box 200, whose name carries its password, is gone from the device.
                Assert.False(Directory.Exists(Path.Combine(Ui.N610, "200:200:public::4321:0:7:0")));

                // A box already gone from the device is reported, not shown as deleted.
                Directory.Delete(Path.Combine(Ui.N610, "100:100:public:::0:7:0"), true);
                // Box 100's folder was removed outside the browser, so the delete gets
                // DeviceServer's 404. The failure arrives as the fourth message.
                Ui.Select(browser, "100");
                Ui.Call(browser, "buttonDeleteBox_Click", browser, EventArgs.Empty);
                Ui.Until(() => Ui.Messages.Count == 4);
                Assert.StartsWith("The box could not be deleted.", Ui.Messages[3]);
            }
        }

        [Fact]
        public void FolderButtonShowsAndSavesTheChosenFolder()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            using (ScanBoxLinkForm browser = Ui.Browser(login))
            {
                string chosen = Directory.CreateDirectory(Path.Combine(Ui.Root, "chosen")).FullName;
                ScanBoxLinkForm.DownloadPath = chosen;
                // The OK click is posted to run after the folder dialog has opened. The dialog
                // starts at DownloadPath and returns that folder unchanged.
                Ui.Dialog = form => form.BeginInvoke(new Action(() =>
                    form.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick()));
                Ui.Call(browser, "buttonDownloadPath_Click", browser, EventArgs.Empty);

                Assert.Equal(chosen, Ui.Get<TextBox>(browser, "textBoxDownloadPath").Text);
                Assert.Equal(chosen, AppConfiguration.GetAppConfig("DownloadPath"));
            }
        }

        [Fact]
        public void CheckBoxesAreSaved()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login(user: "kim", password: "pw1"))
            using (ScanBoxLinkForm browser = Ui.Browser(login))
            {
                browser.checkBoxAutoDownload.Checked = true;
                Ui.Get<CheckBox>(browser, "checkBoxAutoDelete").Checked = true;
                // Each check box writes its state to the config at once, as True.
                Assert.Equal("True", AppConfiguration.GetAppConfig("AutoDownload"));
                Assert.Equal("True", AppConfiguration.GetAppConfig("AutoDelete"));
            }
        }

        [Fact]
        public void HeaderClickSortsAndMarksTheDirection()
        {
            Ui.Reset();
            using (LoginForm login = Ui.Login())
            using (ScanBoxLinkForm browser = Ui.Browser(login))
            {
                // The list starts ascending by name. The first click reverses it and marks the
                // header ▼, and the second click restores ascending order with ▲.
                Ui.Call(browser, "listViewBox_ColumnClick", browser.listViewBox, new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "200", "100" }, Ui.Names(browser));
                Assert.Equal("Name ▼", browser.listViewBox.Columns[0].Text);

                Ui.Call(browser, "listViewBox_ColumnClick", browser.listViewBox, new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "100", "200" }, Ui.Names(browser));
                Assert.Equal("Name ▲", browser.listViewBox.Columns[0].Text);
            }
        }

        /// <summary>
        /// Returns the texts of the given columns of the row named name. First throws if no row has
        /// that name.
        /// </summary>
        private static string[] Row(ScanBoxLinkForm browser, string name, params int[] columns)
        {
            ListViewItem row = browser.listViewBox.Items.Cast<ListViewItem>().First(item => item.Text == name);
            return columns.Select(column => row.SubItems[column].Text).ToArray();
        }
    }
}
