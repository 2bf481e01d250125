namespace ScanBoxLink.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ScanBoxLink.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap box_create {
            get {
                object obj = ResourceManager.GetObject("box_create", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap box_create_disabled {
            get {
                object obj = ResourceManager.GetObject("box_create_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap box_delete {
            get {
                object obj = ResourceManager.GetObject("box_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap box_delete_disabled {
            get {
                object obj = ResourceManager.GetObject("box_delete_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap file_delete {
            get {
                object obj = ResourceManager.GetObject("file_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap file_delete_disabled {
            get {
                object obj = ResourceManager.GetObject("file_delete_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap file_download {
            get {
                object obj = ResourceManager.GetObject("file_download", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap file_download_disabled {
            get {
                object obj = ResourceManager.GetObject("file_download_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap home {
            get {
                object obj = ResourceManager.GetObject("home", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string lblUserId {
            get {
                return ResourceManager.GetString("lblUserId", resourceCulture);
            }
        }
        
        internal static string lblUserIdPublic {
            get {
                return ResourceManager.GetString("lblUserIdPublic", resourceCulture);
            }
        }
        
        internal static string lblUserPwd {
            get {
                return ResourceManager.GetString("lblUserPwd", resourceCulture);
            }
        }
        
        internal static string lblUserPwdPublic {
            get {
                return ResourceManager.GetString("lblUserPwdPublic", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap logout {
            get {
                object obj = ResourceManager.GetObject("logout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string lvColDate {
            get {
                return ResourceManager.GetString("lvColDate", resourceCulture);
            }
        }
        
        internal static string lvColName {
            get {
                return ResourceManager.GetString("lvColName", resourceCulture);
            }
        }
        
        internal static string lvColSize {
            get {
                return ResourceManager.GetString("lvColSize", resourceCulture);
            }
        }
        
        internal static string lvColType {
            get {
                return ResourceManager.GetString("lvColType", resourceCulture);
            }
        }
        
        internal static string lvSubjpg {
            get {
                return ResourceManager.GetString("lvSubjpg", resourceCulture);
            }
        }
        
        internal static string lvSubpdf {
            get {
                return ResourceManager.GetString("lvSubpdf", resourceCulture);
            }
        }
        
        internal static string lvSubPrivateBox {
            get {
                return ResourceManager.GetString("lvSubPrivateBox", resourceCulture);
            }
        }
        
        internal static string lvSubPublicBox {
            get {
                return ResourceManager.GetString("lvSubPublicBox", resourceCulture);
            }
        }
        
        internal static string lvSubTif {
            get {
                return ResourceManager.GetString("lvSubTif", resourceCulture);
            }
        }
        
        internal static string msgAlreadyRun {
            get {
                return ResourceManager.GetString("msgAlreadyRun", resourceCulture);
            }
        }
        
        internal static string msgBoxConnectionFailed {
            get {
                return ResourceManager.GetString("msgBoxConnectionFailed", resourceCulture);
            }
        }
        
        internal static string msgBoxConnectionFailedCaption {
            get {
                return ResourceManager.GetString("msgBoxConnectionFailedCaption", resourceCulture);
            }
        }
        
        internal static string msgBoxNameExist {
            get {
                return ResourceManager.GetString("msgBoxNameExist", resourceCulture);
            }
        }
        
        internal static string msgBoxNumExist {
            get {
                return ResourceManager.GetString("msgBoxNumExist", resourceCulture);
            }
        }
        
        internal static string msgConnectionFailed {
            get {
                return ResourceManager.GetString("msgConnectionFailed", resourceCulture);
            }
        }
        
        internal static string msgConnectionFailedCaption {
            get {
                return ResourceManager.GetString("msgConnectionFailedCaption", resourceCulture);
            }
        }
        
        internal static string msgCreateBoxComplete {
            get {
                return ResourceManager.GetString("msgCreateBoxComplete", resourceCulture);
            }
        }
        
        internal static string msgCreateBoxFailed {
            get {
                return ResourceManager.GetString("msgCreateBoxFailed", resourceCulture);
            }
        }
        
        internal static string msgDeleteAfterDownloadError {
            get {
                return ResourceManager.GetString("msgDeleteAfterDownloadError", resourceCulture);
            }
        }
        
        internal static string msgDeleteAfterDownloadErrorCaption {
            get {
                return ResourceManager.GetString("msgDeleteAfterDownloadErrorCaption", resourceCulture);
            }
        }
        
        internal static string msgDeleteBox {
            get {
                return ResourceManager.GetString("msgDeleteBox", resourceCulture);
            }
        }
        
        internal static string msgDeleteBoxCaption {
            get {
                return ResourceManager.GetString("msgDeleteBoxCaption", resourceCulture);
            }
        }
        
        internal static string msgDeleteBoxComplete {
            get {
                return ResourceManager.GetString("msgDeleteBoxComplete", resourceCulture);
            }
        }
        
        internal static string msgDeleteBoxFailed {
            get {
                return ResourceManager.GetString("msgDeleteBoxFailed", resourceCulture);
            }
        }
        
        internal static string msgDeleteFiles {
            get {
                return ResourceManager.GetString("msgDeleteFiles", resourceCulture);
            }
        }
        
        internal static string msgDeleteFilesCaption {
            get {
                return ResourceManager.GetString("msgDeleteFilesCaption", resourceCulture);
            }
        }
        
        internal static string msgDeleteFilesComplete {
            get {
                return ResourceManager.GetString("msgDeleteFilesComplete", resourceCulture);
            }
        }
        
        internal static string msgDeleteFilesFailed {
            get {
                return ResourceManager.GetString("msgDeleteFilesFailed", resourceCulture);
            }
        }
        
        internal static string msgDownloadFiles {
            get {
                return ResourceManager.GetString("msgDownloadFiles", resourceCulture);
            }
        }
        
        internal static string msgDownloadFilesCaption {
            get {
                return ResourceManager.GetString("msgDownloadFilesCaption", resourceCulture);
            }
        }
        
        internal static string msgDownloadFilesComplete {
            get {
                return ResourceManager.GetString("msgDownloadFilesComplete", resourceCulture);
            }
        }
        
        internal static string msgDownloadFilesFailed {
            get {
                return ResourceManager.GetString("msgDownloadFilesFailed", resourceCulture);
            }
        }
        
        internal static string msgIdPwdErrCaption {
            get {
                return ResourceManager.GetString("msgIdPwdErrCaption", resourceCulture);
            }
        }
        
        internal static string msgIdPwdErrTxt {
            get {
                return ResourceManager.GetString("msgIdPwdErrTxt", resourceCulture);
            }
        }
        
        internal static string msgInputBoxName {
            get {
                return ResourceManager.GetString("msgInputBoxName", resourceCulture);
            }
        }
        
        internal static string msgInputBoxPassword {
            get {
                return ResourceManager.GetString("msgInputBoxPassword", resourceCulture);
            }
        }
        
        internal static string msgIpErrCaption {
            get {
                return ResourceManager.GetString("msgIpErrCaption", resourceCulture);
            }
        }
        
        internal static string msgIpErrTxt {
            get {
                return ResourceManager.GetString("msgIpErrTxt", resourceCulture);
            }
        }
        
        internal static string notiDownloadNewFiles {
            get {
                return ResourceManager.GetString("notiDownloadNewFiles", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap page_refresh {
            get {
                object obj = ResourceManager.GetObject("page_refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ScanBoxLink {
            get {
                object obj = ResourceManager.GetObject("ScanBoxLink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string toolTipCreateBox {
            get {
                return ResourceManager.GetString("toolTipCreateBox", resourceCulture);
            }
        }
        
        internal static string toolTipDeleteBox {
            get {
                return ResourceManager.GetString("toolTipDeleteBox", resourceCulture);
            }
        }
        
        internal static string toolTipDeleteFile {
            get {
                return ResourceManager.GetString("toolTipDeleteFile", resourceCulture);
            }
        }
        
        internal static string toolTipDownloadFile {
            get {
                return ResourceManager.GetString("toolTipDownloadFile", resourceCulture);
            }
        }
        
        internal static string toolTipHome {
            get {
                return ResourceManager.GetString("toolTipHome", resourceCulture);
            }
        }
        
        internal static string toolTipLogout {
            get {
                return ResourceManager.GetString("toolTipLogout", resourceCulture);
            }
        }
        
        internal static string toolTipRefresh {
            get {
                return ResourceManager.GetString("toolTipRefresh", resourceCulture);
            }
        }
    }
}
