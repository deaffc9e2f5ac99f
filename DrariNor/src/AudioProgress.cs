/*
 * Converts a batch of audio items one at a time, then shows a size report for each file. The Shown
 * handler opens an append-mode log, runs RunCompress on the UI thread and then calls Summarize,
 * which switches to the report page and sets AllDone. For each item, RunCompress picks an output
 * path not yet used in the batch, records it in _result as true, starts the encode and pumps
 * messages until the finished handler clears _working. The progress handler writes the encoder's
 * raw lines to the log and moves the per-file bar, and Cancel sets _stopped so no further item
 * starts.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

using ComponentFactory.Krypton.Toolkit;
using VideoEncoder;
using Manina.Windows.Forms;

namespace DrariNor
{
  public partial class AudioProgress : KryptonForm
  {
   
    /// <summary>
    /// Builds the controls only; the batch constructor chains here so the controls exist before its
    /// own setup runs.
    /// </summary>
    public AudioProgress()
    {
      InitializeComponent();
    }

    private List<ImageListViewItem> _items;
    private Encoder _venc = new Encoder();
    private int _quality;
    private string _targetFolder;
    private int _codecIndex;
    private StreamWriter _logWriter;
    /// <summary>
    /// Set true once an encode has been started and back to false by the finished handler;
    /// RunCompress waits on it between items.
    /// </summary>
    private bool _working;
    /// <summary>
    /// Set only by Cancel; RunCompress checks it before each item, and Summarize stops counting
    /// failures once it is set.
    /// </summary>
    private bool _stopped;

    public AudioProgress(int quality, string targetFolder, List<ImageListViewItem> items, int codecIndex)
      : this()
    {

      // Only the list returned by Helper.CheckExists is kept, so the progress bar and the loops
      // use its count.
      _items = Helper.CheckExists(items);
      _quality = quality;
      _targetFolder = targetFolder;
      _codecIndex = codecIndex;
      _venc.OnEncodeProgress += new EncodeProgressEventHandler(_enc_OnEncodeProgress);
      _venc.OnEncodeFinished += new EncodeFinishedEventHandler(_enc_OnEncodeFinished);

      // Success starts true and is lowered only by a failed row in Summarize or by an exception in
      // the Shown handler.
      AllDone = false;
      Success = true;
      
    }

    /// <summary>
    /// Keyed by output path. A value stays true until the encoder reports a failure for that path.
    /// Summarize matches entry i to item i through Helper.GetResultPair.
    /// </summary>
    private Dictionary<string, bool> _result = new Dictionary<string, bool>();

    /// <summary>
    /// Clearing _working ends the wait loop in RunCompress, and a failed encode marks its output
    /// path false so Summarize reports an error for it.
    /// </summary>
    private void _enc_OnEncodeFinished(object sender, EncodeFinishedEventArgs e)
    {
      _working = false;
      pbCurrent.Value = 0;
      if (!e.EncodedVideoInfo.Success) _result[e.EncodedVideoInfo.EncodedVideoPath] = false;
    }

    private void SaveLog(string log)
    {
      if (log == null) return;
      _logWriter.WriteLine(log);
    }

    /// <summary>
    /// Flushing after each line keeps the log file on disk current while the encode runs.
    /// </summary>
    private void _enc_OnEncodeProgress(object sender, EncodeProgressEventArgs e)
    {

      if (_logWriter != null)
      {
        SaveLog(e.RawOutputLine);
        _logWriter.Flush();
      }

      // Setting ProgressBar.Value above Maximum throws, so later times are dropped; for example, a
      // 180 second file ignores a report of 0:03:05, which is 185.
      if (ToSeconds(e.CurrentTime) > pbCurrent.Maximum)
        return;
      pbCurrent.Value = ToSeconds(e.CurrentTime);
    }

    /// <summary>
    /// The batch runs inside the Shown handler so the form is already visible, and the UI thread
    /// stays busy until it ends.
    /// </summary>
    private void AudioProgress_Shown(object sender, EventArgs e)
    {
      lbName.Text = Path.GetFileName(_items[0].FileName);
      pbAll.Maximum = _items.Count;
      
        try
        {
          // The second argument true appends to the existing log instead of replacing it.
          _logWriter = new StreamWriter(Helper.AudioLog, true);
          _logWriter.WriteLine(Helper.LogHeader());
        
          RunCompress();

          // After a cancel the form is asked to close, but Summarize still runs, so AllDone is
          // still set.
          if (_stopped)
          {
            Close();
          }

          Summarize();
        }
        catch (Exception ex)
        {
          Console.WriteLine(ex.Message);
          // The batch ends as a failure, so the owner's wait ends and the report page shows.
          Success = false;
          tab.SelectedTab = tReport;
          AllDone = true;
        }
        finally
        {
          // The log is closed whether the batch finished normally or threw.
          if (_logWriter != null) _logWriter.Close();          
        }
      
    }

    public bool AllDone { get; set; }
    public bool Success { get; set; }

    /// <summary>
    /// Adds one row per item, matching item i to result i, and stops once i reaches the number of
    /// results, so items never reached after a cancel get no row. Example ratio: a 4,000,000 byte
    /// source with a 1,000,000 byte output gives 25%.
    /// </summary>
    private void Summarize()
    {
      DataTable dt = new DataTable();
      dt.Columns.Add("File Name");
      dt.Columns.Add("Source Size");
      dt.Columns.Add("Target Size");
      dt.Columns.Add("Ratio");
      for (int i = 0; i < _items.Count; i++)
      {
       
        if (i >= _result.Count) break;

        ImageListViewItem item = _items[i];
        KeyValuePair<string, bool> pair = Helper.GetResultPair(i, _result);
        
        if (string.IsNullOrEmpty(pair.Key)) continue;

        FileInfo fiOut = new FileInfo(pair.Key);
        long sTarget = 0;
        if (fiOut.Exists) sTarget = fiOut.Length;

        DataRow dr = dt.NewRow();
        dr["File Name"] = Path.GetFileName(item.FileName);
        dr["Source Size"] = Helper.FormatSize(item.FileSize);
        if (pair.Value)
        {
          dr["Target Size"] = Helper.FormatSize(sTarget);
          dr["Ratio"] = Math.Round(Convert.ToDouble(sTarget) /
                             Convert.ToDouble(item.FileSize) * 100) + "%";
        }
        else
        {
          dr["Target Size"] = "ERROR, check log for details.";
          dr["Ratio"] = "N/A";
          if (!_stopped) Success = false;
        }

        dt.Rows.Add(dr);
      }

      this.dgv.DataSource = dt;
      // The designer sizes the form to show only the progress controls; this larger size makes the
      // results grid and its buttons visible.
      this.Size = new Size(343, 292);
      tab.SelectedTab = tReport;
      AllDone = true;

    }



    public bool Working
    {
      get
      {
        return _working;
      }
    }
    
    private void RunCompress()
    {

      for (int i = 0; i <= _items.Count - 1; i++)
      {
        if (_stopped) return;

        ImageListViewItem item = _items[i];

        string f = item.FileName;

        // Both calls queue on the UI thread that runs this loop, so they take effect only when
        // messages are pumped.
        pbAll.BeginInvoke(new ReportOverall(this.ShowOverall), new object[] { i, f });
        pbCurrent.BeginInvoke(new ReportCurrent(this.ShowCurrent), new object[] { item.Duration });


        string outFile = Helper.CreateAudioOutFile(f, _codecIndex, out string format, _targetFolder, out bool exist);

        // Adds the "_drariNor_" prefix until the path is unique in this batch. Example: two
        // sources that both map to a.mp3 become a.mp3 and _drariNor_a.mp3.
        while (_result.ContainsKey(outFile))
        {
          string fileName = Path.GetFileName(outFile);
          string dir = Path.GetDirectoryName(outFile);
          fileName = string.Format("_drariNor_{0}", fileName);
          outFile = dir != null ? Path.Combine(dir, fileName) : fileName; 
        }

        _result.Add(outFile, true);
        
        // A No answer skips the encode, but the path is already in _result as true, so the report
        // still lists the existing file.
        if (exist)
        {
          var yn = new YesNo(outFile);
          var r = yn.ShowDialog();
          if (r == DialogResult.No)
          {
            continue;
          }
        }

        VideoFile videoFile = new VideoFile(f);
        _venc.GetVideoInfo(videoFile);
        
        //wait till video info gathered
        while (!videoFile.infoGathered)
        {
          Thread.Sleep(30);
        }

        string profile = Helper.BuildAudioProfile(format, _quality, videoFile.AudioSampling, videoFile.AudioChannels,
                                     videoFile.AudioBitRate, false);

        _venc.EncodeVideoAsync(videoFile, profile, outFile, pbCurrent, 1);
        _working = true;
        // DoEvents keeps the form responsive so the progress and finished events and the Cancel
        // click are handled during the encode.
        while (_working)
        {
          Application.DoEvents();
          Thread.Sleep(50);
        }
      }
    }

    delegate void ReportCurrent(TimeSpan duration);
    private void ShowCurrent(TimeSpan duration)
    {
      pbCurrent.Maximum = ToSeconds(duration);
    }

    /// <summary>
    /// Days and fractions of a second are dropped; the date part only carries the time. Example: 1
    /// h 2 min 3.7 s gives 3600 + 120 + 3 = 3723.
    /// </summary>
    private int ToSeconds(TimeSpan duration)
    {
      return ToSeconds(new DateTime(1999, 1, 1, duration.Hours, duration.Minutes, duration.Seconds));
    }

    private int ToSeconds(DateTime time)
    {
      return time.Hour * 60 * 60 + time.Minute * 60 + time.Second;
    }

    delegate void ReportOverall(int count, string name);
    /// <summary>
    /// count is zero-based, so the third of five items shows "3 out of 5" and sets the bar to 3.
    /// </summary>
    private void ShowOverall(int count, string name)
    {
      pbAll.Value = count + 1;
      lOutOf.Text = string.Format("{0} out of {1}", count + 1, _items.Count);
      lbName.Text = Path.GetFileName(name);
    }

    /// <summary>
    /// The flag stops RunCompress from starting another item once the current wait ends.
    /// </summary>
    private void bnCancel_Click(object sender, EventArgs e)
    {
      _stopped = true;
      _venc.Stop();
    }

    private void bnClose_Click(object sender, EventArgs e)
    {
      Close();
    }
   
    private void bnTray_Click(object sender, EventArgs e)
    {
      Owner.WindowState = FormWindowState.Minimized;
    }

    /// <summary>
    /// Opens the log with the program the system associates with its file type, and only if the
    /// file exists.
    /// </summary>
    private void bnLog_Click(object sender, EventArgs e)
    {
      if (File.Exists(Helper.AudioLog)) Process.Start(Helper.AudioLog);
    }
  }
}
