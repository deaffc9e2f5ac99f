namespace DrariNor
{
    partial class RegForm
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bnRegister = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txKey = new System.Windows.Forms.TextBox();
            this.bnPurchase = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lbSuccess = new System.Windows.Forms.Label();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.bg = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.bnCancel.Location = new System.Drawing.Point(195, 54);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 24);
            this.bnCancel.TabIndex = 7;
            this.bnCancel.Values.Text = "Close";
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // bnRegister
            // 
            this.bnRegister.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bnRegister.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.bnRegister.Location = new System.Drawing.Point(195, 10);
            this.bnRegister.Name = "bnRegister";
            this.bnRegister.Size = new System.Drawing.Size(75, 24);
            this.bnRegister.TabIndex = 6;
            this.bnRegister.Values.Text = "Register";
            this.bnRegister.Click += new System.EventHandler(this.bnRegister_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Serial:";
            // 
            // txKey
            // 
            this.txKey.Location = new System.Drawing.Point(54, 12);
            this.txKey.Name = "txKey";
            this.txKey.Size = new System.Drawing.Size(135, 20);
            this.txKey.TabIndex = 9;
            // 
            // bnPurchase
            // 
            this.bnPurchase.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bnPurchase.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnPurchase.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.bnPurchase.Location = new System.Drawing.Point(15, 54);
            this.bnPurchase.Name = "bnPurchase";
            this.bnPurchase.Size = new System.Drawing.Size(75, 24);
            this.bnPurchase.TabIndex = 10;
            this.bnPurchase.Values.Text = "Purchase";
            this.bnPurchase.Click += new System.EventHandler(this.bnPurchase_Click);
            // 
            // lbSuccess
            // 
            this.lbSuccess.AutoSize = true;
            this.lbSuccess.ForeColor = System.Drawing.Color.Brown;
            this.lbSuccess.Location = new System.Drawing.Point(51, 35);
            this.lbSuccess.Name = "lbSuccess";
            this.lbSuccess.Size = new System.Drawing.Size(118, 13);
            this.lbSuccess.TabIndex = 11;
            this.lbSuccess.Text = "Registration successfull";
            this.lbSuccess.Visible = false;
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(54, 35);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(135, 13);
            this.pb.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pb.TabIndex = 12;
            this.pb.Visible = false;
            // 
            // bg
            // 
            this.bg.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg_DoWork);
            this.bg.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg_RunWorkerCompleted);
            // 
            // RegForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(278, 80);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.lbSuccess);
            this.Controls.Add(this.bnPurchase);
            this.Controls.Add(this.txKey);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnRegister);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RegForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonButton bnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnRegister;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txKey;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnPurchase;
        private System.Windows.Forms.Label lbSuccess;
        private System.Windows.Forms.ProgressBar pb;
        private System.ComponentModel.BackgroundWorker bg;
    }
}
