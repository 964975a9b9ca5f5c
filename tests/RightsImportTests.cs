/*
 * Tests the three import screens InClass2OFC_B4, InClass2Cscd and InClass2Lgo, each paired in
 * Screens3 with its menu entry and its nhso table. One test goes through btn_show with a non-.dbf
 * path and a .dbf path. The others skip file reading: Load places a one-row table where the import
 * reads it, then btn_input_data_Click runs and the table rows or refusal messages are checked.
 * Each test deletes its pid from the nhso tables so reruns start empty.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using chk_update_rep;
using Xunit;

public class RightsImportTests
{
    /// <summary>
    /// Each entry is a menu item name followed by a table name. Open picks the form type from the
    /// first, and the SQL uses the second.
    /// </summary>
    static readonly string[][] Screens3 = {
        new[] { "mnuOfcB4", "nhso.ofc_b4" }, new[] { "mnuCscd", "nhso.cscd" }, new[] { "mnuLgo", "nhso.lgo" } };

    static Form Open(Reponline main, string item)
    {
        // Any item other than the first two opens InClass2Lgo.
        if (item == "mnuOfcB4") return Screens.Open<InClass2OFC_B4>(main, item);
        if (item == "mnuCscd") return Screens.Open<InClass2Cscd>(main, item);
        return Screens.Open<InClass2Lgo>(main, item);
    }

    /// <summary>Puts rows where btn_show's load puts them: ds_show, table "s", bound to the grid.</summary>
    static void Load(Form f, string pid, string orgprov, string orgcode, string gov)
    {
        // All 19 columns are strings, with dates in unpadded form such as 1980-3-5. The inserted
        // rows are compared zero-padded through date_format.
        DataSet ds = new DataSet();
        DataTable t = ds.Tables.Add("s");
        string[] cols = { "hcode", "hreg", "hn", "pid", "name", "sex", "dob", "orgcode", "orgprov", "authno", "authdate", "cspid", "csname", "csrel", "lastupd", "dateeff", "dateexp", "regdatetim", "gov" };
        foreach (string c in cols) t.Columns.Add(c, typeof(string));
        t.Rows.Add("10999", "10998", "HN16", pid, "นายสมชาย ใจดี", "1", "1980-3-5", orgcode, orgprov, "AU16", "2020-1-2", "3160000000099", "นางสมศรี ใจดี", "2", "2020-1-3", "2020-1-4", "0-0-0", "2020-1-5", gov);
        // ds_show is non-public, so reflection sets it. The grid is bound to the same table, so
        // both hold the single row.
        f.GetType().GetField("ds_show", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, ds);
        Ui.Get<DataGridView>(f, "dataGridView1").DataSource = t;
    }

    /// <summary>Loading needs the VFP OLE DB provider: here a non-.dbf file gets its message and a .dbf gets the error message.</summary>
    [Fact]
    public void NonDbfGetsItsMessageAndADbfThatCannotBeOpenedGetsTheError()
    {
        string dbf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "INS.DBF");
        Ui.Run(() =>
        {
            Reponline main = Screens.Start();
            foreach (string[] s in Screens3)
            {
                Form f = Open(main, s[0]);
                // The .txt path is refused on its extension. INS.DBF beside the test assembly has
                // the right extension but ends in the processing error message.
                Ui.Get<TextBox>(f, "txt_fileOpen").Text = "/tmp/b4_10999.txt";
                Ui.Click(f, "btn_show_Click");
                Ui.Get<TextBox>(f, "txt_fileOpen").Text = dbf;
                Ui.Click(f, "btn_show_Click");
                f.Close();
            }
        });
        Assert.Equal(new[] { "ไม่ใช่แฟ้ม dbf กรุณาเลือกใหม่", "ประมวลผลผิดพลาด แฟ้มใช้งานไม่ได้" }, Ui.Messages.GetRange(0, 2));
        // Six messages means two per screen for three screens, and each screen's pair matches the
        // first.
        Assert.Equal(6, Ui.Messages.Count);
        Assert.Equal(Ui.Messages.GetRange(0, 2), Ui.Messages.GetRange(2, 2));
        Assert.Equal(Ui.Messages.GetRange(0, 2), Ui.Messages.GetRange(4, 2));
    }

    /// <summary>The loaded rows go into nhso.ofc_b4, nhso.cscd and nhso.lgo.</summary>
    [Fact]
    public void LoadedRowsGoIntoTheirNhsoTables()
    {
        // Deleting the pid first means that exactly one row below proves this run inserted it.
        foreach (string[] s in Screens3) Ui.Exec("delete from " + s[1] + " where pid='3160000000001'");
        Ui.Run(() =>
        {
            Reponline main = Screens.Start();
            foreach (string[] s in Screens3)
            {
                Form f = Open(main, s[0]);
                // orgprov 1000 and orgcode O16 with an empty gov pass the scheme checks of all
                // three screens.
                Load(f, "3160000000001", "1000", "O16", "");
                Ui.Click(f, "btn_input_data_Click");
                // One row was loaded, so the progress bar ends at 1.
                Assert.Equal(1, Ui.Get<ProgressBar>(f, "progressBar1").Value);
                f.Close();
            }
        });
        Assert.Equal(new[] { "โอนข้อมูลเรียบร้อย", "โอนข้อมูลเรียบร้อย", "โอนข้อมูลเรียบร้อย" }, Ui.Messages);
        foreach (string[] s in Screens3)
        {
            // dateexp is read without date_format; the 0-0-0 it was loaded with is expected back
            // as DBNull.
            DataTable dt = Ui.Query("select pcucode,hcode,hn,name,date_format(dob,'%Y-%m-%d') dob,date_format(authdate,'%Y-%m-%d') authdate,csname,"
                + "date_format(dateeff,'%Y-%m-%d') dateeff,dateexp,date_format(regdatetim,'%Y-%m-%d') regdatetim from " + s[1] + " where pid='3160000000001'");
            // Rows are deleted before the asserts, so a failing assert leaves no test rows behind.
            Ui.Exec("delete from " + s[1] + " where pid='3160000000001'");
            Assert.Equal(1, dt.Rows.Count);
            DataRow r = dt.Rows[0];
            Assert.Equal(new object[] { "10999", "10998", "HN16", "นายสมชาย ใจดี", "1980-03-05", "2020-01-02", "นางสมศรี ใจดี", "2020-01-04", DBNull.Value, "2020-01-05" }, r.ItemArray);
        }
    }

    /// <summary>A file of the wrong scheme is refused before any row is written: OFC/B4 takes only Bangkok (orgprov 10..) or gov L, CSCD no orgcode N...</summary>
    [Fact]
    public void AFileOfTheWrongSchemeIsRefused()
    {
        Ui.Exec("delete from nhso.ofc_b4 where pid='3160000000002'");
        Ui.Exec("delete from nhso.cscd where pid='3160000000002'");
        Ui.Run(() =>
        {
            Reponline main = Screens.Start();
            Form f = Open(main, "mnuOfcB4");
            // orgprov 5000 is outside the 10.. range and gov is empty, so OFC/B4 must refuse the
            // file.
            Load(f, "3160000000002", "5000", "O16", "");
            Ui.Click(f, "btn_input_data_Click");
            f.Close();
            f = Open(main, "mnuCscd");
            // orgcode N16 starts with N, which CSCD refuses.
            Load(f, "3160000000002", "1000", "N16", "");
            Ui.Click(f, "btn_input_data_Click");
            f.Close();
        });
        Assert.Equal(new[] { "พบว่าไม่ใช่ข้อมูล หน่วยงาน กทม. กรุณาตรวจสอบใหม่", "พบว่าไม่ใช่ ข้อมูลเบิกตรง กรุณานำเข้าใหม่ " }, Ui.Messages);
        // union all over both tables must come back empty, because neither refusal may write a
        // row.
        Assert.Equal(0, Ui.Query("select pid from nhso.ofc_b4 where pid='3160000000002' union all select pid from nhso.cscd where pid='3160000000002'").Rows.Count);
    }
}
