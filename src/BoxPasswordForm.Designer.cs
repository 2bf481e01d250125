using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScanBoxLink
{
    partial class BoxPasswordForm
    {
        private IContainer components;
        private Button buttonBoxPasswordCancel;
        private Button buttonBoxPasswordOk;
        private Label labelBoxPassword;
        public TextBox textBoxBoxPassword;
        private Label labelInputBoxPassword;
        public Label labelBoxPasswordResult;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(
                typeof(BoxPasswordForm));
            this.buttonBoxPasswordCancel = new Button();
            this.buttonBoxPasswordOk = new Button();
            this.textBoxBoxPassword = new TextBox();
            this.labelBoxPassword = new Label();
            this.labelBoxPasswordResult = new Label();
            this.labelInputBoxPassword = new Label();
            base.SuspendLayout();


            this.buttonBoxPasswordCancel.BackColor = Color.DeepSkyBlue;
            this.buttonBoxPasswordCancel.DialogResult = DialogResult.Cancel;
            this.buttonBoxPasswordCancel.FlatAppearance.BorderSize = 0;
            manager.ApplyResources(this.buttonBoxPasswordCancel, 
                "buttonBoxPasswordCancel");
            this.buttonBoxPasswordCancel.ForeColor = Color.White;
            this.buttonBoxPasswordCancel.Name = "buttonBoxPasswordCancel";
            this.buttonBoxPasswordCancel.UseVisualStyleBackColor = false;

            this.buttonBoxPasswordOk.BackColor = Color.DeepSkyBlue;
            this.buttonBoxPasswordOk.DialogResult = DialogResult.None;
            this.buttonBoxPasswordOk.FlatAppearance.BorderSize = 0;
            manager.ApplyResources(this.buttonBoxPasswordOk, 
                "buttonBoxPasswordOk");
            this.buttonBoxPasswordOk.ForeColor = Color.White;
            this.buttonBoxPasswordOk.Name = "buttonBoxPasswordOk";
            this.buttonBoxPasswordOk.UseVisualStyleBackColor = false;
            this.buttonBoxPasswordOk.Click += 
                new System.EventHandler(this.buttonBoxPasswordOk_Click);


            manager.ApplyResources(this.textBoxBoxPassword, 
                "textBoxBoxPassword");
            this.textBoxBoxPassword.Name = "textBoxBoxPassword";


            manager.ApplyResources(this.labelBoxPassword, "labelBoxPassword");
            this.labelBoxPassword.ForeColor = Color.DarkSlateGray;
            this.labelBoxPassword.Name = "labelBoxPassword";

            manager.ApplyResources(this.labelBoxPasswordResult, 
                "labelBoxPasswordResult");
            this.labelBoxPasswordResult.ForeColor = Color.Tomato;
            this.labelBoxPasswordResult.Name = "labelBoxPasswordResult";


            manager.ApplyResources(this.labelInputBoxPassword, 
                "labelInputBoxPassword");
            this.labelInputBoxPassword.ForeColor = SystemColors.ControlDark;
            this.labelInputBoxPassword.Name = "labelInputBoxPassword";

            this.AcceptButton = this.buttonBoxPasswordOk;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = this.buttonBoxPasswordCancel;
            manager.ApplyResources(this, "$this");
            base.Controls.Add(this.labelInputBoxPassword);
            base.Controls.Add(this.labelBoxPasswordResult);
            base.Controls.Add(this.labelBoxPassword);
            base.Controls.Add(this.textBoxBoxPassword);
            base.Controls.Add(this.buttonBoxPasswordCancel);
            base.Controls.Add(this.buttonBoxPasswordOk);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.MaximizeBox = false;
            base.Name = "BoxPasswordForm";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
