/*
 * Runs a batch image conversion on a background worker, shows its progress, then shows a table of
 * file sizes. The constructor stores the queue and settings and shows the first item. The Shown
 * event starts the worker. The worker loads each file with FreeImage, picks an output path, may
 * ask on the UI thread whether to overwrite, and saves a compressed copy. Each item that is
 * processed sends exactly one progress report. The progress handler appends its output path to
 * _result in report order, so entry i matches queue item i, and the completion handler relies on
 * that match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FreeImageAPI;
using Manina.Windows.Forms;

namespace DrariNor
{
    public partial class ImageProgress : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public ImageProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Carries one item's outcome from the worker thread to the UI thread. ItemNew stays null
        /// when the item is skipped before saving, and OldSize is the source length in bytes.
        /// </summary>
        private struct Reporting
        {
            public ImageListViewItem ItemOld;
            public string ItemNew;
            public long OldSize;
        }

        private readonly ImageListView.ImageListViewItemCollection _forConversion;
        private int _quality;
        private readonly string _targetFolderImage;
        private readonly FREE_IMAGE_FORMAT _format;
        private DateTime _started;
        private bool _keepSource;
        /// <summary>
        /// Stays true until the worker completes and is read through Working.
        /// </summary>
        private bool _working = true;
        /// <summary>
        /// Holds output paths, or nulls, in queue order. Only the UI-thread progress handler
        /// appends to it.
        /// </summary>
        private List<string> _result = new List<string>();

        public ImageProgress(ImageListView.ImageListViewItemCollection forConversion, int quality, string targetFolder, bool keepSource, FREE_IMAGE_FORMAT format)
            : this()
        {
            _forConversion = forConversion;
            _quality = quality;
            _targetFolderImage = targetFolder;
            _format = format;

            // The progress handler sets Value to index plus one, so the last item exactly fills
            // the bar.
            pbConverting.Maximum = forConversion.Count;
            // Reading index 0 here means the queue must hold at least one item.
            ImageListViewItem item = _forConversion[0];
            _started = DateTime.Now;
            lStarted.Text = _started.ToLongTimeString();
            _keepSource = keepSource;

            LayoutCurrent(item);
        }

        #region Form

        /// <summary>
        /// Called by the constructor for the first item and by the progress handler for each
        /// reported item, so it runs only on the UI thread.
        /// </summary>
        private void LayoutCurrent(ImageListViewItem item)
        {
            // Read through FreeImage, as the queue checks it, so every queued format shows (GDI+
            // reads no JPEG 2000) and the file is not held open; the picture it replaces is freed.
            Image previous = sourcePb.Image;
            FIBITMAP dib = FreeImage.LoadEx(item.FileName);
            sourcePb.Image = FreeImage.GetBitmap(dib);
            FreeImage.UnloadEx(ref dib);
            if (previous != null) previous.Dispose();
            lbName.Text = Path.GetFileName(item.FileName);
            lbDimensions.Text =  FormatDimension(item.Dimensions);
            lbResolution.Text = FormatResolution(item.Resolution);
            lbTaken.Text = FormatDateTaken(item.DateTaken);
            lbName.Refresh();
        }

        /// <summary>
        /// Parses the value's string form. Null, unparsable text or a year before 1950 shows "-".
        /// For example, a 1949 date shows "-", while a 2010 date shows its short date form.
        /// </summary>
        private string FormatDateTaken(object dateTime)
        {
            if (dateTime == null) return "-";
            DateTime date;
            bool ok = DateTime.TryParse(dateTime.ToString(), out date);
            if (ok)
            {
                return date.Year < 1950 ? "-" : date.ToShortDateString();
            }

            return "-";
        }

        /// <summary>
        /// Uses default float formatting, so 72 by 72 gives "72 x 72".
        /// </summary>
        private string FormatResolution(SizeF sizeF)
        {
            return string.Format("{0} x {1}", sizeF.Width, sizeF.Height);
        }

        private string FormatDimension(Size size)
        {
            return string.Format("{0} x {1}", size.Width, size.Height);
        }

        #endregion

        #region Background

        /// <summary>
        /// Runs off the UI thread, so it reaches the form only through ReportProgress and
        /// BeginInvoke.
        /// </summary>
        private void bgConvert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                for (int i = 0; i < _forConversion.Count; i++)
                {
                    ImageListViewItem item = _forConversion[i];
                    // Missing source files are reported with no output, so each result keeps its
                    // queue index.
                    if (!File.Exists(item.FileName)) { bgConvert.ReportProgress(i, new Reporting { ItemOld = item }); continue; }

                    FreeImageBitmap fi = FreeImageBitmap.FromFile(item.FileName);
                    // A file that can't be read as a picture is reported with no output too.
                    if (fi == null) { bgConvert.ReportProgress(i, new Reporting { ItemOld = item }); continue; }
                    bool overwrite;
                    // With keepSource set, Helper derives each item's format from its source file.
                    // Otherwise every item uses the chosen format.
                    FREE_IMAGE_FORMAT format = _keepSource ? Helper.GetTargetImageFormat(0, true, item.FileName) : _format;
                    string outfile = Helper.CreateOutFileImage(item.FileName, _targetFolderImage, out overwrite,
                                                               _keepSource, format);

                    if (outfile == null)
                    {
                        // Pass original item with no file name 
                        fi.Dispose();
                        bgConvert.ReportProgress(i, new Reporting { ItemOld = item });
                        continue;
                    }

                    if (overwrite)
                    {
                        // The field is reset before the question is posted, so the loop below
                        // blocks until AskOverwriteFile stores Yes or No. The field is volatile so
                        // the worker sees that write.
                        _askResult = DialogResult.None;
                        BeginInvoke(new AskOverwrite(AskOverwriteFile), outfile);
                        while (_askResult == DialogResult.None) System.Threading.Thread.Sleep(50);
                        if (_askResult == DialogResult.No) { fi.Dispose(); bgConvert.ReportProgress(i, new Reporting { ItemOld = item }); continue; }
                    }

                    var inf = new FileInfo(item.FileName);
                    // ItemNew holds the path after Helper.ChangeOutExtension, which is the path
                    // the report later measures.
                    var rp = new Reporting { ItemOld = item, ItemNew = Helper.ChangeOutExtension(outfile, format, _keepSource), OldSize = inf.Length };

                    // The report is sent before saving, so the preview shows the item now being
                    // converted.
                    bgConvert.ReportProgress(i, rp);

                    // A failed save leaves no output, which the report shows, and the batch goes on.
                    try
                    {
                        // fi is passed by ref and may be replaced, so the Dispose below frees
                        // whatever bitmap fi then refers to.
                        Helper.ReduceImageColor(ref fi);
                        Helper.SaveCompressed(outfile, format, fi, _quality, false);
                    }
                    catch
                    {
                    }
                    fi.Dispose();

                    // Cancellation is checked only after an item finishes, so Cancel takes effect
                    // between items.
                    if (!bgConvert.CancellationPending) continue;
                    e.Cancel = true;
                    break;
                }
            }
            catch
            {
            }
        }

        private bool NewSmaller(string tempFile, Reporting rep)
        {
            if (File.Exists(tempFile))
            {
                FileInfo inf = new FileInfo(tempFile);
                long newLength = inf.Length;
                return rep.OldSize >= newLength;
            }

            return true;
        }
        private delegate void AskOverwrite(string name);
        private volatile DialogResult _askResult = DialogResult.None;
        /// <summary>
        /// Runs on the UI thread. Any answer other than No counts as Yes, so the worker's wait
        /// always ends.
        /// </summary>
        private void AskOverwriteFile(string name)
        {
            var res = new YesNo(string.Format("{0} exists", name)).ShowDialog();
            _askResult = res == DialogResult.No ? DialogResult.No : DialogResult.Yes;
        }

        private void bgConvert_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // The report carries the zero-based index, so adding one gives the count done.
                // Index 3 shows "4 out of N".
                pbConverting.Value = e.ProgressPercentage + 1;
                var rp = (Reporting)e.UserState;
                _result.Add(rp.ItemNew);
                LayoutCurrent(rp.ItemOld);
                lOutOf.Text = string.Format("{0} out of {1}", pbConverting.Value, _forConversion.Count);

                TimeSpan ts = DateTime.Now - _started;
                // Estimates the finish time as average seconds per item times the items left. With
                // 10 items and 4 done after 20 s, that is 5 s each, 6 left, so the finish shows
                // now plus 30 s.
                double perItem = ts.TotalSeconds / pbConverting.Value;
                double toFinish = (_forConversion.Count - pbConverting.Value) * perItem;
                TimeSpan end = TimeSpan.FromSeconds(toFinish);
                lFinish.Text = DateTime.Now.AddSeconds(end.TotalSeconds).ToLongTimeString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one report row per queue item that has a result entry, matched by index.
        /// </summary>
        private void bgConvert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _working = false;
            var dt = new DataTable();
            dt.Columns.Add("File Name");
            dt.Columns.Add("Source Size");
            dt.Columns.Add("Target Size");
            dt.Columns.Add("Ratio");

            for (int i = 0; i < _forConversion.Count; i++)
            {
                // Items never reached, for example after cancellation, have no entry and get no
                // row.
                if (i >= _result.Count) continue;
                ImageListViewItem item = _forConversion[i];
                long resultSize = 0;
                if (_result[i] != null)
                {
                    FileInfo inf = new FileInfo(_result[i]);
                    if (inf.Exists) resultSize = inf.Length;
                }
                
                DataRow dr = dt.NewRow();
                dr["File Name"] = Path.GetFileName(item.FileName);
                dr["Source Size"] = Helper.FormatSize(item.FileSize);

                // An output that is missing or zero bytes long is reported as not existing.
                if (resultSize > 0)
                {
                    dr["Target Size"] = Helper.FormatSize(resultSize);
                    // Shows the output size as a rounded percentage of the source size. A 250 KB
                    // output from a 1000 KB source gives 25%.
                    dr["Ratio"] = Math.Round(Convert.ToDouble(resultSize)/Convert.ToDouble(item.FileSize)*100) + @"%";
                }
                else
                {
                    dr["Target Size"] = "Output file does not exist.";
                    dr["Ratio"] = "N/A";
                }
                dt.Rows.Add(dr);
            }
            dgv.DataSource = dt;
            tab.SelectedTab = tReport;
        }

        public bool Working { get { return _working; } }
        
        #endregion

        #region Events

        /// <summary>
        /// Starts the worker when the form appears. The IsBusy check stops a second start.
        /// </summary>
        private void ImageProgress_Shown(object sender, EventArgs e)
        {
            if (bgConvert.IsBusy) return;
            bgConvert.RunWorkerAsync();
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            // Only requests a stop. The worker ends after the current item, and the completion
            // handler still builds the report.
            bgConvert.CancelAsync();
        }

        private void bnTray_Click(object sender, EventArgs e)
        {
            // Minimizes the owning form, so Owner must be set when this form is shown.
            Owner.WindowState = FormWindowState.Minimized;
        }

        private void bnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
