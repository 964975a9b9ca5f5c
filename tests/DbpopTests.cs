/*
 * Drives the DBPop import the way a user would, from the main window's menu, and checks what lands
 * in populace.persondata. Each test writes its input as code page 874 text, sets the file box, and
 * presses show and then import through the helpers. It waits for the finish message and afterwards
 * reads the rows back by pid. Rows and files are deleted before the assertions, so a failing
 * assertion leaves nothing behind.
 */
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using chk_update_rep;
using Xunit;

public class DbpopTests
{
    /// <summary>
    /// Screens.Count counts shown messages with this text; within one Ui.Run the total grows with
    /// each finished import.
    /// </summary>
    const string Done = "ประมวลผลเรียบร้อย";

    /// <summary>
    /// done is the running total expected, so the second import in the same run waits for 2.
    /// Closing with btn_exit makes the next Open start a fresh screen.
    /// </summary>
    static void Import(Reponline main, string file, int done)
    {
        Dbpop f = Screens.Open<Dbpop>(main, "mnuDbpop");
        Ui.Get<TextBox>(f, "txt_fileOpen").Text = file;
        Ui.Click(f, "btn_show_Click");
        Ui.Click(f, "btn_input_data_Click");
        Assert.True(Ui.Wait(() => Screens.Count(Done) == done), file);
        Ui.Get<Button>(f, "btn_exit").PerformClick();
    }

    /// <summary>Both layouts, read as code page 874, into populace.persondata with Thai names intact.</summary>
    [Fact]
    public void BothLayoutsLoadIntoPersondataWithThaiNames()
    {
        // Leftover rows from an earlier run would otherwise be counted below.
        Ui.Exec("delete from populace.persondata where pid in ('9160000000011','9160000000022')");
        string dir = Path.Combine(Path.GetTempPath(), "f16_dbpop");
        Directory.CreateDirectory(dir);
        string disability = Path.Combine(dir, "DISABILITY_10999.txt");
        string general = Path.Combine(dir, "dbpop_10999.txt");
        Encoding tis = Encoding.GetEncoding(874);
        // The disability layout has a header and 17 fields; the general layout below has 15 and no
        // header. Buddhist-era dates lose 543 years: 25230305 becomes 1980-03-05.
        File.WriteAllLines(disability, new[] {
            "PID;TITLE;FNAME;LNAME;BIRTHDATE;SEX;CHAT;STATUS_DOLA;MAININSCL;SUBINSCL;STARTDATE;EXPDATE;HMAIN;HMAIN_OP;HSUB;PURCHASEPROVINCE;DISABILITY_STATUS",
            "9160000000011;นาย;สมชาย;ใจดี;25230305;1;ตำบลทดสอบ;1;UCS;74;25600115;25651231;10999;10998;10997;1000;1" }, tis);
        File.WriteAllLines(general, new[] {
            "9160000000022;นาง;สมหญิง;รักไทย;25250101;2;กรุงเทพ;UCS;25610201;;10999;10997;89;1000;9160000000022" }, tis);
        Ui.Run(() =>
        {
            Reponline main = Screens.Start();
            Import(main, disability, 1);
            Import(main, general, 2);
        });
        // Dates are formatted as text so that a zero date compares as "0000-00-00".
        DataTable dt = Ui.Query("select pid,title,fname,lname,date_format(birthday,'%Y-%m-%d') birthday,sex,address,datatype,pttype,date_format(datein,'%Y-%m-%d') datein,"
            + "date_format(dateexp,'%Y-%m-%d') dateexp,hospmain,hospsub,cardid,province from populace.persondata where pid in ('9160000000011','9160000000022') order by pid");
        Ui.Exec("delete from populace.persondata where pid in ('9160000000011','9160000000022')");
        Directory.Delete(dir, true);
        Assert.Equal(2, dt.Rows.Count);
        // HSUB (10997) becomes hospsub rather than HMAIN_OP (10998), SUBINSCL gives pttype 74, and
        // cardid and province stay empty for this layout.
        Assert.Equal(new object[] { "9160000000011", "นาย", "สมชาย", "ใจดี", "1980-03-05", "1", "ตำบลทดสอบ", "UCS", "74", "2017-01-15", "2022-12-31", "10999", "10997", "", "" },
            Row(dt.Rows[0]));
        // The empty EXPDATE becomes the zero date, and the last field and PURCHASEPROVINCE fill
        // cardid and province.
        Assert.Equal(new object[] { "9160000000022", "นาง", "สมหญิง", "รักไทย", "1982-01-01", "2", "กรุงเทพ", "UCS", "89", "2018-02-01", "0000-00-00", "10999", "10997", "9160000000022", "1000" },
            Row(dt.Rows[1]));
    }

    /// <summary>
    /// What a loaded file rests on: the header line and blank lines are skipped, a date that is not
    /// yyyymmdd becomes the zero date, and a line with more fields than the layout ends the reading.
    /// </summary>
    [Fact]
    public void HeaderAndBlankLinesAreSkippedBadDatesAreZeroAndAnOverlongLineEndsTheFile()
    {
        // The third pid follows the overlong line, so it must never be loaded.
        string[] pids = { "9160000000033", "9160000000044", "9160000000055" };
        Ui.Exec("delete from populace.persondata where pid in (@p0,@p1,@p2)", pids);
        string file = Path.Combine(Path.GetTempPath(), "f16_dbpop_bad.txt");
        File.WriteAllLines(file, new[] {
            "PID;TITLE;FNAME;LNAME;BIRTHDATE",
            "",
            pids[0] + ";นาย;ทดสอบ;วันที่สั้น;2523;1",
            pids[1] + ";นาย;ทดสอบ;เกิน" + new string(';', 30),
            pids[2] + ";นาย;ทดสอบ;หลังบรรทัดเสีย;25230305;1" }, Encoding.GetEncoding(874));
        string shown = null;
        Ui.Run(() =>
        {
            Reponline main = Screens.Start();
            Dbpop f = Screens.Open<Dbpop>(main, "mnuDbpop");
            Ui.Get<TextBox>(f, "txt_fileOpen").Text = file;
            Ui.Click(f, "btn_show_Click");
            // The count is read after show but before import; "001" means only the short-date line
            // was counted.
            shown = Ui.Get<TextBox>(f, "txt_amount").Text;
            Ui.Click(f, "btn_input_data_Click");
            Assert.True(Ui.Wait(() => Screens.Count(Done) == 1));
        });
        DataTable dt = Ui.Query("select pid,lname,date_format(birthday,'%Y-%m-%d') from populace.persondata where pid in (@p0,@p1,@p2)", pids);
        Ui.Exec("delete from populace.persondata where pid in (@p0,@p1,@p2)", pids);
        File.Delete(file);
        Assert.Equal("001", shown);
        Assert.Equal(1, dt.Rows.Count);
        Assert.Equal(new object[] { pids[0], "วันที่สั้น", "0000-00-00" }, dt.Rows[0].ItemArray);
    }

    /// <summary>
    /// Null cells become "" and the rest become their ToString, so each row compares with an array
    /// of strings.
    /// </summary>
    static object[] Row(DataRow r)
    {
        object[] v = new object[r.ItemArray.Length];
        for (int i = 0; i < v.Length; i++) v[i] = r.IsNull(i) ? "" : r[i].ToString();
        return v;
    }
}
