using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using chk_update_rep;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

/// <summary>
/// The 43-file export (file43) and the RW screen (f43_rw), opened from the main window's menu,
/// against the stand-in database. The rows here have hn F43..., houses F43H..., an F43A... and
/// lie in 2019 (2562 on the screens).
/// </summary>
public class File43Tests
{
    /// <summary>The files the export writes into its F43 folder, one a checkbox.</summary>
    static readonly string[] Files = {
        "PERSON", "ADDRESS", "HOME", "VILLAGE", "DEATH", "CHRONIC", "CARD", "PROVIDER", "WOMEN", "DRUGALLERGY",
        "DISABILITY", "SERVICE", "DIAGNOSIS_OPD", "DRUG_OPD", "PROCEDURE_OPD", "CHARGE_OPD", "SURVEILLANCE", "ACCIDENT",
        "LABFU", "CHRONICFU", "NCDSCREEN", "DENTAL", "APPOINTMENT", "EPI", "FP", "NUTRITION", "ANC", "PRENATAL", "LABOR",
        "POSTNATAL", "NEWBORN", "NEWBORNCARE", "ADMISSION", "DIAGNOSIS_IPD", "DRUG_IPD", "PROCEDURE_IPD", "CHARGE_IPD",
        "COMMUNITY_ACTIVITY", "COMMUNITY_SERVICE", "FUNCTIONAL", "ICF", "SPECIALPP", "REHABILITATION", "CARE_REFER",
        "clinical_refer", "DRUG_REFER", "INVESTIGATION_REFER", "PROCEDURE_REFER", "REFER_HISTORY", "REFER_RESULT" };

    /// <summary>Removes the rows of these tests, so each test sees only its own.</summary>
    static void Clear()
    {
        foreach (string t in new[] { "pt.pt", "opd.opd", "opd.odiag", "opd.anc", "opd.pp", "pcu.fp", "pcu.disability", "ipd.ipd", "opd.drug_order_opd", "opd.lab_order_opd", "opd.ttm_opdvisit", "opd.result_lab_opd", "ipd_cost.cost", "pt.ptdead" })
            Ui.Exec("delete from " + t + " where hn like 'F43%'");
        Ui.Exec("delete from pcu.person where p_code like 'F43%'");
        Ui.Exec("delete from pcu.house where h_code like 'F43%'");
        Ui.Exec("delete from populace.persondata where pid like '3100000043%'");
        Ui.Exec("delete from opd.ttm_opddiag where useroper='F43DOC'");
    }

    static void Person(string hn, string sex, string dob)
    {
        Ui.Exec("replace into pt.pt(hn,p_code,cardid,pttitle,ptfname,ptlname,ptsex,ptdob,married,ptnation,ptrace,ptaddress,pttambon,ptamphur,ptprovince,date_update) "
            + "values(@p0,@p0,concat('31000000',right(@p0,5)),'',@p0,'ทดสอบ',@p1,@p2,'2','99','99','12/3','01','01','10','2019-01-01')", hn, sex, dob);
        Ui.Exec("replace into pcu.person(p_code,pcucode,id_card,villcode,h_code,typearea,sex,nation,origin,position_family) "
            + "values(@p0,'10999',concat('31000000',right(@p0,5)),'10010102','F43H1','1',@p1,'099','099','2')", hn, sex);
    }

    static void Visit(string hn, string date, string diag)
    {
        Ui.Exec("replace into opd.opd(regdate,hn,frequency,ptclass,clinic,timereg,comein,result,hpressure,lpressure) values(@p0,@p1,1,'A1','01','09:00:00','1','RST1',120,80)", date, hn);
        Ui.Exec("replace into opd.odiag(regdate,hn,frequency,diag,dxtype,listdiag) values(@p0,@p1,1,@p2,'1','1')", date, hn, diag);
    }

    /// <summary>A birth of child to mother, with the mother's anc of the same lmp.</summary>
    static void Birth(string mother, string child, string bdate, string lmp)
    {
        Ui.Exec("replace into opd.anc(pcucode,regdate,hn,frequency,gravida,lmp,edc,preg_age) values('10999',date_sub(@p0,interval 7 day),@p1,1,'1',@p2,date_add(@p2,interval 280 day),38)", bdate, mother, lmp);
        Ui.Exec("replace into opd.pp(hn,childhn,lmp,bdate,bplace,bhosp,btype,bdoctor,bweigth,vitk,lborn,sborn,daterec) values(@p0,@p1,@p2,@p3,'1','10999','1','1',3200,'1',1,0,concat(@p3,' 12:00:00'))", mother, child, lmp, bdate);
    }

