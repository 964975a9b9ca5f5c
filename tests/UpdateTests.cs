/*
 * Tests the standalone updater and the chkupdate form's version check and download against the
 * database. Folder builds a fresh temp folder holding a copy of the built updater and a
 * report_online.exe containing "old". The first test runs the updater under mono and expects
 * tmp_uprep to replace report_online.exe. The second test stores a blob in
 * bridezo.him_rep_upversion, downloads it through chkupdate, and waits for the updater to put it
 * in place.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using chk_update_rep;
using Xunit;

public class UpdateTests
{
    /// <summary>A program folder holding the updater and an old report_online.exe.</summary>
    static string Folder()
    {
        // The "N" format gives 32 hex digits without hyphens, so each call gets its own folder.
        string dir = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chk_update_rep.exe"), Path.Combine(dir, "chk_update_rep.exe"));
        File.WriteAllText(Path.Combine(dir, "report_online.exe"), "old");
        return dir;
    }

    [Fact]
    public void UpdaterPutsTmpUprepInPlaceOfReportOnline()
    {
        string dir = Folder(), exe = Path.Combine(dir, "report_online.exe"), tmp = Path.Combine(dir, "tmp_uprep");
        File.WriteAllText(tmp, "new");
        for (int run = 0; run < 2; run++)
        {
            Process p = Process.Start(new ProcessStartInfo("mono", "chk_update_rep.exe") { WorkingDirectory = dir, UseShellExecute = false });
            // Each run may take up to 30 seconds; WaitForExit returns false if the process is
            // still running by then.
            Assert.True(p.WaitForExit(30000));
            // the second run has no tmp_uprep and changes nothing
            Assert.Equal("new", File.ReadAllText(exe));
            Assert.False(File.Exists(tmp));
        }
    }

    [Fact]
    public void CheckEnablesUpdateOnlyForAHigherVersionAndUpdateRunsTheUpdater()
    {
        byte[] blob = { 0x4d, 0x5a, 1, 2, 3, 0, 255 };
        // The version goes in as @p0 and the blob as @p1.
        Ui.Exec("replace into bridezo.him_rep_upversion (progname,version,d_update,prog) values ('report_online.exe',@p0,now(),@p1)", "2.0", blob);
        string dir = Folder(), cwd = Environment.CurrentDirectory, exe = Path.Combine(dir, "report_online.exe");
        byte[] downloaded = null;
        // The relative "tmp_uprep" read inside the body resolves in the temp folder; the finally
        // block restores the old directory even if Run throws.
        Environment.CurrentDirectory = dir;
        try
        {
            Ui.Run(() =>
            {
                // With the stored version also at 2.0, the check finds nothing higher, so
                // btn_upload must stay disabled.
                bglobal.rep_online_version = "2.0";
                chkupdate f = new chkupdate();
                f.Show();
                Ui.Click(f, "button1_Click");
                Assert.False(Ui.Get<Button>(f, "btn_upload").Enabled);
                f.Close();

                Ui.Exec("update bridezo.him_rep_upversion set version='2.1' where progname='report_online.exe'");
                f = new chkupdate();
                f.Show();
                Ui.Click(f, "button1_Click");
                Assert.Equal("2.1", Ui.Get<TextBox>(f, "txt_now").Text);
                Assert.True(Ui.Get<Button>(f, "btn_upload").Enabled);
                Ui.Click(f, "btn_upload_Click");
                // Messages is cleared when Run starts, so this count includes every box closed in
                // this body, including any from the two checks.
                Assert.True(Ui.Wait(() => Ui.Messages.Count == 3));
                downloaded = File.ReadAllBytes("tmp_uprep");
                // the program ends, as its finish message says
                Assert.True(Ui.Wait(() => f.IsDisposed));
            });
        }
        finally
        {
            Environment.CurrentDirectory = cwd;
        }
        Assert.Equal(blob, downloaded);
        // the finish message started the updater, which puts the download in place
        Assert.True(Ui.Wait(() => !File.Exists(Path.Combine(dir, "tmp_uprep")), 30));
        Assert.Equal(blob, File.ReadAllBytes(exe));
    }
}
