/*
 * Tests the SetScheduleSend screen over hosdata.him_querydatac. Chk reads one row's start_date,
 * end_date and chk as a single string. Each test inserts its own F16SCH rows, drives the screen's
 * check boxes and buttons, and compares the grid and Chk. The rows are deleted before the messages
 * are asserted.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using chk_update_rep;
using Xunit;

public class SetScheduleSendTests
{
    static string Chk(string tname)
    {
        // Null dates become empty text, so a row with no range and chk 1 reads "||1", and a row
        // with a range reads like "2024-02-01|2024-02-05|0".
        return Ui.Query("select concat(ifnull(start_date,''),'|',ifnull(end_date,''),'|',chk) from hosdata.him_querydatac where tname=@p0", tname).Rows[0][0].ToString();
    }

    /// <summary>The list, the select boxes by type, "update" setting the range and chk, and the three cancel buttons.</summary>
    [Fact]
    public void ListSelectUpdateAndCancel()
    {
        Ui.Exec("replace into hosdata.him_querydatac(tname,ftype,start_date,end_date,chk) values('F16SCH_A','CLINK',null,null,1),('F16SCH_B','F43',null,null,1)");
        Ui.Run(() =>
        {
            SetScheduleSend f = Screens.Open<SetScheduleSend>(Screens.Start(), "mnuSchedule");
            DataGridView grid = Ui.Get<DataGridView>(f, "dtgShow");
            // Rows are found by the tname in column 1 because the table may hold other rows.
            // Column 0 is the tick, 2 is ftype, and 3 and 4 are the dates.
            DataGridViewRow a = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[1].Value) == "F16SCH_A");
            DataGridViewRow b = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[1].Value) == "F16SCH_B");
            Assert.Equal(new object[] { "CLINK", "F43" }, new[] { a.Cells[2].Value, b.Cells[2].Value });

            // chk43 ticks rows of ftype F43 and chk21 ticks rows of ftype CLINK. Unchecking chk43
            // then clears B's tick while A stays ticked.
            Ui.Get<CheckBox>(f, "chk43").Checked = true;
            Assert.Equal(new[] { false, true }, new[] { Convert.ToBoolean(a.Cells[0].Value), Convert.ToBoolean(b.Cells[0].Value) });
            Ui.Get<CheckBox>(f, "chk21").Checked = true;
            Ui.Get<CheckBox>(f, "chk43").Checked = false;
            Assert.Equal(new[] { true, false }, new[] { Convert.ToBoolean(a.Cells[0].Value), Convert.ToBoolean(b.Cells[0].Value) });

            // Years are typed in the Buddhist era: 2567 - 543 = 2024, so 01/02/2567 becomes
            // 2024-02-01 in both the grid and the table.
            Ui.Get<MaskedTextBox>(f, "mskDate1").Text = "01/02/2567";
            Ui.Get<MaskedTextBox>(f, "mskDate2").Text = "05/02/2567";
            Ui.Get<Button>(f, "btnUpdate").PerformClick();
            Assert.Equal("2024-02-01", a.Cells[3].Value);
            Assert.Equal("2024-02-05", a.Cells[4].Value);
            // Only the ticked row A gets the range, and its chk goes to 0. B keeps no range and
            // chk 1.
            Assert.Equal("2024-02-01|2024-02-05|0", Chk("F16SCH_A"));
            Assert.Equal("||1", Chk("F16SCH_B"));

            // btn_Cancel21 sets chk back to 1 on the CLINK row.
            Ui.Get<Button>(f, "btn_Cancel21").PerformClick();
            Assert.Equal("2024-02-01|2024-02-05|1", Chk("F16SCH_A"));
            // Both rows are reset to 0 here. This shows that btn_Cancel43 sets only the F43 row
            // back to 1 and that btn_cancelAll also reaches A.
            Ui.Exec("update hosdata.him_querydatac set chk=0 where tname in ('F16SCH_A','F16SCH_B')");
            Ui.Get<Button>(f, "btn_Cancel43").PerformClick();
            Assert.Equal("2024-02-01|2024-02-05|0", Chk("F16SCH_A"));
            Assert.Equal("||1", Chk("F16SCH_B"));
            Ui.Get<Button>(f, "btn_cancelAll").PerformClick();
            Assert.Equal("2024-02-01|2024-02-05|1", Chk("F16SCH_A"));
        });
        Ui.Exec("delete from hosdata.him_querydatac where tname in ('F16SCH_A','F16SCH_B')");
        Assert.Equal(new[] { "ปรับข้อมูลเรียบร้อย", "ยกเลิกประมวลผล Chronic Link แฟ้มที่เหลือ เรียบร้อย", "ยกเลิกประมวลผล 43 แฟ้มที่เหลือ เรียบร้อย", "ยกเลิกประมวลผล ทุกแฟ้มที่เหลือ เรียบร้อย" }, Ui.Messages);
    }

    /// <summary>"update" with no row ticked sends nothing: every row keeps its range and chk.</summary>
    [Fact]
    public void UpdateWithNoRowTickedChangesNothing()
    {
        // The row already has a range and chk 0, so any write made by update would show in the
        // string read afterwards.
        Ui.Exec("replace into hosdata.him_querydatac(tname,ftype,start_date,end_date,chk) values('F16SCH_C','F43','2024-03-01','2024-03-02',0)");
        Ui.Run(() =>
        {
            SetScheduleSend f = Screens.Open<SetScheduleSend>(Screens.Start(), "mnuSchedule");
            Ui.Get<Button>(f, "btnUpdate").PerformClick();
        });
        string after = Chk("F16SCH_C");
        Ui.Exec("delete from hosdata.him_querydatac where tname='F16SCH_C'");
        Assert.Equal("2024-03-01|2024-03-02|0", after);
        Assert.Equal(new[] { "ปรับข้อมูลเรียบร้อย" }, Ui.Messages);
    }
}