    static void House(string hcode, string dUpdate)
    {
        Ui.Exec("replace into pcu.house(pcucode,villcode,h_code,house_id,housetype,house,road,d_update) values('10999','10010102',@p0,'10010000001','1','12/3','สุขุมวิท',@p1)", hcode, dUpdate);
    }

    static void Fp(string hn, string date, string code)
    {
        Ui.Exec("replace into pcu.fp(pcucode,regdate,hn,code,amount) values('10999',@p0,@p1,@p2,1)", date, hn, code);
    }

    /// <summary>
    /// As a user: opens the 43-file screen from the menu, types the two dates, sets "zip" and "send
    /// to HDC", presses the button (answering its question) and waits for the finish message. Returns
    /// the output folder; the caller deletes it.
    /// </summary>
    static string Export(string date1, string date2, bool send, bool zip)
    {
        string folder = null;
        Ui.Run(() =>
        {
            file43 f = Screens.Open<file43>(Screens.Start(), "mnuFile43");
            Ui.Get<MaskedTextBox>(f, "mskDate1").Text = date1;
            Ui.Get<MaskedTextBox>(f, "mskDate2").Text = date2;
            Ui.Get<CheckBox>(f, "chk_send2hdc").Checked = send;
            Ui.Get<CheckBox>(f, "check_zip").Checked = zip;
            Ui.Get<Button>(f, "btnQuery").PerformClick();
            Assert.True(Ui.Wait(() => Screens.Count("ประมวลผลเรียบร้อย") == 1, 150), string.Join("|", Ui.Messages));
            folder = Ui.Get<string>(f, "strDataPath");
        });
        return folder;
    }

    /// <summary>The rows of a written file, as column name to value.</summary>
    static List<Dictionary<string, string>> Read(string folder, string file)
    {
        string[] lines = File.ReadAllLines(Path.Combine(folder, file + ".txt"));
        string[] head = lines[0].Split('|');
        return lines.Skip(1).Select(l => head.Zip(l.Split('|'), (h, v) => new { h, v }).ToDictionary(x => x.h, x => x.v)).ToList();
    }

    static string[] Pids(string folder, string file, string column = "PID")
    {
        return Read(folder, file).Select(r => r[column]).Where(p => p.StartsWith("F43")).OrderBy(p => p).ToArray();
    }

    static void Remove(string folder)
    {
        Directory.Delete(folder, true);
        File.Delete(folder + ".zip");
    }

