/*
 * Clicks toolbar buttons on a live main window, with a Dialogs instance answering what opens. The
 * About check reads the title through the Other hook. The updater check needs updater.exe beside
 * the program: it throws Win32Exception while the file is moved away and runs cleanly once it is
 * back.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DrariNor.Tests
{
    public class ToolbarTests : IDisposable
    {
        private readonly Main _main = Ui.StartMain();
        private readonly Dialogs _dialogs = new Dialogs();

        public void Dispose()
        {
            _dialogs.Dispose();
            Ui.Close(_main);
        }

        [Fact]
        public void AboutShowsTheTitleAndVersion()
        {
            string shown = null;
            // Only the About window is handled here; returning true keeps Dialogs from treating it
            // as well.
            _dialogs.Other = form =>
            {
                if (!(form is About)) return false;
                shown = Ui.Get<Label>(form, "lbTitle").Text;
                Ui.Click(form, "bnOk");
                return true;
            };
            Ui.Click(_main, "bnAbout");
            Assert.Equal("DrariNor 1.0", shown);
        }

        [Fact]
        public void CheckForUpdatesStartsTheUpdater()
        {
            string updater = Path.Combine(Application.StartupPath, "updater.exe");
            // The file is moved back in finally, so later runs still find the updater.
            File.Move(updater, updater + ".away");
            try
            {
                Assert.Throws<Win32Exception>(() => Ui.Click(_main, "tsbUpdates"));
            }
            finally
            {
                File.Move(updater + ".away", updater);
            }
            Ui.Click(_main, "tsbUpdates");
        }
    }
}
