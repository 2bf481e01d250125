using System;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ScanBoxLink
{
    /// <summary>
    /// 프로그램 설정 (ScanBoxLink.exe.config 의 appSettings).
    /// Keys match without regard to case, so "UserId" and "UserID" are the same setting.
    /// </summary>
    public static class AppConfiguration
    {
        public static string GetAppConfig(string key)
        {
            Configuration config = OpenConfig();
            string name = FindKey(config, key);
            return name == null ? null : config.AppSettings.Settings[name].Value;
        }

        public static void SetAppConfig(string key, string value)
        {
            Configuration config = OpenConfig();
            string name = FindKey(config, key);
            if (name == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[name].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// 암호화된 값을 복호화해서 반환. An empty value stays empty.
        /// </summary>
        public static string GetCryptAppConfig(string key)
        {
            string value = GetAppConfig(key);
            if (string.IsNullOrEmpty(value))
                return value;
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
        }

        public static void SetCryptAppConfig(string key, string value)
        {
            if (!string.IsNullOrEmpty(value))
                value = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
            SetAppConfig(key, value);
        }

        /// <summary>
        /// The config file of the ScanBoxLink assembly itself, also when it runs inside a test.
        /// </summary>
        private static Configuration OpenConfig()
        {
            return ConfigurationManager.OpenExeConfiguration(typeof(AppConfiguration).Assembly.Location);
        }

        private static string FindKey(Configuration config, string key)
        {
            return config.AppSettings.Settings.AllKeys.FirstOrDefault(name => string.Equals(name, key, StringComparison.OrdinalIgnoreCase));
        }
    }
}
