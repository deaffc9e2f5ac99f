/*
 * Options dialog that loads the saved choices into its controls, then on OK writes them back to
 * the application settings and saves them. The three "target exists" radio buttons map onto three
 * boolean settings, and OK sets exactly one of them true. The suffix box is enabled only while
 * Append is checked. Cancel closes without writing anything, so any edits are dropped.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DrariNor
{
    public partial class Options : KryptonForm
    {
        public Options()
        {
            InitializeComponent();
            
            // Later assignments win: setting Overwrite or Ask true unchecks the others in the
            // group. If all three stored flags are false, no radio ends up checked, and OK then
            // falls into the Ask branch.
            rbAppend.Checked = DrariNor.Properties.Settings.Default.TargetAppend;
            txAppend.Text = DrariNor.Properties.Settings.Default.TargetAppendString;
            rbOverwrite.Checked = DrariNor.Properties.Settings.Default.TargetOverWrite;
            rbAsk.Checked = DrariNor.Properties.Settings.Default.TargetAsk;
            rbAll.Checked = DrariNor.Properties.Settings.Default.CompressParallel;            
            rbSequence.Checked = !DrariNor.Properties.Settings.Default.CompressParallel;
            chUpload.Checked = DrariNor.Properties.Settings.Default.ShowUpload;
        }

        /// <summary>
        /// Also fires while the constructor loads settings, so the suffix box starts disabled
        /// whenever Append ends up unchecked.
        /// </summary>
        private void rbAppend_CheckedChanged(object sender, EventArgs e)
        {
            txAppend.Enabled = rbAppend.Checked;
        }

        /// <summary>
        /// Each branch writes all three target flags so only the chosen mode is true, and every
        /// branch stores the sanitised suffix, so the text survives a switch away from Append.
        /// </summary>
        private void bnOk_Click(object sender, EventArgs e)
        {
            if (rbAppend.Checked)
            {
                DrariNor.Properties.Settings.Default.TargetAppend = true;
                DrariNor.Properties.Settings.Default.TargetAppendString = GetAppendString;
                DrariNor.Properties.Settings.Default.TargetOverWrite = false;
                DrariNor.Properties.Settings.Default.TargetAsk = false;
            }
            else if (rbOverwrite.Checked)
            {
                DrariNor.Properties.Settings.Default.TargetAppend = false;
                DrariNor.Properties.Settings.Default.TargetAppendString = GetAppendString;
                DrariNor.Properties.Settings.Default.TargetOverWrite = true;
                DrariNor.Properties.Settings.Default.TargetAsk = false;
            }
            else
            {
                DrariNor.Properties.Settings.Default.TargetAppend = false;
                DrariNor.Properties.Settings.Default.TargetAppendString = GetAppendString;
                DrariNor.Properties.Settings.Default.TargetOverWrite = false;
                DrariNor.Properties.Settings.Default.TargetAsk = true;
            }

            // rbSequence is never read: with only two radios in the group, an unchecked rbAll
            // means one after another.
            DrariNor.Properties.Settings.Default.CompressParallel = rbAll.Checked;
            DrariNor.Properties.Settings.Default.ShowUpload = chUpload.Checked;
            // Without Save the changes last only for the current run.
            DrariNor.Properties.Settings.Default.Save();
            Close();
        }

        /// <summary>
        /// Falls back to the default suffix when the box is empty or holds any character that
        /// cannot appear in a file name; for example "a/b" gives "_drarinor_", while "_v2" is kept.
        /// </summary>
        private string GetAppendString 
        { 
            get 
            {
                if (string.IsNullOrEmpty(txAppend.Text)) return "_drarinor_";
                string appendString = txAppend.Text;
                char[] invalid = Path.GetInvalidFileNameChars();
                return (appendString.IndexOfAny(invalid) >= 0) ? "_drarinor_" : appendString;
            } 
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }       
    }
}
