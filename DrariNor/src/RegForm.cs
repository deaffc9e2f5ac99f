/*
 * Takes a serial from the text box and checks it on a background worker through Register.AddKey,
 * showing the marquee bar until the check finishes. If the result is true, the form disables
 * Register, shows the success label and saves the Reged setting.
 */
using System;
using System.Windows.Forms;

namespace DrariNor
{
    public partial class RegForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private System.ComponentModel.IContainer components = null;
        private bool _expired;
        public RegForm(bool expired)
        {
            InitializeComponent();
            // If expired is true, the window caption is replaced.
            _expired = expired;
            if (expired)
                this.Text = "Trial expired";
        }

        private void bnPurchase_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://vendor.example/order/");
            }
            catch {; }
        }

        private void bnRegister_Click(object sender, EventArgs e)
        {
            pb.Visible = true;
            // The key text goes in as the worker argument, so DoWork never reads the text box from
            // the worker thread.
            bg.RunWorkerAsync((object)txKey.Text);
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bg_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Register w = new Register();
            String Key = e.Argument.ToString();
            // The boolean returned by AddKey becomes e.Result, which the completion handler
            // unboxes.
            e.Result = (object)w.AddKey(Key);
        }

        private void bg_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            pb.Visible = false;
            bool registerResult = (bool)e.Result;
            if (registerResult)
            {
                bnRegister.Enabled = false;
                bnCancel.Enabled = true;
                lbSuccess.Visible = true;
                Properties.Settings.Default.Reged = true;
                // Saving writes Reged to the stored settings so it lasts beyond this session.
                Properties.Settings.Default.Save();
            }
        }

        private void RegForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
