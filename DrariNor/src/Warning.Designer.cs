namespace DrariNor
{
    partial class Warning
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

        private void InitializeComponent()
        {
            this.lbWarning = new System.Windows.Forms.Label();
            this.bnOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // lbWarning
            // 
            this.lbWarning.AutoSize = true;
            this.lbWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbWarning.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lbWarning.Location = new System.Drawing.Point(12, 9);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(46, 17);
            this.lbWarning.TabIndex = 0;
            this.lbWarning.Text = "label1";
            // 
            // bnOk
            // 
            this.bnOk.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bnOk.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.bnOk.Location = new System.Drawing.Point(254, 70);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 24);
            this.bnOk.TabIndex = 1;
            this.bnOk.Values.Text = "OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // Warning
            // 
            this.AcceptButton = this.bnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(332, 98);
            this.ControlBox = false;
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.lbWarning);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Warning";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warning";
            this.Load += new System.EventHandler(this.Warning_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbWarning;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnOk;
    }
}
