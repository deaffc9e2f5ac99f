namespace DrariNor
{
  partial class AudioProgress
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.tab = new DrariNor.TablessControl();
      this.tProgress = new System.Windows.Forms.TabPage();
      this.pbAll = new System.Windows.Forms.ProgressBar();
      this.pbCurrent = new System.Windows.Forms.ProgressBar();
      this.bnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.label2 = new System.Windows.Forms.Label();
      this.bnTray = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.label1 = new System.Windows.Forms.Label();
      this.lOutOf = new System.Windows.Forms.Label();
      this.lbName = new System.Windows.Forms.Label();
      this.tReport = new System.Windows.Forms.TabPage();
      this.bnLog = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.bnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.dgv = new System.Windows.Forms.DataGridView();
      this.tab.SuspendLayout();
      this.tProgress.SuspendLayout();
      this.tReport.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
      this.SuspendLayout();
      // 
      // tab
      // 
      this.tab.Controls.Add(this.tProgress);
      this.tab.Controls.Add(this.tReport);
      this.tab.Location = new System.Drawing.Point(1, 1);
      this.tab.Name = "tab";
      this.tab.SelectedIndex = 0;
      this.tab.Size = new System.Drawing.Size(342, 266);
      this.tab.TabIndex = 24;
      // 
      // tProgress
      // 
      this.tProgress.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.tProgress.Controls.Add(this.pbAll);
      this.tProgress.Controls.Add(this.pbCurrent);
      this.tProgress.Controls.Add(this.bnCancel);
      this.tProgress.Controls.Add(this.label2);
      this.tProgress.Controls.Add(this.bnTray);
      this.tProgress.Controls.Add(this.label1);
      this.tProgress.Controls.Add(this.lOutOf);
      this.tProgress.Controls.Add(this.lbName);
      this.tProgress.Location = new System.Drawing.Point(0, 0);
      this.tProgress.Name = "tProgress";
      this.tProgress.Padding = new System.Windows.Forms.Padding(3);
      this.tProgress.Size = new System.Drawing.Size(342, 266);
      this.tProgress.TabIndex = 0;
      this.tProgress.Text = "Progress";
      // 
      // pbAll
      // 
      this.pbAll.Location = new System.Drawing.Point(16, 27);
      this.pbAll.Name = "pbAll";
      this.pbAll.Size = new System.Drawing.Size(298, 17);
      this.pbAll.Step = 1;
      this.pbAll.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.pbAll.TabIndex = 12;
      // 
      // pbCurrent
      // 
      this.pbCurrent.Location = new System.Drawing.Point(16, 74);
      this.pbCurrent.Name = "pbCurrent";
      this.pbCurrent.Size = new System.Drawing.Size(298, 11);
      this.pbCurrent.Step = 1;
      this.pbCurrent.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.pbCurrent.TabIndex = 19;
      // 
      // bnCancel
      // 
      this.bnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.bnCancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.bnCancel.Location = new System.Drawing.Point(239, 110);
      this.bnCancel.Name = "bnCancel";
      this.bnCancel.Size = new System.Drawing.Size(75, 24);
      this.bnCancel.TabIndex = 14;
      this.bnCancel.Values.Text = "Cancel";
      this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
      // 
      // label2
      // 
      this.label2.AutoEllipsis = true;
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label2.ForeColor = System.Drawing.SystemColors.ButtonFace;
      this.label2.Location = new System.Drawing.Point(21, 58);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(48, 13);
      this.label2.TabIndex = 18;
      this.label2.Text = "Current";
      // 
      // bnTray
      // 
      this.bnTray.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.bnTray.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.bnTray.Location = new System.Drawing.Point(16, 110);
      this.bnTray.Name = "bnTray";
      this.bnTray.Size = new System.Drawing.Size(75, 24);
      this.bnTray.TabIndex = 15;
      this.bnTray.Values.Text = "To Tray";
      this.bnTray.Click += new System.EventHandler(this.bnTray_Click);
      // 
      // label1
      // 
      this.label1.AutoEllipsis = true;
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.ForeColor = System.Drawing.SystemColors.ButtonFace;
      this.label1.Location = new System.Drawing.Point(21, 10);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(21, 13);
      this.label1.TabIndex = 17;
      this.label1.Text = "All";
      // 
      // lOutOf
      // 
      this.lOutOf.AutoSize = true;
      this.lOutOf.ForeColor = System.Drawing.SystemColors.ButtonFace;
      this.lOutOf.Location = new System.Drawing.Point(236, 10);
      this.lOutOf.Name = "lOutOf";
      this.lOutOf.Size = new System.Drawing.Size(27, 13);
      this.lOutOf.TabIndex = 16;
      this.lOutOf.Text = "N/A";
      // 
      // lbName
      // 
      this.lbName.AutoEllipsis = true;
      this.lbName.AutoSize = true;
      this.lbName.ForeColor = System.Drawing.SystemColors.ButtonFace;
      this.lbName.Location = new System.Drawing.Point(21, 88);
      this.lbName.Name = "lbName";
      this.lbName.Size = new System.Drawing.Size(35, 13);
      this.lbName.TabIndex = 1;
      this.lbName.Text = "Name";
      // 
      // tReport
      // 
      this.tReport.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.tReport.Controls.Add(this.bnLog);
      this.tReport.Controls.Add(this.bnClose);
      this.tReport.Controls.Add(this.dgv);
      this.tReport.Location = new System.Drawing.Point(0, 0);
      this.tReport.Name = "tReport";
      this.tReport.Padding = new System.Windows.Forms.Padding(3);
      this.tReport.Size = new System.Drawing.Size(342, 266);
      this.tReport.TabIndex = 1;
      this.tReport.Text = "Results";
      // 
      // bnLog
      // 
      this.bnLog.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.bnLog.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.bnLog.Location = new System.Drawing.Point(6, 235);
      this.bnLog.Name = "bnLog";
      this.bnLog.Size = new System.Drawing.Size(75, 24);
      this.bnLog.TabIndex = 25;
      this.bnLog.Values.Text = "Open log";
      this.bnLog.Click += new System.EventHandler(this.bnLog_Click);
      // 
      // bnClose
      // 
      this.bnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.bnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.bnClose.Location = new System.Drawing.Point(257, 235);
      this.bnClose.Name = "bnClose";
      this.bnClose.Size = new System.Drawing.Size(75, 24);
      this.bnClose.TabIndex = 11;
      this.bnClose.Values.Text = "Close";
      this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
      // 
      // dgv
      // 
      this.dgv.AllowUserToAddRows = false;
      this.dgv.AllowUserToDeleteRows = false;
      this.dgv.AllowUserToResizeRows = false;
      this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ButtonFace;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
      this.dgv.Location = new System.Drawing.Point(3, 3);
      this.dgv.Name = "dgv";
      this.dgv.ReadOnly = true;
      this.dgv.RowHeadersVisible = false;
      this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgv.ShowCellErrors = false;
      this.dgv.ShowEditingIcon = false;
      this.dgv.ShowRowErrors = false;
      this.dgv.Size = new System.Drawing.Size(329, 226);
      this.dgv.TabIndex = 0;
      // 
      // AudioProgress
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(337, 142);
      this.ControlBox = false;
      this.Controls.Add(this.tab);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "AudioProgress";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Converting Audio";
      this.Shown += new System.EventHandler(this.AudioProgress_Shown);
      this.tab.ResumeLayout(false);
      this.tProgress.ResumeLayout(false);
      this.tProgress.PerformLayout();
      this.tReport.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private TablessControl tab;
    private System.Windows.Forms.TabPage tProgress;
    private System.Windows.Forms.ProgressBar pbAll;
    private System.Windows.Forms.ProgressBar pbCurrent;
    private ComponentFactory.Krypton.Toolkit.KryptonButton bnCancel;
    private System.Windows.Forms.Label label2;
    private ComponentFactory.Krypton.Toolkit.KryptonButton bnTray;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lOutOf;
    private System.Windows.Forms.Label lbName;
    private System.Windows.Forms.TabPage tReport;
    private ComponentFactory.Krypton.Toolkit.KryptonButton bnClose;
    private System.Windows.Forms.DataGridView dgv;
    private ComponentFactory.Krypton.Toolkit.KryptonButton bnLog;
  }
}
