/*
 * Shows the given text in an auto-sized label and closes on OK, which is also the form's accept
 * button for Enter.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DrariNor
{
    public partial class Warning : KryptonForm
    {
        public Warning(string warning)
        {
            InitializeComponent();
            this.lbWarning.Text = warning;
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Warning_Load(object sender, EventArgs e)
        {

        }
    }
}
