using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using chk_update_rep;
using Xunit;

public class File16Tests
{
    /// <summary>
    /// The export up to its .dbf writing, which needs the VFP OLE DB provider (Windows only; under
    /// Mono create16file's OleDbConnection throws NotImplementedException): the class ticked in the
    /// grid becomes the filter, visits without a queue number get one in pcu.pcu_seq, and the
    /// F16_ folder is made beside the exe.
    /// </summary>
    [Fact]
    public void ExportTakesTheTickedClassBackfillsVisitQueuesAndMakesItsFolder()
    {
        Ui.Exec("replace into hos.insclasses(code,name,welcode,drgcode) values('T16A','ทดสอบสิทธิ ก','UC','89'),('T16B','ทดสอบสิทธิ ข','OFC','11')");
        Ui.Exec("delete from pcu.pcu_seq where hn='T16HN01'");
        Ui.Exec("replace into opd.opd(regdate,hn,frequency,ptclass) values('2024-02-01','T16HN01',1,'T16A')");
        Ui.Exec("replace into pcu.pcu(regdate,hn,frequency,ptclass) values('2024-02-02','T16HN01',2,'T16B')");
        string folder = null, filter = null;
        Exception stop = null;
        Ui.Run(() =>
        {
            file16 f = Screens.Open<file16>(Screens.Start(), "mnuFile16");
            foreach (DataGridViewRow r in Ui.Get<DataGridView>(f, "dtg_class").Rows)
            {
                if (Convert.ToString(r.Cells["code"].Value) == "T16A") r.Cells["chk"].Value = true;
            }
            try { Ui.Click(f, "btnQuery_Click"); }
            catch (TargetInvocationException e) { stop = e.InnerException; }
            filter = Ui.Get<string>(f, "strPtClassSelect");
            folder = Ui.Get<string>(f, "strDataPath");
        });
        try
        {
            Assert.IsType<NotImplementedException>(stop);
            Assert.Contains("create16file", stop.StackTrace);
            Assert.Equal("'T16A'", filter);
            string code = Ui.Query("select codehos from hosdata.confighos where codehos<>'00000'").Rows[0][0].ToString();
            Assert.Equal(2, Ui.Query("select pqueue from pcu.pcu_seq where hn='T16HN01' and pcucode=@p0 and pqueue>0", code).Rows.Count);
            Assert.True(Directory.Exists(folder), folder);
            Assert.Equal(Ui.ExeDir, Path.GetDirectoryName(folder));
            Assert.StartsWith("F16_" + code + "_" + DateTime.Now.ToString("yyyyMMdd"), Path.GetFileName(folder));
        }
        finally
        {
            if (folder != null && Directory.Exists(folder)) Directory.Delete(folder, true);
            Ui.Exec("delete from pcu.pcu_seq where hn='T16HN01'");
            Ui.Exec("delete from opd.opd where hn='T16HN01'");
            Ui.Exec("delete from pcu.pcu where hn='T16HN01'");
            Ui.Exec("delete from hos.insclasses where code in ('T16A','T16B')");
        }
    }
}
