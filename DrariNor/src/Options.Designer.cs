namespace DrariNor
{
    partial class Options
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
            this.bnOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txAppend = new System.Windows.Forms.TextBox();
            this.rbAsk = new System.Windows.Forms.RadioButton();
            this.rbOverwrite = new System.Windows.Forms.RadioButton();
            this.rbAppend = new System.Windows.Forms.RadioButton();
            this.bnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbSequence = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.chUpload = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnOk
            // 
            this.bnOk.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bnOk.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.bnOk.Location = new System.Drawing.Point(147, 215);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 24);
            this.bnOk.TabIndex = 3;
            this.bnOk.Values.Text = "OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txAppend);
            this.groupBox1.Controls.Add(this.rbAsk);
            this.groupBox1.Controls.Add(this.rbOverwrite);
            this.groupBox1.Controls.Add(this.rbAppend);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 91);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "When target exists";
            // 
            // txAppend
            // 
            this.txAppend.Location = new System.Drawing.Point(84, 16);
            this.txAppend.Name = "txAppend";
            this.txAppend.Size = new System.Drawing.Size(116, 20);
            this.txAppend.TabIndex = 3;
            this.txAppend.Text = "_drarinor_";
            // 
            // rbAsk
            // 
            this.rbAsk.AutoSize = true;
            this.rbAsk.Location = new System.Drawing.Point(16, 65);
            this.rbAsk.Name = "rbAsk";
            this.rbAsk.Size = new System.Drawing.Size(43, 17);
            this.rbAsk.TabIndex = 2;
            this.rbAsk.Text = "Ask";
            this.rbAsk.UseVisualStyleBackColor = true;
            // 
            // rbOverwrite
            // 
            this.rbOverwrite.AutoSize = true;
            this.rbOverwrite.Location = new System.Drawing.Point(16, 42);
            this.rbOverwrite.Name = "rbOverwrite";
            this.rbOverwrite.Size = new System.Drawing.Size(70, 17);
            this.rbOverwrite.TabIndex = 1;
            this.rbOverwrite.Text = "Overwrite";
            this.rbOverwrite.UseVisualStyleBackColor = true;
            // 
            // rbAppend
            // 
            this.rbAppend.AutoSize = true;
            this.rbAppend.Checked = true;
            this.rbAppend.Location = new System.Drawing.Point(16, 19);
            this.rbAppend.Name = "rbAppend";
            this.rbAppend.Size = new System.Drawing.Size(62, 17);
            this.rbAppend.TabIndex = 0;
            this.rbAppend.TabStop = true;
            this.rbAppend.Text = "Append";
            this.rbAppend.UseVisualStyleBackColor = true;
            this.rbAppend.CheckedChanged += new System.EventHandler(this.rbAppend_CheckedChanged);
            // 
            // bnCancel
            // 
            this.bnCancel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.bnCancel.Location = new System.Drawing.Point(12, 215);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 24);
            this.bnCancel.TabIndex = 5;
            this.bnCancel.Values.Text = "Cancel";
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbSequence);
            this.groupBox2.Controls.Add(this.rbAll);
            this.groupBox2.Location = new System.Drawing.Point(12, 111);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(210, 67);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "When compressing all";
            // 
            // rbSequence
            // 
            this.rbSequence.AutoSize = true;
            this.rbSequence.Location = new System.Drawing.Point(16, 42);
            this.rbSequence.Name = "rbSequence";
            this.rbSequence.Size = new System.Drawing.Size(123, 17);
            this.rbSequence.TabIndex = 1;
            this.rbSequence.Text = "Do one after another";
            this.rbSequence.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(16, 19);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(91, 17);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Do all at once";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // chUpload
            // 
            this.chUpload.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chUpload.Location = new System.Drawing.Point(12, 185);
            this.chUpload.Name = "chUpload";
            this.chUpload.Size = new System.Drawing.Size(114, 20);
            this.chUpload.TabIndex = 7;
            this.chUpload.Text = "Upload error log";
            this.chUpload.Values.Text = "Upload error log";
            // 
            // Options
            // 
            this.AcceptButton = this.bnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(232, 246);
            this.Controls.Add(this.chUpload);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Options";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonButton bnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txAppend;
        private System.Windows.Forms.RadioButton rbAsk;
        private System.Windows.Forms.RadioButton rbOverwrite;
        private System.Windows.Forms.RadioButton rbAppend;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bnCancel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbSequence;
        private System.Windows.Forms.RadioButton rbAll;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chUpload;
    }
}
