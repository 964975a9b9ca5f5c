/*
 * Checks that frm_person, opened from the main menu with a PID typed in the txtPid toolbar box,
 * fills its fields from pcu.person. Open types the PID, opens the screen through Screens.Open and
 * waits for timer_start to be disabled before any field is read. The test inserts two rows, reads
 * fields for each of them and for an unknown PID inside Ui.Run, and deletes the rows before
 * asserting.
 */
using System.Linq;
using System.Windows.Forms;
using chk_update_rep;
using Xunit;

public class PersonTests
{
    static frm_person Open(Reponline main, string pid)
    {
        Ui.Get<ToolStripTextBox>(main, "txtPid").Text = pid;
        frm_person f = Screens.Open<frm_person>(main, "mnuPerson");
        // The PID is the failure message, so a screen whose timer never stops reports which PID it
        // was given.
        Assert.True(Ui.Wait(() => !Ui.Get<Timer>(f, "timer_start").Enabled), pid);
        return f;
    }

    /// <summary>
    /// Opened from the menu with a PID, the screen fills from pcu.person, also the fields after the
    /// birth date when that is empty; an unknown PID leaves it empty.
    /// </summary>
    [Fact]
    public void APidFillsFromPcuPersonAndAnUnknownOneLeavesItEmpty()
    {
        Ui.Exec("replace into pcu.person(p_code,prename,fname,lname,h_code,id_card,sex,birthdate,nation,typearea) "
            + "values('F16P00000000001','นาย','ทดสอบ','บุคคล','F16H1','3160000000003','1','1980-03-05','099','1'),"
            + "('F16P00000000002','นาง','ไม่มี','วันเกิด','F16H1','3160000000004','2',null,'099','3')");
        string[] found = null, unknown = null, noBirth = null;
        Ui.Run(() =>
        {
            Reponline main = Screens.Start();
            frm_person f = Open(main, "F16P00000000001");
            found = new[] { "txt_hn", "txt_prename", "txt_name", "txt_lname", "txt_hid", "txt_cid", "txt_code_sex", "msk_birth", "txt_code_nation", "txt_code_typearea" }
                .Select(n => Ui.Get<Control>(f, n).Text).ToArray();
            f = Open(main, "F16P00000000002");
            noBirth = new[] { "txt_name", "txt_code_nation", "txt_code_typearea" }.Select(n => Ui.Get<Control>(f, n).Text).ToArray();
            f = Open(main, "F16P_NONE");
            // Masked boxes can show spaces, slashes or underscores when empty, so these are
            // trimmed before the comparison with empty strings.
            unknown = new[] { "txt_hn", "txt_name", "txt_lname", "txt_cid", "msk_date" }.Select(n => Ui.Get<Control>(f, n).Text.Trim(' ', '/', '_')).ToArray();
        });
        // The rows are deleted before the asserts, so a failing assert still leaves pcu.person as
        // it was.
        Ui.Exec("delete from pcu.person where p_code in ('F16P00000000001','F16P00000000002')");
        // The birth date 1980-03-05 shows as 05/03/2523: day/month, then the year plus 543.
        Assert.Equal(new[] { "F16P00000000001", "นาย", "ทดสอบ", "บุคคล", "F16H1", "3160000000003", "1", "05/03/2523", "099", "1" }, found);
        Assert.Equal(new[] { "ไม่มี", "099", "3" }, noBirth);
        Assert.Equal(new[] { "", "", "", "", "" }, unknown);
    }
}
