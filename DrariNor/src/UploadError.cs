/*
 * Dialog offering to send a compression log. Upload finds the log for the conversion type, and a
 * BackgroundWorker gzips it beside the log under a type-and-time name and sends it by FTP.
 * Meanwhile the UI thread waits in a DoEvents loop with a marquee bar showing. On completion a
 * message reports the outcome and the form closes. Closing by any route sets ShowUpload from the
 * don't-show checkbox.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.IO.Compression;

namespace DrariNor
{
    public partial class UploadError : KryptonForm
    {
        /// <summary>
        /// Fixed at construction; it selects which log is viewed or uploaded and the prefix of the
        /// compressed file's name.
        /// </summary>
        Helper.ConversionType _type;

        public UploadError(Helper.ConversionType type)
        {
            InitializeComponent();
            _type = type;
        }

        private void bnView_Click(object sender, EventArgs e)
        {
            Helper.OpenLog(_type);
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Blocks in the click handler until the worker finishes. The completion handler, raised
        /// during the pumping, shows the result and closes the form before the loop exits.
        /// </summary>
        private void Upload_Click(object sender, EventArgs e)
        {
            // The wait below pumps messages, so a second click can come while the upload runs.
            if (bgUpload.IsBusy) return;
            string location = Helper.Log(_type);
            // A missing log ends the dialog after a warning.
            if (!File.Exists(location))
            {
                Helper.ShowWarning("Can't find log file");
                Close();
                return;
            }

            pbUpload.Visible = true;
            bgUpload.RunWorkerAsync(location);
            while (bgUpload.IsBusy)
            {
                Application.DoEvents();
                Thread.Sleep(30);
            }

            pbUpload.Visible = false;
        }

        /// <summary>
        /// Reads the whole log into memory and writes it gzip-compressed to a new file beside it,
        /// first deleting any file with that name. Returns the .gz path.
        /// </summary>
        public static string Compress(string file, string typeStr) 
        {
            string destination = CreateName(file, typeStr) + ".gz";
            Helper.DeleteFile(destination);
            using (FileStream sourceFile = File.OpenRead(file)) 
            { 
                byte[] byteArray = new byte[sourceFile.Length]; 
                sourceFile.Read(byteArray, 0, byteArray.Length); 
                using (FileStream destinationFile = File.Create(destination)) 
                { 
                    using (GZipStream compressionStream = new GZipStream(destinationFile, CompressionMode.Compress)) 
                    { 
                        compressionStream.Write(byteArray, 0, byteArray.Length); 
                    } 
                } 
            } 
            return destination;
        }

        /// <summary>
        /// The name depends only on the type string and the current short date and time, not on the
        /// log's name. Two compressions of the same type with the same short-time value reuse one
        /// name, and Compress deletes the earlier file.
        /// </summary>
        private static string CreateName(string fullPath, string typeStr)
        {
            string s = MakeValidFilename(string.Format("{0}_{1}_{2}", typeStr, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));
            return Path.Combine(Path.GetDirectoryName(fullPath), s);
        }

        private static string MakeValidFilename(string filename)   // Replaces characters that are invalid in a file name with '_'
        {
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();            
            // For example, "a:b/c" becomes "a_b_c".
            foreach (char c in invalidFileNameChars)
                filename = filename.Replace(c, '_');            

            return filename;
        }

        /// <summary>
        /// False until the form closes, when it becomes the negation of the checkbox.
        /// </summary>
        bool showUpload = false;
        public bool ShowUpload
        { 
            get { return showUpload; }
            set { showUpload = value; }
        }

        private void UploadError_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShowUpload = !chDontShow.Checked;
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls. Every failure, from compressing the log
        /// to the FTP transfer, is caught and reported as Result false, so the completion handler
        /// can always cast Result to bool.
        /// </summary>
        private void bgUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string file = e.Argument as string;
                string destination = Compress(file, Helper.TypeStr(_type));

                // The file name is appended straight to the UploadAddress setting, so that setting
                // must end with a path separator.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(Properties.Settings.Default.UploadAddress + Path.GetFileName(destination));
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential("bugs@vendor.example", "<FTP_PASSWORD>");

                byte[] fileContents = File.ReadAllBytes(destination);
                request.ContentLength = fileContents.Length;

                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(fileContents, 0, fileContents.Length);
                }

                // Reaching a response without an exception is taken as success.
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    e.Result = true;
                }
            }
            catch (Exception ex)
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread during the DoEvents loop. Close raises FormClosing, which records
        /// the checkbox choice.
        /// </summary>
        private void bgUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Helper.ShowWarning((bool)e.Result?"Upload successful, thank you.":"Error during send.");
            Close();
        } 
    }
}
