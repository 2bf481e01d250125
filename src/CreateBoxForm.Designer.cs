using IPAddressControlLib;
using NLog;
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using WebDAVClient;
using WebDAVClient.Model;

namespace ScanBoxLink
{
    public partial class CreateBoxForm
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel5;
        private Label labelBoxType;
        private RadioButton radioButtonPublicBox;
        private RadioButton radioButtonPrivateBox;
        private Panel panel1;
        private Label labelBoxNumber;
        private TextBox textBoxBoxName;
        private Panel panel2;
        private Label labelAutoDeletionDay;
        private Button buttonCreateBoxOk;
        private Button buttonCreateBoxCancel;
        private ComboBox comboBoxAutoDelete;
        private Label labelFileRemain;
        private Panel panel3;
        private TextBox textBoxBoxPassword;
        private Label labelBoxPassword;
        private RadioButton radioButtonUsingBoxPassword;
        private RadioButton radioButtonNotUsingBoxPassword;

        private ResourceManager rm = new ResourceManager("ScanBoxLink.Properties.Resources", Assembly.GetExecutingAssembly());

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateBoxForm));
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelBoxType = new System.Windows.Forms.Label();
            this.radioButtonPublicBox = new System.Windows.Forms.RadioButton();
            this.radioButtonPrivateBox = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxBoxName = new System.Windows.Forms.TextBox();
            this.labelBoxNumber = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelFileRemain = new System.Windows.Forms.Label();
            this.comboBoxAutoDelete = new System.Windows.Forms.ComboBox();
            this.labelAutoDeletionDay = new System.Windows.Forms.Label();
            this.buttonCreateBoxOk = new System.Windows.Forms.Button();
            this.buttonCreateBoxCancel = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textBoxBoxPassword = new System.Windows.Forms.TextBox();
            this.labelBoxPassword = new System.Windows.Forms.Label();
            this.radioButtonUsingBoxPassword = new System.Windows.Forms.RadioButton();
            this.radioButtonNotUsingBoxPassword = new System.Windows.Forms.RadioButton();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.labelBoxType);
            this.panel5.Controls.Add(this.radioButtonPublicBox);
            this.panel5.Controls.Add(this.radioButtonPrivateBox);
            this.panel5.Name = "panel5";
            // 
            // labelBoxType
            // 
            resources.ApplyResources(this.labelBoxType, "labelBoxType");
            this.labelBoxType.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.labelBoxType.Name = "labelBoxType";
            // 
            // radioButtonPublicBox
            // 
            resources.ApplyResources(this.radioButtonPublicBox, "radioButtonPublicBox");
            this.radioButtonPublicBox.BackColor = System.Drawing.Color.White;
            this.radioButtonPublicBox.Checked = true;
            this.radioButtonPublicBox.ForeColor = System.Drawing.Color.DimGray;
            this.radioButtonPublicBox.Name = "radioButtonPublicBox";
            this.radioButtonPublicBox.TabStop = true;
            this.radioButtonPublicBox.UseVisualStyleBackColor = false;
            // 
            // radioButtonPrivateBox
            // 
            resources.ApplyResources(this.radioButtonPrivateBox, "radioButtonPrivateBox");
            this.radioButtonPrivateBox.BackColor = System.Drawing.Color.White;
            this.radioButtonPrivateBox.ForeColor = System.Drawing.Color.DimGray;
            this.radioButtonPrivateBox.Name = "radioButtonPrivateBox";
            this.radioButtonPrivateBox.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.textBoxBoxName);
            this.panel1.Controls.Add(this.labelBoxNumber);
            this.panel1.Name = "panel1";
            // 
            // textBoxBoxName
            // 
            resources.ApplyResources(this.textBoxBoxName, "textBoxBoxName");
            this.textBoxBoxName.ForeColor = System.Drawing.Color.DimGray;
            this.textBoxBoxName.Name = "textBoxBoxName";
            this.textBoxBoxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxBoxName_KeyPress);
            this.textBoxBoxName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxBoxName_KeyUp);
            // 
            // labelBoxNumber
            // 
            resources.ApplyResources(this.labelBoxNumber, "labelBoxNumber");
            this.labelBoxNumber.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.labelBoxNumber.Name = "labelBoxNumber";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labelFileRemain);
            this.panel2.Controls.Add(this.comboBoxAutoDelete);
            this.panel2.Controls.Add(this.labelAutoDeletionDay);
            this.panel2.Name = "panel2";
            // 
            // labelFileRemain
            // 
            resources.ApplyResources(this.labelFileRemain, "labelFileRemain");
            this.labelFileRemain.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelFileRemain.Name = "labelFileRemain";
            // 
            // comboBoxAutoDelete
            // 
            resources.ApplyResources(this.comboBoxAutoDelete, "comboBoxAutoDelete");
            this.comboBoxAutoDelete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAutoDelete.FormattingEnabled = true;
            this.comboBoxAutoDelete.Items.AddRange(new object[] {
            resources.GetString("comboBoxAutoDelete.Items"),
            resources.GetString("comboBoxAutoDelete.Items1"),
            resources.GetString("comboBoxAutoDelete.Items2"),
            resources.GetString("comboBoxAutoDelete.Items3"),
            resources.GetString("comboBoxAutoDelete.Items4"),
            resources.GetString("comboBoxAutoDelete.Items5")});
            this.comboBoxAutoDelete.Name = "comboBoxAutoDelete";
            // 
            // labelAutoDeletionDay
            // 
            resources.ApplyResources(this.labelAutoDeletionDay, "labelAutoDeletionDay");
            this.labelAutoDeletionDay.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.labelAutoDeletionDay.Name = "labelAutoDeletionDay";
            // 
            // buttonCreateBoxOk
            // 
            resources.ApplyResources(this.buttonCreateBoxOk, "buttonCreateBoxOk");
            this.buttonCreateBoxOk.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.buttonCreateBoxOk.FlatAppearance.BorderSize = 0;
            this.buttonCreateBoxOk.ForeColor = System.Drawing.Color.White;
            this.buttonCreateBoxOk.Name = "buttonCreateBoxOk";
            this.buttonCreateBoxOk.UseVisualStyleBackColor = false;
            this.buttonCreateBoxOk.Click += new System.EventHandler(this.buttonCreateBoxOk_Click);
            // 
            // buttonCreateBoxCancel
            // 
            resources.ApplyResources(this.buttonCreateBoxCancel, "buttonCreateBoxCancel");
            this.buttonCreateBoxCancel.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.buttonCreateBoxCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCreateBoxCancel.FlatAppearance.BorderSize = 0;
            this.buttonCreateBoxCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCreateBoxCancel.Name = "buttonCreateBoxCancel";
            this.buttonCreateBoxCancel.UseVisualStyleBackColor = false;
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.textBoxBoxPassword);
            this.panel3.Controls.Add(this.labelBoxPassword);
            this.panel3.Controls.Add(this.radioButtonUsingBoxPassword);
            this.panel3.Controls.Add(this.radioButtonNotUsingBoxPassword);
            this.panel3.Name = "panel3";
            // 
            // textBoxBoxPassword
            // 
            resources.ApplyResources(this.textBoxBoxPassword, "textBoxBoxPassword");
            this.textBoxBoxPassword.ForeColor = System.Drawing.Color.DimGray;
            this.textBoxBoxPassword.Name = "textBoxBoxPassword";
            this.textBoxBoxPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxBoxPassword_KeyPress);
            // 
            // labelBoxPassword
            // 
            resources.ApplyResources(this.labelBoxPassword, "labelBoxPassword");
            this.labelBoxPassword.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.labelBoxPassword.Name = "labelBoxPassword";
            // 
            // radioButtonUsingBoxPassword
            // 
            resources.ApplyResources(this.radioButtonUsingBoxPassword, "radioButtonUsingBoxPassword");
            this.radioButtonUsingBoxPassword.BackColor = System.Drawing.Color.White;
            this.radioButtonUsingBoxPassword.ForeColor = System.Drawing.Color.DimGray;
            this.radioButtonUsingBoxPassword.Name = "radioButtonUsingBoxPassword";
            this.radioButtonUsingBoxPassword.UseVisualStyleBackColor = false;
            this.radioButtonUsingBoxPassword.CheckedChanged += new System.EventHandler(this.radioButtonUsingBoxPassword_CheckedChanged);
            // 
            // radioButtonNotUsingBoxPassword
            // 
            resources.ApplyResources(this.radioButtonNotUsingBoxPassword, "radioButtonNotUsingBoxPassword");
            this.radioButtonNotUsingBoxPassword.BackColor = System.Drawing.Color.White;
            this.radioButtonNotUsingBoxPassword.Checked = true;
            this.radioButtonNotUsingBoxPassword.ForeColor = System.Drawing.Color.DimGray;
            this.radioButtonNotUsingBoxPassword.Name = "radioButtonNotUsingBoxPassword";
            this.radioButtonNotUsingBoxPassword.TabStop = true;
            this.radioButtonNotUsingBoxPassword.UseVisualStyleBackColor = false;
            // 
            // CreateBoxForm
            // 
            this.AcceptButton = this.buttonCreateBoxOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCreateBoxCancel;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.buttonCreateBoxCancel);
            this.Controls.Add(this.buttonCreateBoxOk);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateBoxForm";
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
