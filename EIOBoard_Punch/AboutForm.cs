using System;
using System.Windows.Forms;

namespace EIOBoard_Punch {
    public class AboutForm : Form {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label lblManufacturer;
        private Label lblCopyright;
        private Label label5;
        private Label lblVersion;
        private Button btnOk;
        private Button btnCopySystemInfo;

        public AboutForm() {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e) {
            Close();
        }

        private void AboutForm_Load(object sender, EventArgs e) {
            lblManufacturer.Text = "Sytaria";
            lblCopyright.Text = "Copyright 2008";
            lblVersion.Text = GlobalLibrary.Global.Version;
        }

        private void btnCopySystemInfo_Click(object sender, EventArgs e) {
            try {
                // Clearing Error means the clipboard copy carries only the main-form info, not
                // text left over from an earlier error report.
                Globals.ReportError.Error = null;
                Globals.ReportError.MainInfo = Globals.MainF.GetMainInfo();
                Globals.ReportError.CopyToClipboard();
            } catch (Exception ex) {
                // Any failure while building or copying the report is shown through the program's
                // message box wrapper, so it does not escape the click handler.
                AdvMessageBoxExt.Show(ex);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk is both AcceptButton and CancelButton, so Enter and Escape both close the dialog.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            label1 = new Label();
            label2 = new Label();
            lblManufacturer = new Label();
            lblCopyright = new Label();
            label5 = new Label();
            lblVersion = new Label();
            btnOk = new Button();
            btnCopySystemInfo = new Button();
            SuspendLayout();
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            label1.ForeColor = System.Drawing.Color.Blue;
            label1.Location = new System.Drawing.Point(12, 19);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(316, 27);
            label1.TabIndex = 1;
            label1.Text = "EIOBoard Punch";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label2.Location = new System.Drawing.Point(34, 67);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(72, 13);
            label2.TabIndex = 2;
            label2.Text = "Created By:";
            lblManufacturer.AutoSize = true;
            lblManufacturer.Location = new System.Drawing.Point(108, 82);
            lblManufacturer.Name = "lblManufacturer";
            lblManufacturer.Size = new System.Drawing.Size(35, 13);
            lblManufacturer.TabIndex = 3;
            lblManufacturer.Text = "label3";
            lblCopyright.AutoSize = true;
            lblCopyright.Location = new System.Drawing.Point(108, 106);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new System.Drawing.Size(35, 13);
            lblCopyright.TabIndex = 4;
            lblCopyright.Text = "label4";
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label5.Location = new System.Drawing.Point(34, 130);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(52, 13);
            label5.TabIndex = 5;
            label5.Text = "Version:";
            lblVersion.AutoSize = true;
            lblVersion.Location = new System.Drawing.Point(108, 147);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(35, 13);
            lblVersion.TabIndex = 6;
            lblVersion.Text = "label6";
            btnOk.Anchor = AnchorStyles.Bottom;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnOk.Image = Properties.Resources.OK16;
            btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnOk.Location = new System.Drawing.Point(173, 190);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(118, 28);
            btnOk.TabIndex = 0;
            btnOk.Text = "&OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCopySystemInfo.Anchor = AnchorStyles.Bottom;
            btnCopySystemInfo.Image = Properties.Resources.DocCopy16;
            btnCopySystemInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnCopySystemInfo.Location = new System.Drawing.Point(49, 190);
            btnCopySystemInfo.Name = "btnCopySystemInfo";
            btnCopySystemInfo.Size = new System.Drawing.Size(118, 28);
            btnCopySystemInfo.TabIndex = 8;
            btnCopySystemInfo.Text = "     &Copy System Info";
            btnCopySystemInfo.UseVisualStyleBackColor = true;
            btnCopySystemInfo.Click += new EventHandler(btnCopySystemInfo_Click);
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            CancelButton = btnOk;
            ClientSize = new System.Drawing.Size(340, 230);
            Controls.Add(btnCopySystemInfo);
            Controls.Add(btnOk);
            Controls.Add(lblVersion);
            Controls.Add(label5);
            Controls.Add(lblCopyright);
            Controls.Add(lblManufacturer);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About EIOBoard Punch";
            Load += new EventHandler(AboutForm_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