    /// <summary>
    /// A month with persons, visits with a diagnosis, a house, a birth with its anc, a disability, a
    /// family-planning record, an admission with its costs, an HCT lab, a death and a card: every
    /// file is written with those rows, the zip holds them, and with "send to HDC" the rows are in
    /// the hdc tables. A visit's drug and lab orders of the same sum both count in its PRICE, a
    /// traditional-medicine visit with no visit queue to move to is kept, an appointment made on a
    /// day of two visits is written once per visit, and a traditional-medicine procedure names its doctor.
    /// </summary>
    [Fact]
    public void ExportOfAMonthWritesEveryFileTheZipAndTheHdcRows()
    {
        Clear();
        Person("F43001", "2", "1990-01-01");
        Person("F43002", "1", "1980-01-01");
        Person("F43003", "1", "2019-03-10");
        House("F43H1", "2019-03-15 10:00:00");
        Visit("F43001", "2019-03-05", "Z348");
        Visit("F43002", "2019-03-15", "E119");
        Birth("F43001", "F43003", "2019-03-10", "2018-06-10");
        Ui.Exec("replace into pcu.disability(hn,disabid,disabtype,disabcause,diagcode,date_detect,date_disab,d_update) values('F43002','3100000043002','1','1','H540','2019-03-15','2019-03-15','20190315100000')");
        Fp("F43001", "2019-03-20", "3");
        Ui.Exec("replace into opd.drug_order_opd(regdate,hn,frequency,codedrug,amount,price) values('2019-03-05','F43001',1,'F43D1',1,100)");
        Ui.Exec("replace into opd.lab_order_opd(regdate,hn,frequency,codelab,amount,price) values('2019-03-05','F43001',1,'F43L1',1,100)");
        Ui.Exec("replace into opd.ttm_opdvisit(vid,regdate,hn) values(990001,'2019-03-25','F43002')");
        Ui.Exec("replace into opd.opd(regdate,hn,frequency,ptclass,clinic,timereg) values('2019-03-15','F43002',2,'A1','02','13:00:00')");
        Ui.Exec("replace into pt.ptappoint(hn,regdate,appointdate) values('F43002','2019-03-15','2019-04-15')");
        Ui.Exec("replace into hosdata.user(userlogin,username,userid) values('F43DOC','F43DOC',4301)");
        Ui.Exec("replace into opd.ttm_opdvisit(vid,regdate,hn) values(990002,'2019-03-15','F43002')");
        Ui.Exec("replace into opd.ttm_opddiag(vid,position,ttmoper,useroper) values(990002,'1','F43T1','F43DOC')");
        Ui.Exec("replace into ipd.ipd(an,hn,regdate,frequency,ptclass,dateadm,timesend,datedsc,dsctime,depart,drg,rw,adjrw,dsc_daterecord) values('F43A01','F43002','2019-03-15',1,'A1','2019-03-15','10:30','2019-03-18','11:30','01','10590',1.2345,1.1111,'2019-03-18')");
        Ui.Exec("replace into ipd_cost.cost(an,hn,gr1,gr3,daterec) values('F43A01','F43002',150.00,80.50,'2019-03-18')");
        Ui.Exec("replace into opd.result_lab_opd(regdate,hn,frequency,labcode,labname,result_lab) values('2019-03-03','F43001',1,'F43HCT','HCT','36.5')");
        Ui.Exec("replace into pt.ptdead(hn,regdate,date_dead,icd10,cause) values('F43002','2019-03-20','2019-03-19','I219','010')");
        Ui.Exec("replace into populace.persondata(pid,datatype,pttype,hospmain,hospsub,cardid,updata) values('3100000043001','UCS','89','10999','10999','C43001',curdate())");
        foreach (string t in new[] { "person", "address", "newborn", "labor", "women", "disability" })
            Ui.Exec("delete from hdc." + t + " where pid like 'F43%'");
        Ui.Exec("delete from hdc.home where hid like 'F43%'");
        Ui.Exec("delete from hdc.admission where an like 'F43%'");

        string folder = Export("01/03/2562", "31/03/2562", true, true);
        try
        {
            Assert.Equal(Files.OrderBy(x => x), Directory.GetFiles(folder).Select(Path.GetFileNameWithoutExtension).OrderBy(x => x));
            // "all the population" is ticked by default, so PERSON also holds the persons of other tests
            Assert.Superset(new HashSet<string> { "F43001", "F43002", "F43003" }, new HashSet<string>(Pids(folder, "PERSON")));
            Assert.Equal(new[] { "F43001", "F43002", "F43002" }, Pids(folder, "SERVICE"));
            Assert.Equal(new[] { "F43001", "F43002" }, Pids(folder, "DIAGNOSIS_OPD"));
            Assert.Equal(new[] { "F43001", "F43002" }, Pids(folder, "ADDRESS"));
            Assert.Equal(new[] { "F43H1" }, Pids(folder, "HOME", "HID"));
            Assert.Equal(new[] { "F43003" }, Pids(folder, "NEWBORN"));
            Assert.Equal(new[] { "F43001" }, Pids(folder, "LABOR"));
            Assert.Equal(new[] { "F43001" }, Pids(folder, "ANC"));
            Assert.Equal(new[] { "F43002" }, Pids(folder, "DISABILITY"));
            Assert.Equal(new[] { "F43001" }, Pids(folder, "FP"));
            Assert.Equal(new[] { "F43001" }, Pids(folder, "WOMEN"));
            Assert.Equal(new[] { "F43002" }, Pids(folder, "ADMISSION"));

            Assert.Equal("200.00", Read(folder, "SERVICE").Single(r => r["PID"] == "F43001")["PRICE"]);
            Assert.Equal(1, Ui.Query("select vid from opd.ttm_opdvisit where vid=990001").Rows.Count);
            // one appointment row per visit of its day, each with that visit's clinic
            Assert.Equal(new[] { "00100", "00200" }, Read(folder, "APPOINTMENT").Where(r => r["PID"] == "F43002").Select(r => r["CLINIC"]).OrderBy(x => x));
            // a traditional-medicine procedure takes its provider from the doctor who did it
            Assert.Equal("4301", Read(folder, "PROCEDURE_OPD").Single(r => r["PID"] == "F43002")["PROVIDER"]);
            Assert.Matches("^20190101[0-9]{6}$", Read(folder, "PERSON").Single(r => r["PID"] == "F43001")["D_UPDATE"]);
            var home = Read(folder, "HOME").Single(r => r["HID"] == "F43H1");
            Assert.Equal(new[] { "10999", "10010000001", "12/3", "02", "01", "01", "10", "20190315100000" },
                new[] { "HOSPCODE", "HOUSE_ID", "HOUSE", "VILLAGE", "TAMBON", "AMPHUR", "CHANGWAT", "D_UPDATE" }.Select(c => home[c]));
            var address = Read(folder, "ADDRESS").Single(r => r["PID"] == "F43001");
            Assert.Equal(new[] { "1", "10010000001", "12/3", "02", "01", "01", "10", "3100000043001" },
                new[] { "ADDRESSTYPE", "HOUSE_ID", "HOUSENO", "VILLAGE", "TAMBON", "AMPHUR", "CHANGWAT", "CID" }.Select(c => address[c]));
            var newborn = Read(folder, "NEWBORN").Single(r => r["PID"] == "F43003");
            Assert.Equal(new[] { "F43001", "1", "20190310", "1", "10999", "3200", "1", "20190310120000" },
                new[] { "MPID", "GRAVIDA", "BDATE", "BPLACE", "BHOSP", "BWEIGHT", "VITK", "D_UPDATE" }.Select(c => newborn[c]));
            var labor = Read(folder, "LABOR").Single(r => r["PID"] == "F43001");
            Assert.Equal(new[] { "1", "20180610", "20190317", "20190310", "1", "0", "3100000043001" },
                new[] { "GRAVIDA", "LMP", "EDC", "BDATE", "LBORN", "SBORN", "CID" }.Select(c => labor[c]));
            var women = Read(folder, "WOMEN").Single(r => r["PID"] == "F43001");
            Assert.Equal(new[] { "10999", "3", "20190320120000", "3100000043001" }, new[] { "HOSPCODE", "FPTYPE", "D_UPDATE", "CID" }.Select(c => women[c]));
            var prenatal = Read(folder, "PRENATAL").Single(r => r["PID"] == "F43001");
            Assert.Equal(new[] { "20190303", "36" }, new[] { "DATE_HCT", "HCT_RESULT" }.Select(c => prenatal[c]));
            Assert.Equal(new[] { "01|150.00", "03|80.50" }, Read(folder, "CHARGE_IPD").Where(r => r["AN"] == "F43A01").Select(r => r["CHARGEITEM"] + "|" + r["PRICE"]).OrderBy(x => x));
            Assert.Equal("3100000043002", Read(folder, "DEATH").Single(r => r["PID"] == "F43002")["CID"]);
            Assert.Equal("3100000043001", Read(folder, "FP").Single(r => r["PID"] == "F43001")["CID"]);
            Assert.Matches("^20[0-9]{6}000000$", Read(folder, "CARD").Single(r => r["PID"] == "F43001")["D_UPDATE"]);

            using (ZipFile zip = new ZipFile(folder + ".zip"))
                Assert.Equal(Files.Select(x => Path.GetFileName(folder) + "/" + x + ".txt").OrderBy(x => x), zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(x => x));

            Assert.Equal(3, Ui.Query("select * from hdc.person where pid like 'F43%'").Rows.Count);
            Assert.Equal(2, Ui.Query("select * from hdc.address where pid like 'F43%'").Rows.Count);
            Assert.Equal("F43H1", Ui.Query("select hid from hdc.home where hid like 'F43%'").Rows[0][0]);
            Assert.Equal("F43001", Ui.Query("select mpid from hdc.newborn where pid='F43003'").Rows[0][0]);
            Assert.Equal("20180610", Ui.Query("select lmp from hdc.labor where pid='F43001'").Rows[0][0]);
            Assert.Equal("3", Ui.Query("select fptype from hdc.women where pid='F43001'").Rows[0][0]);
            Assert.Equal("H540", Ui.Query("select diagcode from hdc.disability where pid='F43002'").Rows[0][0]);
            Assert.Equal("1.2345", Ui.Query("select rw from hdc.admission where an='F43A01'").Rows[0][0]);
        }
        finally { Remove(folder); }
    }

