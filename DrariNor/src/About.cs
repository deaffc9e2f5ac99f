/*
 * A small fixed window that shows Helper.TitleVersion in a centred bold label; OK, or Enter
 * through AcceptButton, closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DrariNor
{
    /// <summary>
    /// Shows the program's title and version.
    /// </summary>
    public class About : KryptonForm
    {
        private Label lbTitle;
        private KryptonButton bnOk;

        public About()
        {
            InitializeComponent();
            // Set only after InitializeComponent, which creates the label; before that call
            // lbTitle is null.
            lbTitle.Text = Helper.TitleVersion;
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lbTitle = new Label();
            this.bnOk = new KryptonButton();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lbTitle.ForeColor = SystemColors.ButtonFace;
            this.lbTitle.Location = new Point(12, 20);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(308, 30);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bnOk
            // 
            this.bnOk.BackColor = SystemColors.ControlDarkDark;
            this.bnOk.ForeColor = SystemColors.ButtonFace;
            this.bnOk.Location = new Point(245, 70);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new Size(75, 24);
            this.bnOk.TabIndex = 1;
            this.bnOk.Values.Text = "OK";
            this.bnOk.Click += new EventHandler(this.bnOk_Click);
            // 
            // About
            // 
            this.AcceptButton = this.bnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDarkDark;
            this.ClientSize = new Size(332, 102);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.lbTitle);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "About";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
