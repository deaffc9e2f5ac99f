/*
 * Starts the application. It turns on visual styles, sets the Reged setting to true and saves it,
 * then runs the main form until that form closes. It then passes the form's six source and target
 * item lists, for images, audio and video, to Helper.SaveItems. The date check below keeps
 * encrypted dates under HKEY_CURRENT_USER\FsValidity.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace DrariNor
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      Properties.Settings.Default.Reged = true;
      Properties.Settings.Default.Save();

      bool forceUpdate = false;
      Main frmMain = new Main(forceUpdate);

      // Application.Run blocks until the main form closes, so SaveItems receives the final lists.
      Application.Run(frmMain);
      Helper.SaveItems(frmMain.SourceImageItems, frmMain.TargetImageItems, frmMain.SourceAudioItems, frmMain.TargetAudioItems
        , frmMain.SourceVideoItems, frmMain.TargetVideoItems);
    }

    /// <summary>
    /// Returns true when the first stored date is more than three days old or when the last stored
    /// date is later than now. A missing value is written with today's date, and Name4 is rewritten
    /// with today after each passing check.
    /// </summary>
    private static bool CheckExpiration()
    {
      bool expired = false;
      Crypto crypto = new Crypto();
      //a simple expiration validation
      var y = Registry.GetValue(@"HKEY_CURRENT_USER\FsValidity", "Name3", null);
      if (y == null)
      {
        InsertReg("Name3", crypto.EncryptStringAES(DateTime.Now.ToShortDateString(), "<PASSPHRASE>"));
      }
      else
      {
        string d = crypto.DecryptStringAES(y.ToString(), "<PASSPHRASE>");
        DateTime regDt = Convert.ToDateTime(d);
        DateTime now = DateTime.Now;
        TimeSpan delta = now.Subtract(regDt);
        if (delta.Days > 3) return true;
      }

      var dv = Registry.GetValue(@"HKEY_CURRENT_USER\FsValidity", "Name4", null);
      if (dv == null)
        InsertReg("Name4", crypto.EncryptStringAES(DateTime.Now.ToShortDateString(), "<PASSPHRASE>"));
      else
      {
        string d = crypto.DecryptStringAES(dv.ToString(), "<PASSPHRASE>");
        DateTime regDt = Convert.ToDateTime(d);
        DateTime now = DateTime.Now;
        if (regDt > now) return true;
        InsertReg("Name4", crypto.EncryptStringAES(DateTime.Now.ToShortDateString(), "<PASSPHRASE>"));
      }
      return expired;
    }
    /// <summary>
    /// Creates or opens the subkey and writes the value; a failure is only printed to the console.
    /// </summary>
    private static void InsertReg(string key, string val)
    {
      try
      {
        var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("FsValidity");
        k.SetValue(key, val);
        k.Close();
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
    }
  }
}