    /// <summary>
    /// The RW screen lists the hdc.admission rows (as the export sends them) discharged from the first
    /// to the last day of its dates, with their count, and closes with its button.
    /// </summary>
    [Fact]
    public void RwScreenListsTheAdmissionsDischargedInTheRange()
    {
        Ui.Exec("delete from hdc.admission where an like 'F43R%'");
        Ui.Exec("insert into hdc.admission(hospcode,pid,an,datetime_admit,datetime_disch,drg,rw,adjrw) values"
            + "('10999','F43001','F43R01','20190425080000','20190501080000','10590','1.2345','1.1111'),"
            + "('10999','F43002','F43R02','20190530080000','20190531233000','04050','0.5000','0.4500'),"
            + "('10999','F43002','F43R03','20190530080000','20190601001000','04050','0.5000','0.4500')");
        DataTable shown = null;
        string count = null;
        bool full = false, closed = false;
        Ui.Run(() =>
        {
            f43_rw f = Screens.Open<f43_rw>(Screens.Start(), "mnuRw");
            Ui.Get<MaskedTextBox>(f, "mskDate1").Text = "01/05/2562";
            Ui.Get<MaskedTextBox>(f, "mskDate2").Text = "31/05/2562";
            Ui.Get<Button>(f, "btn_query").PerformClick();
            shown = (DataTable)Ui.Get<DataGridView>(f, "dtgShow").DataSource;
            count = Ui.Get<TextBox>(f, "txt_query").Text;
            ProgressBar bar = Ui.Get<ProgressBar>(f, "p_query");
            full = bar.Value == bar.Maximum;
            Ui.Get<Button>(f, "btn_exit").PerformClick();
            closed = f.IsDisposed || !f.Visible;
        });
        Ui.Exec("delete from hdc.admission where an like 'F43R%'");
        Assert.Equal(new[] { "pid", "an", "datetime_admit", "datetime_disch", "drg", "rw", "adjrw" }, shown.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(new[] { "F43R01|F43001|1.2345|1.1111", "F43R02|F43002|0.5000|0.4500" },
            shown.Rows.Cast<DataRow>().Where(r => r["an"].ToString().StartsWith("F43")).Select(r => r["an"] + "|" + r["pid"] + "|" + r["rw"] + "|" + r["adjrw"]));
        Assert.Equal(shown.Rows.Count.ToString(), count);
        Assert.True(full);
        Assert.True(closed);
    }

    /// <summary>
    /// The new exports take their range from the first day 00:00 to the last day 23:59 (a birth, a
    /// house update, a visit, a family-planning record on either edge is in, one a day outside is
    /// not), WOMEN keeps each woman's last method in the range, and with "send to HDC" cleared
    /// nothing reaches the hdc tables.
    /// </summary>
    [Fact]
    public void NewExportsTakeTheRangeInclusiveAndSendOnlyWhenTicked()
    {
        Clear();
        foreach (string hn in new[] { "F43010", "F43011", "F43012", "F43013", "F43014", "F43015" }) Person(hn, "2", "1995-01-01");
        Birth("F43010", "F43011", "2019-04-10", "2018-07-03");
        Birth("F43013", "F43012", "2019-04-20", "2018-07-13");
        Birth("F43015", "F43014", "2019-04-21", "2018-07-14");
        House("F43H2", "2019-04-20 23:59:00");
        House("F43H3", "2019-04-09 23:59:59");
        Ui.Exec("replace into opd.opd(regdate,hn,frequency) values('2019-04-20','F43010',1),('2019-04-21','F43015',1)");
        Fp("F43010", "2019-04-10", "1");
        Fp("F43010", "2019-04-20", "3");
        Fp("F43010", "2019-04-21", "5");
        Fp("F43013", "2019-04-09", "1");
        Ui.Exec("delete from hdc.home where hid in('F43H2','F43H3')");
        foreach (string t in new[] { "address", "newborn", "labor", "women" })
            Ui.Exec("delete from hdc." + t + " where pid between 'F43010' and 'F43015'");

        string folder = Export("10/04/2562", "20/04/2562", false, false);
        try
        {
            Assert.Equal(new[] { "F43011", "F43012" }, Pids(folder, "NEWBORN"));
            Assert.Equal(new[] { "F43010", "F43013" }, Pids(folder, "LABOR"));
            Assert.Equal(new[] { "F43H2" }, Pids(folder, "HOME", "HID").Where(h => h == "F43H2" || h == "F43H3"));
            Assert.Equal(new[] { "F43010" }, Pids(folder, "ADDRESS").Where(p => p == "F43010" || p == "F43015"));
            Assert.Equal(new[] { "F43010|3" }, Read(folder, "WOMEN").Where(r => r["PID"].StartsWith("F43")).Select(r => r["PID"] + "|" + r["FPTYPE"]));
            Assert.False(File.Exists(folder + ".zip"));
            Assert.Equal(0, Ui.Query("select hid from hdc.home where hid in('F43H2','F43H3')").Rows.Count);
            foreach (string t in new[] { "address", "newborn", "labor", "women" })
                Assert.Equal(0, Ui.Query("select pid from hdc." + t + " where pid between 'F43010' and 'F43015'").Rows.Count);
        }
        finally { Remove(folder); }
    }
}
