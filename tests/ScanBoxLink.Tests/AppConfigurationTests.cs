/*
 * Checks that AppConfiguration writes settings into the test assembly's .config file, reads them
 * back with keys in any case and keeps encrypted values out of the file in plain text.
 */
using System.Configuration;
using System.IO;
using Xunit;

namespace ScanBoxLink.Tests
{
    public class AppConfigurationTests
    {
        /// <summary>
        /// The file the assertions read to see what the setters wrote to disk.
        /// </summary>
        private static string ConfigFile => typeof(AppConfiguration).Assembly.Location + ".config";

        [Fact]
        public void ValueSurvivesReloadAndKeysIgnoreCase()
        {
            AppConfiguration.SetAppConfig("AutoDownloadInterval", "45");
            // Dropping the cached section forces the next read to come from the file, which shows
            // the value was written and not only cached.
            ConfigurationManager.RefreshSection("appSettings");
            Assert.Equal("45", AppConfiguration.GetAppConfig("autodownloadinterval"));
            Assert.Contains("value=\"45\"", File.ReadAllText(ConfigFile));

            // The login writes UserId/UserPwd; everything else reads UserID/UserPWD.
            AppConfiguration.SetCryptAppConfig("UserId", "kim");
            Assert.Equal("kim", AppConfiguration.GetCryptAppConfig("UserID"));
            // The download folder is written as DownLoadPath and read as DownloadPath.
            string path = AppConfiguration.GetAppConfig("DownloadPath");
            AppConfiguration.SetAppConfig("DownLoadPath", "Elsewhere");
            Assert.Equal("Elsewhere", AppConfiguration.GetAppConfig("DownloadPath"));
            // Restores the download folder so later tests find the value they started with.
            AppConfiguration.SetAppConfig("DownLoadPath", path);
        }

        [Fact]
        public void CryptValueIsNotPlainInTheFileAndEmptyStaysEmpty()
        {
            AppConfiguration.SetCryptAppConfig("CurrentBoxPWD", "secret-4711");
            Assert.Equal("secret-4711", AppConfiguration.GetCryptAppConfig("CurrentBoxPWD"));
            Assert.DoesNotContain("secret-4711", File.ReadAllText(ConfigFile));

            // An empty value must round-trip as empty through the encrypt and decrypt path.
            AppConfiguration.SetCryptAppConfig("CurrentBoxPWD", "");
            Assert.Equal("", AppConfiguration.GetCryptAppConfig("CurrentBoxPWD"));
        }
    }
}
