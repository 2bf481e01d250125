namespace ScanBoxLink
{
    partial class ScanBoxLinkForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanBoxLinkForm));
            this.listViewBox = new System.Windows.Forms.ListView();
            this.buttonDownloadPath = new System.Windows.Forms.Button();
            this.textBoxDownloadPath = new System.Windows.Forms.TextBox();
            this.labelDownloadPath = new System.Windows.Forms.Label();
            this.checkBoxAutoDelete = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoDownload = new System.Windows.Forms.CheckBox();
            this.buttonLogout = new System.Windows.Forms.Button();
            this.buttonHome = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonDeleteFile = new System.Windows.Forms.Button();
            this.buttonDownloadFile = new System.Windows.Forms.Button();
            this.buttonDeleteBox = new System.Windows.Forms.Button();
            this.buttonCreateBox = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewBox
            // 
            resources.ApplyResources(this.listViewBox, "listViewBox");
            this.listViewBox.BackColor = System.Drawing.SystemColors.Window;
            this.listViewBox.FullRowSelect = true;
            this.listViewBox.GridLines = true;
            this.listViewBox.Name = "listViewBox";
            this.listViewBox.UseCompatibleStateImageBehavior = false;
            this.listViewBox.View = System.Windows.Forms.View.Details;
            this.listViewBox.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewBox_ColumnClick);
            this.listViewBox.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewBox_ItemSelectionChanged);
            this.listViewBox.DoubleClick += new System.EventHandler(this.listViewBox_DoubleClick);
            this.listViewBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewBox_MouseDoubleClick);
            // 
            // buttonDownloadPath
            // 
            resources.ApplyResources(this.buttonDownloadPath, "buttonDownloadPath");
            this.buttonDownloadPath.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonDownloadPath.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.buttonDownloadPath.Name = "buttonDownloadPath";
            this.buttonDownloadPath.UseVisualStyleBackColor = false;
            this.buttonDownloadPath.Click += new System.EventHandler(this.buttonDownloadPath_Click);
            // 
            // textBoxDownloadPath
            // 
            resources.ApplyResources(this.textBoxDownloadPath, "textBoxDownloadPath");
            this.textBoxDownloadPath.ForeColor = System.Drawing.Color.DimGray;
            this.textBoxDownloadPath.Name = "textBoxDownloadPath";
            this.textBoxDownloadPath.ReadOnly = true;
            this.textBoxDownloadPath.TabStop = false;
            // 
            // labelDownloadPath
            // 
            resources.ApplyResources(this.labelDownloadPath, "labelDownloadPath");
            this.labelDownloadPath.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.labelDownloadPath.Name = "labelDownloadPath";
            // 
            // checkBoxAutoDelete
            // 
            resources.ApplyResources(this.checkBoxAutoDelete, "checkBoxAutoDelete");
            this.checkBoxAutoDelete.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.checkBoxAutoDelete.Name = "checkBoxAutoDelete";
            this.checkBoxAutoDelete.UseVisualStyleBackColor = true;
            this.checkBoxAutoDelete.CheckedChanged += new System.EventHandler(this.checkBoxAutoDelete_CheckedChanged);
            // 
            // checkBoxAutoDownload
            // 
            resources.ApplyResources(this.checkBoxAutoDownload, "checkBoxAutoDownload");
            this.checkBoxAutoDownload.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.checkBoxAutoDownload.Name = "checkBoxAutoDownload";
            this.checkBoxAutoDownload.UseVisualStyleBackColor = true;
            this.checkBoxAutoDownload.CheckedChanged += new System.EventHandler(this.checkBoxAutoDownload_CheckedChanged);
            // 
            // buttonLogout
            // 
            this.buttonLogout.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonLogout, "buttonLogout");
            this.buttonLogout.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonLogout.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonLogout.FlatAppearance.BorderSize = 0;
            this.buttonLogout.ForeColor = System.Drawing.Color.DimGray;
            this.buttonLogout.Name = "buttonLogout";
            this.buttonLogout.UseVisualStyleBackColor = false;
            this.buttonLogout.Click += new System.EventHandler(this.buttonLogout_Click);
            // 
            // buttonHome
            // 
            this.buttonHome.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonHome, "buttonHome");
            this.buttonHome.FlatAppearance.BorderSize = 0;
            this.buttonHome.ForeColor = System.Drawing.Color.DimGray;
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.UseVisualStyleBackColor = false;
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.FlatAppearance.BorderSize = 0;
            this.buttonRefresh.ForeColor = System.Drawing.Color.DimGray;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.UseVisualStyleBackColor = false;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonDeleteFile
            // 
            this.buttonDeleteFile.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonDeleteFile, "buttonDeleteFile");
            this.buttonDeleteFile.FlatAppearance.BorderSize = 0;
            this.buttonDeleteFile.ForeColor = System.Drawing.Color.DimGray;
            this.buttonDeleteFile.Name = "buttonDeleteFile";
            this.buttonDeleteFile.UseVisualStyleBackColor = false;
            this.buttonDeleteFile.Click += new System.EventHandler(this.buttonDeleteFile_Click);
            // 
            // buttonDownloadFile
            // 
            this.buttonDownloadFile.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonDownloadFile, "buttonDownloadFile");
            this.buttonDownloadFile.FlatAppearance.BorderSize = 0;
            this.buttonDownloadFile.ForeColor = System.Drawing.Color.DimGray;
            this.buttonDownloadFile.Name = "buttonDownloadFile";
            this.buttonDownloadFile.UseVisualStyleBackColor = false;
            this.buttonDownloadFile.Click += new System.EventHandler(this.buttonDownloadFile_Click);
            // 
            // buttonDeleteBox
            // 
            this.buttonDeleteBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonDeleteBox, "buttonDeleteBox");
            this.buttonDeleteBox.FlatAppearance.BorderSize = 0;
            this.buttonDeleteBox.ForeColor = System.Drawing.Color.DimGray;
            this.buttonDeleteBox.Name = "buttonDeleteBox";
            this.buttonDeleteBox.UseVisualStyleBackColor = false;
            this.buttonDeleteBox.Click += new System.EventHandler(this.buttonDeleteBox_Click);
            // 
            // buttonCreateBox
            // 
            this.buttonCreateBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonCreateBox, "buttonCreateBox");
            this.buttonCreateBox.FlatAppearance.BorderSize = 0;
            this.buttonCreateBox.ForeColor = System.Drawing.Color.DimGray;
            this.buttonCreateBox.Name = "buttonCreateBox";
            this.buttonCreateBox.UseVisualStyleBackColor = false;
            this.buttonCreateBox.Click += new System.EventHandler(this.buttonCreateBox_Click);
            // 
            // ScanBoxLinkForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonLogout;
            this.Controls.Add(this.checkBoxAutoDownload);
            this.Controls.Add(this.buttonLogout);
            this.Controls.Add(this.buttonDownloadPath);
            this.Controls.Add(this.textBoxDownloadPath);
            this.Controls.Add(this.buttonHome);
            this.Controls.Add(this.checkBoxAutoDelete);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonDeleteFile);
            this.Controls.Add(this.buttonDownloadFile);
            this.Controls.Add(this.buttonDeleteBox);
            this.Controls.Add(this.buttonCreateBox);
            this.Controls.Add(this.labelDownloadPath);
            this.Controls.Add(this.listViewBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.Name = "ScanBoxLinkForm";
            this.Load += new System.EventHandler(this.ScanBoxLinkForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScanBoxLinkForm_KeyDown);
            this.Resize += new System.EventHandler(this.ScanBoxLinkForm_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonDownloadPath;
        private System.Windows.Forms.TextBox textBoxDownloadPath;
        private System.Windows.Forms.Label labelDownloadPath;
        private System.Windows.Forms.Button buttonCreateBox;
        private System.Windows.Forms.Button buttonDeleteBox;
        private System.Windows.Forms.Button buttonDownloadFile;
        private System.Windows.Forms.Button buttonDeleteFile;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.CheckBox checkBoxAutoDelete;
        private System.Windows.Forms.Button buttonHome;
        public System.Windows.Forms.ListView listViewBox;
        private System.Windows.Forms.Button buttonLogout;
        public System.Windows.Forms.CheckBox checkBoxAutoDownload;
    }
}
