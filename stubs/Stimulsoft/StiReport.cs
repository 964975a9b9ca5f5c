// Stand-in for Stimulsoft.Report.StiReport (a report renderer that no registry here serves).
// It does not render a report: Load reads the named file, Show and Design show its text in a plain window.
using System.IO;
using System.Windows.Forms;

namespace Stimulsoft.Report
{
    public class StiReport
    {
        public string ReportText = "";
        public string ReportFile = "";

        public void Load(string path)
        {
            ReportText = File.ReadAllText(path);
            ReportFile = path;
        }

        public void Show(bool dialog)
        {
            Form frm = new Form();
            frm.Text = ReportFile;
            TextBox txt = new TextBox();
            txt.Multiline = true;
            txt.ReadOnly = true;
            txt.ScrollBars = ScrollBars.Both;
            txt.Dock = DockStyle.Fill;
            txt.Text = ReportText;
            frm.Controls.Add(txt);
            if (dialog) frm.ShowDialog(); else frm.Show();
        }

        public void Design()
        {
            Show(true);
        }
    }
}
