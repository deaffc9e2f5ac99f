/*
 * A fixed question window: the one-argument constructor titles it "Question", Enter presses Yes
 * through AcceptButton and Esc presses No through CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DrariNor
{
    /// <summary>
    /// A modal question; Yes and No close it with DialogResult.Yes or No.
    /// </summary>
    public class YesNo : KryptonForm
    {
        private Label lbQuestion;
        private KryptonButton bnYes;
        private KryptonButton bnNo;

        public YesNo(string text)
            : this("Question", text)
        {
        }

        public YesNo(string title, string text)
        {
            InitializeComponent();
            Text = title;
            lbQuestion.Text = text;
        }

        private void InitializeComponent()
        {
            this.lbQuestion = new Label();
            this.bnYes = new KryptonButton();
            this.bnNo = new KryptonButton();
            this.SuspendLayout();
            // 
            // lbQuestion
            // 
            this.lbQuestion.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbQuestion.ForeColor = SystemColors.ButtonFace;
            this.lbQuestion.Location = new Point(12, 9);
            this.lbQuestion.Name = "lbQuestion";
            this.lbQuestion.Size = new Size(390, 90);
            this.lbQuestion.TabIndex = 0;
            // 
            // bnYes
            // 
            this.bnYes.BackColor = SystemColors.ControlDarkDark;
            this.bnYes.DialogResult = DialogResult.Yes;
            this.bnYes.ForeColor = SystemColors.ButtonFace;
            this.bnYes.Location = new Point(246, 106);
            this.bnYes.Name = "bnYes";
            this.bnYes.Size = new Size(75, 24);
            this.bnYes.TabIndex = 1;
            this.bnYes.Values.Text = "Yes";
            // 
            // bnNo
            // 
            this.bnNo.BackColor = SystemColors.ControlDarkDark;
            this.bnNo.DialogResult = DialogResult.No;
            this.bnNo.ForeColor = SystemColors.ButtonFace;
            this.bnNo.Location = new Point(327, 106);
            this.bnNo.Name = "bnNo";
            this.bnNo.Size = new Size(75, 24);
            this.bnNo.TabIndex = 2;
            this.bnNo.Values.Text = "No";
            // 
            // YesNo
            // 
            this.AcceptButton = this.bnYes;
            this.CancelButton = this.bnNo;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDarkDark;
            this.ClientSize = new Size(414, 136);
            this.ControlBox = false;
            this.Controls.Add(this.bnNo);
            this.Controls.Add(this.bnYes);
            this.Controls.Add(this.lbQuestion);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "YesNo";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
