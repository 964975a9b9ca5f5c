/*
 * Writes a small .mrt file to the temp folder and calls bpub1.printreport and designreport on it
 * and on a path that does not exist. Each window shown for the real file is recorded as its title
 * and its first control's text.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ReportTests
{
    /// <summary>Print and design open the Stimulsoft stand-in's window on the file; a missing file shows nothing and does not crash.</summary>
    [Fact]
    public void PrintAndDesignShowTheFileAndAMissingFileShowsNothing()
    {
        string file = Path.Combine(Path.GetTempPath(), "f16_report.mrt");
        File.WriteAllText(file, "<StiSerializer>รายงานทดสอบ</StiSerializer>");
        List<string> shown = new List<string>();
        Ui.Run(() =>
        {
            // The title and the first control's text are joined with | and the window is closed,
            // so the next call starts with nothing open.
            Ui.On<Form>(f => { shown.Add(f.Text + "|" + f.Controls[0].Text); f.Close(); });
            new bpub1().printreport(file);
            Ui.On<Form>(f => { shown.Add(f.Text + "|" + f.Controls[0].Text); f.Close(); });
            new bpub1().designreport(file);
            // No lambda is given before the missing-file calls, so the check below fails if either
            // call leaves a plain Form open.
            new bpub1().printreport(file + ".missing");
            new bpub1().designreport(file + ".missing");
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType() == typeof(Form));
        });
        File.Delete(file);
        string page = file + "|<StiSerializer>รายงานทดสอบ</StiSerializer>";
        Assert.Equal(new[] { page, page }, shown);
        Assert.Empty(Ui.Messages);
    }
}
