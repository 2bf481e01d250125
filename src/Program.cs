/*
 * Starts the application by setting process-wide TLS options and a certificate check for outgoing
 * web requests, then refuses to start if another process of the same name exists, and otherwise
 * opens the login form. The certificate callback accepts a server only when no SSL policy error is
 * reported, and logs the subject either way.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace ScanBoxLink
{
    static class Program
    {
        #region "Membervariables"
        private static NLog.Logger _logger = NLog.LogManager.GetLogger("ScanBoxLink");
        #endregion

        #region "Methods"
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These settings apply to connections created afterwards, so they are set before any
            // form can send a request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.ServerCertificateValidationCallback += serverCertificateValidationCallback;

            // The base name is the assembly name plus .Properties.Resources, where the warning
            // text is looked up.
            ResourceManager resourceManager = new ResourceManager(string.Format("{0}.Properties.Resources", Assembly.GetExecutingAssembly().GetName().Name), Assembly.GetExecutingAssembly());

            Process[] arrProcess = Process.GetProcessesByName("ScanBoxLink");

            _logger.Info("==========================================================");

            // The list includes this process itself, so a count above one means another instance
            // is already running.
            if (arrProcess.Length > 1)
            {
                MessageBox.Show(resourceManager.GetString("msgAlreadyRun"), "ScanBoxLink", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            _logger.Info("==================== ScanBoxLink 실행! ====================");
            Application.Run(new LoginForm());
        }

        private static bool serverCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Any flag, such as a name mismatch or a chain error, leads to false and the
            // connection is refused.
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                _logger.Debug(string.Format("X509Certificate [{0}] Policy Error : {1}", certificate.Subject, sslPolicyErrors.ToString()));
                return true;
            }

            _logger.Debug(string.Format("X509Certificate [{0}] Policy Error : {1}", certificate.Subject, sslPolicyErrors.ToString()));
            return false;
        }
        #endregion
    }
}
