/*
 * Builds the person export from the patient database and drives a run of data exports for the
 * form. btnQuery_Click checks the connection first and then does its database preparation. It
 * fills missing pcu.pcu_seq rows, renumbers unmatched ttm visit ids, builds the chronic-patient hn
 * list and creates the output folder. After that it calls a start method for each ticked export.
 * run_person reads the form's fields strDate1, strDate2 and strPcuCode, which btnQuery_Click sets
 * before it starts the exports. It picks a set of patient hn values, loads their pt.pt and
 * pcu.person data, and maps each patient into a new row of ds_person's "person" table. It can also
 * save each row to hdc.person and reports progress through Invoke(dlg_person).
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace chk_update_rep
{
    public partial class file43 : Form
    {
        /// <summary>
        /// Fills ds_person.Tables["person"] with one row per selected patient. It builds a quoted,
        /// comma-separated hn list in SQL, feeds that list into an IN clause to load the patient
        /// rows, then maps each row field by field. The method ends by calling Abort on t_person,
        /// so nothing placed after that call in this method runs.
        /// </summary>
        private void run_person()
        {
            // Reads clinic codes from hos.chronic_icd10 for the two named chronic groups, joined
            // to hos.clinic. Because of "group by a.grname", each group name yields one row.
            DataSet dt_him = new bsql().BdsHimproServer("select a.grname,a.clinic,b.name from `hos`.`chronic_icd10` a left join hos.clinic b on a.clinic=b.code where b.name is not null and grname='เบาหวาน' or grname='โรคความดันโลหิตสูง' group by a.grname", "cli");
            if (dt_him.Tables[0].Rows.Count > 0)
            {
                for (int r = 0; r < dt_him.Tables[0].Rows.Count; r++)
                {
                    // Each code is escaped, quoted and appended with a leading comma to whatever
                    // strClinicDmHt already holds. For example, codes 01 and 02 added to an empty
                    // field give ",'01','02'".
                    strClinicDmHt = strClinicDmHt + ",'" + MySqlHelper.EscapeString(dt_him.Tables[0].Rows[r]["clinic"].ToString()) + "'";

                }
                // Drops the leading comma so the field can go straight into an SQL IN list. For
                // example, ",'01','02'" becomes "'01','02'".
                if (strClinicDmHt.Length > 0) strClinicDmHt = strClinicDmHt.Substring(1);

            }


            // Writes defaults before anything is read, so the rows loaded below already carry
            // them. Empty or null ptnation/ptrace become '99', and empty or null nation/origin in
            // pcu.person become '099'. The concat('00',x)='00' test is true only when x is the
            // empty string. A null or 0 position_family becomes '2'.
            new bsql().mycmdhimpro("update pt.pt set ptnation='99',ptrace='99' where concat('00',ptnation)='00' or ptnation is null or concat('00',ptrace)='00' or ptrace is null ; update pcu.person set nation='099',origin='099' where concat('000',nation)='000' or nation is null or concat('000',origin)='000' or origin is null ; update pcu.person set position_family='2' where position_family is null or position_family=0 ; ");

            // dt is used twice: first it holds the single-cell hn list, then the person rows that
            // the loop below walks.
            DataSet dt;
            // When chk_pop is unticked, people are limited to those with activity between strDate1
            // and strDate2. The else branch instead uses a fixed five-year window plus registered
            // residents.
            if (chk_pop.Checked == false)
            {

                // With chkChronicAll ticked, every pt.ptclinic patient with chk=1 is included
                // whatever their dateadm. The else branch keeps only those with dateadm inside the
                // range.
                if (chkChronicAll.Checked == true)
                {
                    // UNION removes duplicate hn values across the visit tables, and
                    // group_concat(quote(hn)) turns the result into one row with one column, pid,
                    // such as 'A1','B2'. group_concat_max_len is raised in the same batch so that
                    // a long list is not cut at MySQL's default length.
                    string sql = "set session group_concat_max_len = 20000000;  select group_concat(quote(hn) separator ',') as pid from (" +
              "select hn from opd.opd where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
              "select hn from pcu.pcu where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
              "select hn from opd.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
              "select hn from pcu.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
              "select hn from pcu.anc where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
              "select hn from opd.anc where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
              "select hn from opd.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
              "select hn from pcu.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
              "select hn from pt.ptclinic where  chk=1 union " +
              "select hn from ipd.ipd where datedsc between '" + strDate1 + "' and '" + strDate2 + "' group by hn order by hn ) as bb";

                    dt = new bsql().BdsHimproServer(sql, "s");
                    // The exact query text is written to dx.txt through CreateTextFile.
                    new datacenter().CreateTextFile("dx.txt", sql, "", true);

                }
                else

                {
                    // Same union as the branch above, except that pt.ptclinic rows must also have
                    // dateadm inside strDate1..strDate2.
                    string sql = "set session group_concat_max_len = 20000000;  select group_concat(quote(hn) separator ',') as pid from (" +
             "select hn from opd.opd where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
             "select hn from pcu.pcu where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
             "select hn from opd.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
             "select hn from pcu.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
             "select hn from pcu.anc where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
             "select hn from opd.anc where regdate between '" + strDate1 + "' and '" + strDate2 + "'  union " +
             "select hn from opd.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union " +
             "select hn from pcu.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union  " +
             "select hn from pt.ptclinic where dateadm between '" + strDate1 + "' and '" + strDate2 + "'  and chk=1 union " +
             "select hn from ipd.ipd where datedsc between '" + strDate1 + "' and '" + strDate2 + "' group by hn order by hn ) as bb";

                    dt = new bsql().BdsHimproServer(sql, "s");
                    new datacenter().CreateTextFile("dx.txt", sql, "", true);

                }


                // group_concat over no rows returns NULL, and DBNull.ToString() gives "", so an
                // empty selection shows up here as an empty pid.
                string pid = dt.Tables[0].Rows[0]["pid"].ToString();

                // For the selected pids, copies typearea from pcu.person into hdc.person and
                // clears flagnhsoauto. The list enters as user variable @ihn; EscapeString keeps
                // its inner quotes intact inside the literal. replace() then swaps the token xxxx
                // for the list before the statement is prepared and executed.
                if (pid != "")
                    new bsql().mycmdhimpro("set @ihn ='" + MySqlHelper.EscapeString(pid) + "'; set @run = replace('update hdc.person as a,pcu.person as b set a.typearea=b.typearea , a.flagnhsoauto=null where a.pid=b.p_code and a.pid in (xxxx) ;','xxxx',@ihn); prepare st from @run; execute st ; ");
                // An empty list becomes '', which keeps "a.hn in('')" valid SQL.
                if (pid == "") pid = "''";






                // Returns one pt.pt row per listed hn, with pcu.person fields pulled by correlated
                // subqueries on p_code=hn. Patients with no pcu.person row get NULL in those
                // columns. Dates are cast to char so they arrive as yyyy-mm-dd text, which the
                // mapping below strips of hyphens. Any hn beginning with 'x' is excluded.
                string sql_person = "select a.*,cast(a.ptdob as char) cptdob," +
                    "(select typearea from pcu.person where p_code=a.hn) typearea," +
   "cast(a.date_update as char) d_update,(select code21 from hos.occupations where occupa=a.ptoccupat limit 1) newocc," +
   "(select discharge from pcu.person where p_code=a.hn) discharge," +
   "(select cast(d_discharge as char) from pcu.person where p_code=a.hn) d_discharge," +
   "(select labor from pcu.person where p_code=a.hn) labor," +
   "(select id_13_father from pcu.person where p_code=a.hn) id_13_father," +
   "(select id_13_mother from pcu.person where p_code=a.hn) id_13_mother," +
   "(select id_13_mate from pcu.person where p_code=a.hn) id_13_mate," +
   "(select h_code from pcu.person where p_code=a.hn) h_code," +
     "(select edu from pcu.person where p_code=a.hn) edu," +
   "(select vstatus from pcu.person where p_code=a.hn) vstatus," +
      "(select blood_group from pcu.person where p_code=a.hn) blood_group," +
   "(select blood_rh from pcu.person where p_code=a.hn) blood_rh," +
      "(select cast(pdate_in as char) from pcu.person where p_code=a.hn) pdate_in," +
             "(select position_family from pcu.person where p_code=a.hn) position_family " +
  " from pt.pt a "+
                 " where a.hn in(" + pid + ") and left(a.hn,1)<>'x' ";
                new datacenter().CreateTextFile("1person1.txt", sql_person, "", true);
                // The result table is named "person", and the loop reads it by that name through
                // dt.Tables["person"].
                dt = new bsql().BdsHimproServer(sql_person, "person");


            }
            else // all
            {

                // chklimit pages the all-population query by cbo_amopop's index. Index 0 means no
                // limit. Indexes 1 to 5 take 300000 rows starting at offsets 0, 300000, 600000,
                // 900000 and 1200000. Index 6 takes 900000 rows from offset 1500000. For example,
                // index 3 returns rows 600001 to 900000.
                string chklimit = " ";
                try
                {
                    if (cbo_amopop.SelectedIndex == 0) chklimit = " ";
                    if (cbo_amopop.SelectedIndex == 1) chklimit = " limit 0,300000 ";
                    if (cbo_amopop.SelectedIndex == 2) chklimit = " limit 300000,300000 ";
                    if (cbo_amopop.SelectedIndex == 3) chklimit = " limit 600000,300000 ";
                    if (cbo_amopop.SelectedIndex == 4) chklimit = " limit 900000,300000 ";
                    if (cbo_amopop.SelectedIndex == 5) chklimit = " limit 1200000,300000 ";
                    if (cbo_amopop.SelectedIndex == 6) chklimit = " limit 1500000,900000 ";
                }
                catch
                {
                }

                // @date1 is October 1st of the year five years before the current one, and @date2
                // is today's date as text. pcu.student is taken whole, and pcu.person is taken for
                // typearea 1 or 3, both with no date filter. The hn<>'' test drops blanks, group
                // by hn removes duplicates, and the list comes back in column ahn.
                // group_concat_max_len is set far higher here because the list can cover the whole
                // population.
                string senn = "  " +
                    "set @date1 = concat(year(now())-5,'-10-01') ; " 

                    +
                     "set @date2 = cast(date(now()) as char) ;" +
                     "set session group_concat_max_len = 2000000000 ; " +
                " select group_concat(quote(hn))as ahn " +
                " from  " +
                "(select * from  (select 'opd.opd ' as idata,hn  from opd.opd  where regdate between @date1 and @date2  union " +
            "select 'pcu.pcu ' as idata ,hn  from pcu.pcu  where regdate between @date1 and @date2 union  " +
            "select 'pcu.ptvaccine' as idata ,hn from pcu.ptvaccine  where regdate between @date1 and @date2 union " +
            "select 'opd.ptvaccine' as idata ,hn from opd.ptvaccine  where regdate between @date1 and @date2 union " +
            "select 'pcu.ppsp' as idata ,hn from pcu.ppsp  where regdate between @date1 and @date2 union " +
            "select 'opd.anc' as idata ,hn from opd.anc  where regdate between @date1 and @date2 union " +
            "select 'pcu.anc' as idata ,hn from pcu.anc  where regdate between @date1 and @date2 union " +
            "select 'pt.ptclinic' as idata,hn from pt.ptclinic  where dateadm between @date1 and @date2 union " +
            "select 'pcu.student' as idata,p_code from  pcu.student union " +
            "select 'pcu.person' as idata,p_code as hn from pcu.person  where typearea in(1,3) ) as cc where hn<>''  group by hn) as dd  ";


                DataSet ds_all = new bsql().BdsHimproServer(senn, "s");


                // The query text is written to 1person_all.txt.
                new datacenter().CreateTextFile("1person_all.txt",
                    senn, "", true);


                string pid = ds_all.Tables[0].Rows[0]["ahn"].ToString();
                // As in the other branch, an empty list becomes '' so the IN clause stays valid.
                if (pid == "") pid = "''";



                // Same column set as the date-range query, with the page chosen by chklimit
                // appended at the end. With index 0 the appended text is only a space.
                string sql_person = "select a.*,cast(a.ptdob as char) cptdob," +
    "(select typearea from pcu.person where p_code=a.hn) typearea," +
   "cast(a.date_update as char) d_update,(select code21 from hos.occupations where occupa=a.ptoccupat limit 1) newocc," +
"(select discharge from pcu.person where p_code=a.hn) discharge,"+
"(select cast(d_discharge as char) from pcu.person where p_code=a.hn) d_discharge," +
"(select labor from pcu.person where p_code=a.hn) labor,"+
"(select id_13_father from pcu.person where p_code=a.hn) id_13_father,"+
"(select id_13_mother from pcu.person where p_code=a.hn) id_13_mother,"+
"(select id_13_mate from pcu.person where p_code=a.hn) id_13_mate,"+
   "(select h_code from pcu.person where p_code=a.hn) h_code," +
 "(select edu from pcu.person where p_code=a.hn) edu," 
   +"(select vstatus from pcu.person where p_code=a.hn) vstatus," +
   "(select blood_group from pcu.person where p_code=a.hn) blood_group," +
   "(select blood_rh from pcu.person where p_code=a.hn) blood_rh," +
   "(select cast(pdate_in as char) from pcu.person where p_code=a.hn) pdate_in,"+
   "(select position_family from pcu.person where p_code=a.hn) position_family  from pt.pt a " +
                   " where a.hn in(" + pid + ")  and left(a.hn,1)<>'x' "+
                   ""+chklimit;


                new datacenter().CreateTextFile("1person2.txt", sql_person, "", true);
                dt = new bsql().BdsHimproServer(sql_person, "person");


            }


            // intAmo_person is a form field, so the row count stays visible to the rest of the
            // form after this method.
            intAmo_person = Convert.ToInt32(dt.Tables[0].Rows.Count.ToString());
            // iob counts every row the loop attempts, including rows whose mapping failed, and is
            // the value reported to dlg_person.
            int iob = 0;
            if (intAmo_person > 0)
            {
                for (int i = 0; i < intAmo_person; i++)
                {

                    try
                    {
                        // When chk_typearea is ticked, calls chg_typearea with the row's pid
                        // column. Any exception is swallowed so the row is still mapped.
                        if (chk_typearea.Checked)
                            new butil1().chg_typearea(dt.Tables["person"].Rows[i]["pid"].ToString());
                    }
                    catch
                    {
                    }


                    try
                    {
                        // The new row takes its schema from ds_person's "person" table. Each field
                        // below has its own try block, so a missing column or a bad value leaves
                        // only that field unset.
                        DataRow dr = ds_person.Tables["person"].NewRow();
                        dr["hospcode"] = strPcuCode;
                        try
                        {
                            // Underscores, hyphens and spaces are removed from cardid. For
                            // example, "1-23 45_" becomes "12345".
                            dr["cid"] = dt.Tables["person"].Rows[i]["cardid"].ToString().Replace("_", "").Replace("-", "").Replace(" ", "");
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Both pid and hn (set further down) are taken from the pt.pt hn
                            // column.
                            dr["pid"] = dt.Tables["person"].Rows[i]["hn"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["hid"] = dt.Tables["person"].Rows[i]["h_code"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["name"] = dt.Tables["person"].Rows[i]["ptfname"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["lname"] = dt.Tables["person"].Rows[i]["ptlname"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["hn"] = dt.Tables["person"].Rows[i]["hn"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["sex"] = new butil1().strtoint(dt.Tables["person"].Rows[i]["ptsex"].ToString());
                        }
                        catch
                        {
                        }
                        try
                        {
                            // cptdob text yyyy-mm-dd becomes yyyymmdd with the hyphens dropped.
                            dr["birth"] = dt.Tables["person"].Rows[i]["cptdob"].ToString().Replace("-", "");
                        }
                        catch
                        {
                        }
                       
                        try
                        {
                            dr["mstatus"] =new butil1().strtonumstr( dt.Tables["person"].Rows[i]["married"].ToString() );
                        }
                        catch
                        {
                        }
                        try
                        {
                            // prename depends on birth, sex and mstatus, so it has to come after
                            // those three are set. Age is the current year minus the first four
                            // characters of birth; for example, birth 19800512 in year 2024 gives
                            // 44. If birth is shorter than four characters, Substring throws and
                            // prename stays unset.
                            int iage = DateTime.Now.Year - new butil1().strtoint(dr["birth"].ToString().Substring(0, 4));
                            dr["prename"] = new butil1().name2codetitle(dt.Tables["person"].Rows[i]["pttitle"].ToString(),
                                dr["sex"].ToString(),
                                iage.ToString(),dr["mstatus"].ToString());
                        }
                        catch
                        {
                        }



                        try
                        {
                            dr["occupation_old"] = dt.Tables["person"].Rows[i]["ptoccupat"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            // newocc is the first code21 that hos.occupations holds for the
                            // patient's ptoccupat.
                            dr["occupation_new"] = dt.Tables["person"].Rows[i]["newocc"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            // A leading zero is added to the code, so "99" becomes "099". The
                            // result is "000" only when ptrace is "00", and that case is then
                            // replaced with "099".
                            dr["race"] = "0" + dt.Tables["person"].Rows[i]["ptrace"].ToString();
                            if (dr["race"].ToString() == "000") dr["race"] = "099";
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Same rule as race: a zero is prefixed, and "000", which comes from
                            // ptnation "00", becomes "099".
                            dr["nation"] = "0" + dt.Tables["person"].Rows[i]["ptnation"].ToString();
                            if (dr["nation"].ToString() == "000") dr["nation"] = "099";
                        }
                        catch
                        {
                        }
                        try
                        {
                            // The religion code goes through strtonum and lpad to two characters,
                            // and "00" becomes "99".
                            dr["religion"] = new butil1().lpad(new butil1().strtonum(dt.Tables["person"].Rows[i]["religion"].ToString()).ToString(), "0", 2);
                            if (dr["religion"].ToString() == "00") dr["religion"] = "99";
                        }
                        catch
                        {
                        }
                        try
                        {
                            // edu is left-padded with "0" to two characters, so "3" becomes "03".
                            dr["education"] = new butil1().lpad(dt.Tables["person"].Rows[i]["edu"].ToString(), "0", 2);
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["fstatus"] = dt.Tables["person"].Rows[i]["position_family"].ToString();
                        }
                        catch
                        {
                        }
                        // Runs outside any try block. Whenever strtoint of fstatus gives 0, the
                        // value becomes "2", matching the default written to pcu.person at the
                        // start.
                        if ( new butil1().strtoint(dr["fstatus"].ToString())==0) dr["fstatus"] = "2";
                        try
                        {
                            // Parent and spouse ids have hyphens and spaces removed, just like
                            // cid, but underscores are kept.
                            dr["father"] = dt.Tables["person"].Rows[i]["id_13_father"].ToString().Replace("-", "").Replace(" ", "");
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["mother"] = dt.Tables["person"].Rows[i]["id_13_mother"].ToString().Replace("-", "").Replace(" ", "");
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["couple"] = dt.Tables["person"].Rows[i]["id_13_mate"].ToString().Replace("-", "").Replace(" ", "");
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["vstatus"] = dt.Tables["person"].Rows[i]["vstatus"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Hyphens, spaces and colons are removed. For example, "2020-01-05"
                            // becomes "20200105".
                            dr["movein"] = dt.Tables["person"].Rows[i]["pdate_in"].ToString().Replace("-", "").
                                Replace(" ", "").Replace(":","").Replace("0000-00-00","").Replace("-","");
                        }
                        catch
                        {
                        }

                        try
                        {
                            dr["passport"] = dt.Tables["person"].Rows[i]["passport"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["discharge"] = dt.Tables["person"].Rows[i]["discharge"].ToString();

                            // An empty discharge value, including NULL when there is no pcu.person
                            // row, is stored as "9".
                            if (dr["discharge"].ToString() == "") dr["discharge"] = "9";
                        }
                        catch
                        {

                        }

                        try
                        {
                            // ddischarge is filled only when discharge is not "9", so rows that
                            // defaulted to "9" above keep it empty.
                            if (dr["discharge"].ToString() != "9")
                                dr["ddischarge"] = dt.Tables["person"].Rows[i]["d_discharge"].ToString().Replace("-", "").
                                    Replace(" ", "").Replace(":", "").Replace("0000-00-00","").
                                    Replace("-","");
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["abogroup"] = dt.Tables["person"].Rows[i]["blood_group"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Letter groups are mapped A to "1", B to "2", AB to "3" and O to "4".
                            // After the mapping, any value that strtoint turns into 0, such as ""
                            // or an unmapped letter, is cleared to "". Numeric codes 1 to 4 pass
                            // through unchanged.
                            if (dr["abogroup"].ToString() == "A") dr["abogroup"] = "1";
                            if (dr["abogroup"].ToString() == "B") dr["abogroup"] = "2";
                            if (dr["abogroup"].ToString() == "AB") dr["abogroup"] = "3";
                            if (dr["abogroup"].ToString() == "O") dr["abogroup"] = "4";
                            if (new butil1().strtoint(dr["abogroup"].ToString()) == 0) dr["abogroup"] = "";
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["rhgroup"] = dt.Tables["person"].Rows[i]["blood_rh"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["labor"] = dt.Tables["person"].Rows[i]["labor"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            dr["typearea"] = dt.Tables["person"].Rows[i]["typearea"].ToString();
                            // An empty typearea, as when there is no matching pcu.person row,
                            // becomes "4".
                            if (dr["typearea"].ToString() == "") dr["typearea"] = "4";
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Hyphens are removed from d_update and the current clock time is
                            // added as HHmmss. A yyyy-mm-dd value becomes yyyymmdd followed by the
                            // current HHmmss. When d_update is empty, today's date from
                            // ToMysqlDate is used instead.
                            dr["d_update"] = dt.Tables["person"].Rows[i]["d_update"].ToString().Replace("-", "");
                            if (dr["d_update"].ToString() == "")
                            {
                                dr["d_update"] = new butil1().ToMysqlDate(DateTime.Now).Replace("-", "") + DateTime.Now.ToString("HHmmss");
                            }
                            else
                            {
                                dr["d_update"] = dt.Tables["person"].Rows[i]["d_update"].ToString().Replace("-", "") + DateTime.Now.ToString("HHmmss");
                            }


                        }
                        catch
                        {
                        }
                        try
                        {
                            // The row is added to ds_person before the optional save below. If Add
                            // throws, the failure is swallowed and the save still runs with dr.
                            ds_person.Tables[0].Rows.Add(dr);
                        }
                        catch
                        {
                        }

                        if (chk_send2hdc.Checked) // save to hdc
                        {
                            // Clone copies only the schema, and ImportRow copies dr into it.
                            // savetoHimpro therefore gets a one-row table, with one call made per
                            // person.
                            DataTable dts = ds_person.Tables[0].Clone();
                            dts.ImportRow(dr);
                            
                            new datacenter().savetoHimpro(dts, "hdc.person", "3",
                                "1", 1);
                        }


                    }
                    catch { }

                    // The increment sits outside the mapping try block, so progress advances even
                    // for rows that threw.
                    iob++;
                    try
                    {
                        // Invoke runs dlg_person on the form's thread with the running count. The
                        // 5 ms sleep per row adds up; for example, 10000 rows add about 50
                        // seconds.
                        Invoke(dlg_person, iob);
                        System.Threading.Thread.Sleep(5);
                    }
                    catch { }

                }
            }
            else
            {
                try
                {
                    // With no rows, progress is reported once as 0.
                    Invoke(dlg_person, 0);
                }
                catch { }
            }
            // Abort is called on t_person at the end of every path through this method.
            t_person.Abort();


        }

        /// <summary>
        /// Prepares the database, sets the shared fields that the export methods read, resets the
        /// form, and then starts each ticked export in a fixed order. It returns early only when
        /// the user answers No to the HDC prompt or when the database connection check fails.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            butil1 by_date = new butil1();
            // Both masked date texts go through ToEdate and then ToMysqlDate. strDate1 and
            // strDate2 are spliced into every date-ranged query here and in run_person.
            strDate1 = by_date.ToMysqlDate(by_date.ToEdate(mskDate1.Text));
            strDate2 = by_date.ToMysqlDate(by_date.ToEdate(mskDate2.Text));
            // iyear is the first four characters of strDate1 converted to Int16.
            iyear = Convert.ToInt16(strDate1.Substring(0, 4));
            // With chk_send2hdc unticked, a Yes/No prompt appears, and No cancels before any
            // database work is done.
            if (chk_send2hdc.Checked == false)
            {
                if (MessageBox.Show("ท่านไม่ได้เลือกติ๊ก บันทึกข้อมูลเข้า HDC เพื่อเก็บข้อมูลต้องการทำต่อหรือไม่", "แจ้งเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No) return;
            }

            bool bfrom = false;
            bfrom = new butil1().chkhimconnect();
            if (bfrom == false)
            {
                MessageBox.Show("ไม่สามารถติดต่อฐานข้อมูลได้ กรุณาตรวจสอบใหม่", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            // When hos.chronic_icd10 is missing, a message is shown, but processing continues
            // because there is no return. run_person's first query reads that table.
            if (new bsql().BdsHimproServer("show tables in hos like 'chronic_icd10' ", "s").Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("กรุณานำเข้า ข้อ 5 ผู้ป่วยโรคเรื้อรังก่อน", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            // Selects opd.opd and pcu.pcu visits after a fixed cutoff that have no matching
            // pcu.pcu_seq row, using a left join where pqueue is null. pcucode is the confighos
            // codehos value that is not '00000', and date_serv is formatted as yyyymmdd.
            DataSet dt_dm = new bsql().BdsHimproServer("select (select codehos from hosdata.confighos where codehos<>'00000') as pcucode,date_format(a.regdate,'%Y%m%d') date_serv,a.hn pid,a.frequency,b.pqueue from opd.opd a left join pcu.pcu_seq b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency where a.regdate > '2011-10-01'  and b.pqueue is null  union select (select codehos from hosdata.confighos where codehos<>'00000') as pcucode,date_format(a.regdate,'%Y%m%d') date_serv,a.hn pid,a.frequency,b.pqueue from pcu.pcu a left join pcu.pcu_seq b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency where a.regdate > '2011-10-01'  and b.pqueue is null ", "s");
            int ipcu = dt_dm.Tables[0].Rows.Count;

            for (int i = 0; i < ipcu; i++)
            {
                // Each missing visit is inserted with INSERT IGNORE, so a row that would break a
                // unique key is skipped instead of raising an error. frequency is spliced in
                // unquoted.
                string sql="insert ignore pcu.pcu_seq(pcucode,regdate,hn,frequency) values('" + MySqlHelper.EscapeString(dt_dm.Tables[0].Rows[i]["pcucode"].ToString()) + "','" + MySqlHelper.EscapeString(dt_dm.Tables[0].Rows[i]["date_serv"].ToString()) + "','" + MySqlHelper.EscapeString(dt_dm.Tables[0].Rows[i]["pid"].ToString()) + "'," + dt_dm.Tables[0].Rows[i]["frequency"].ToString() + ")";
                new bsql().mycmdhimpro(sql);
            }

            

            try
            {
                // If GetHimPcuCode throws, strPcuCode keeps its previous value. That value is used
                // in the folder name below and as hospcode in run_person.
                strPcuCode = new datacenter().GetHimPcuCode();

            }
            catch { }


           
             // dsc holds the distinct hn values in the date range whose diagnosis starts with
             // ICD-10 prefixes E10 to E14 or I10 to I15, read from opd.odiag and pcu.pdiag.
             dsc = new bsql().BdsHimproServer("select hn from opd.odiag where regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(diag,3) in('E10','E11','E12','E13','E14','I10','I11','I12','I13','I14','I15') union select hn from pcu.pdiag where regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(diag,3) in('E10','E11','E12','E13','E14','I10','I11','I12','I13','I14','I15') group by hn", "s");

            // The same query text is written to c3.sql. The final argument is false here but true
            // in the other CreateTextFile calls.
            new datacenter().CreateTextFile("c3.sql", "select hn from opd.odiag where regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(diag,3) in('E10','E11','E12','E13','E14','I10','I11','I12','I13','I14','I15') union select hn from pcu.pdiag where regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(diag,3) in('E10','E11','E12','E13','E14','I10','I11','I12','I13','I14','I15') group by hn", "", false);
            if (dsc.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dsc.Tables[0].Rows.Count; i++)
                {
                    if (dsc.Tables[0].Rows[i]["hn"].ToString() != "")
                    {
                        // Blank hn values are skipped. Each remaining hn is escaped, quoted and
                        // appended with a leading comma to the existing value of strConPtChornic.
                        strConPtChornic = strConPtChornic + ",'" + MySqlHelper.EscapeString(dsc.Tables[0].Rows[i]["hn"].ToString()) + "'";
                    }
                }
                if (strConPtChornic != "")
                {
                    // Removes the leading comma, giving a list such as 'A1','B2' for use in IN
                    // clauses.
                    strConPtChornic = strConPtChornic.Substring(1);
                }
            }

            // The button stays disabled from here on within this method, and the progress boxes
            // are cleared before any export starts.
            btnQuery.Enabled = false;
            txt_start.Text = System.DateTime.Now.ToString();
            txt_anc.Text = "";
            txt_appoint.Text = "";
            txt_card.Text = "";
            txt_chronic.Text = "";
            txt_chronicfu.Text = "";
            txt_death.Text = "";
            txt_diagnosis_opd.Text = "";
            txt_drug.Text = "";
            txt_epi.Text = "";
            txt_fp.Text = "";
            txt_home.Text = "";
            txt_labfu.Text = "";
            txt_postnatal.Text = "";
            txt_ncdscreen.Text = "";
            txt_nutri.Text = "";
            txt_person.Text = "";
            txt_newborncare.Text = "";
            txt_proced.Text = "";
            txt_service.Text = "";
            txt_surveil.Text = "";
            txt_women.Text = "";
            txt_end.Text = "";
            timer_chkFinish.Enabled = true;
            strTime = System.DateTime.Now.ToString("HHmmss");
            // The current year is shifted by 543; for example, 2024 becomes 2567.
            string iyear_b = (new butil1().strtoint(by_date.ToMysqlDate(System.DateTime.Now.Date).Replace("-", "").Substring(0, 4)) + 543).ToString();
            // The folder name is "F43_" followed by strPcuCode, "_", the shifted year, the current
            // MMdd and strTime. Substring(4) of yyyymmdd gives MMdd.
            strFileName = "F43_" + strPcuCode + "_" + iyear_b + by_date.ToMysqlDate(System.DateTime.Now.Date).Replace("-", "").Substring(4) + strTime;
            strDataPath = by_date.gethimpath() + bglobal.PathDash + strFileName;

            try
            {
                // Directory.CreateDirectory does not fail if the folder already exists, and any
                // other error is swallowed.
                System.IO.Directory.CreateDirectory(strDataPath);

            }
            catch { }
            // create21table runs after the folder is set up and before any export starts.
            create21table();


           // รายงาน ttm 
            string sqlx1 = "select 'OPD' tyvisit,a.vid,b.pqueue,a.regdate,a.hn,(select c.pqueue from pcu.pcu_seq c where a.regdate=c.regdate and a.hn=c.hn and frequency=1) as seq1,(select c.pqueue from pcu.pcu_seq c where a.regdate=c.regdate and a.hn=c.hn and frequency=2) as seq2  from opd.ttm_opdvisit a left join pcu.pcu_seq b on a.vid = b.pqueue where a.regdate  between '" + strDate1 + "' and '" + strDate2 + "' and b.pqueue is null union ";
            // The PCU half of the union is appended, matching pcu.ttm_pcuvisit vids against
            // pcu_seq.pqueue in the same way. seq1 and seq2 are the pcu_seq pqueue values for the
            // same date and hn with frequency 1 and 2.
            sqlx1 = sqlx1 + " select 'PCU' tyvisit,a.vid,b.pqueue,a.regdate,a.hn,(select c.pqueue from pcu.pcu_seq c where a.regdate=c.regdate and a.hn=c.hn and frequency=1) as seq1,(select c.pqueue from pcu.pcu_seq c where a.regdate=c.regdate and a.hn=c.hn and frequency=2) as seq2  from pcu.ttm_pcuvisit a left join pcu.pcu_seq b on a.vid = b.pqueue where a.regdate  between '" + strDate1 + "' and '" + strDate2 + "' and b.pqueue is null  ";

            new datacenter().CreateTextFile("2ttm.txt", sqlx1, "", true);
            // Each row is a ttm visit whose vid has no pcu_seq row with that pqueue.
            DataSet dsxx = new bsql().BdsHimproServer(sqlx1, "ttm");
            for (int i = 0; i < dsxx.Tables[0].Rows.Count; i++)
            {
                // The frequency 2 sequence is preferred, with a fall back to frequency 1. A row
                // with neither is skipped and left as it is.
                string sseq = dsxx.Tables[0].Rows[i]["seq2"].ToString();
                if (sseq == "")
                {
                    sseq = dsxx.Tables[0].Rows[i]["seq1"].ToString();
                }
                if (sseq == "") continue;

                // The visit, diagnosis and drug tables are moved from the old vid to sseq, and
                // then rows still on the old vid are deleted. For example, vid 500 with seq1 812
                // and no seq2 moves to 812. Each statement has its own try block, so one failure
                // does not stop the rest.
                if (dsxx.Tables[0].Rows[i]["tyvisit"].ToString() == "OPD")
                {

                    try
                    {
                        // vid and sseq are spliced in unquoted, so both are treated as numeric in
                        // the SQL.
                        new bsql().mycmdhimpro("update opd.ttm_opdvisit set vid=" + sseq + " where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());

                    }
                    catch { }

                    try
                    {
                        new bsql().mycmdhimpro("update opd.ttm_opddiag set vid=" + sseq + " where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());

                    }
                    catch { }

                    try
                    {
                        new bsql().mycmdhimpro("update opd.ttm_opddrug set vid=" + sseq + " where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());

                    }
                    catch { }


                    // The deletes run after all three updates, so they remove only rows that still
                    // carry the old vid.
                    try
                    {
                        new bsql().mycmdhimpro("delete from  opd.ttm_opdvisit  where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());

                    }
                    catch { }
                    try
                    {

                        new bsql().mycmdhimpro("delete from  opd.ttm_opddiag  where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());

                    }
                    catch { }
                    try
                    {

                        new bsql().mycmdhimpro("delete from  opd.ttm_opddrug  where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());
                    }
                    catch { }




                }
                else
                {
                    // Same move-then-delete steps as the OPD branch, applied to the pcu ttm visit,
                    // diagnosis and drug tables.
                    try
                    {

                        new bsql().mycmdhimpro("update pcu.ttm_pcuvisit set vid=" + sseq + " where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());
                    }
                    catch { }
                    try
                    {

                        new bsql().mycmdhimpro("update pcu.ttm_pcudiag set vid=" + sseq + " where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());
                    }
                    catch { }
                    try
                    {

                        new bsql().mycmdhimpro("update pcu.ttm_pcudrug set vid=" + sseq + " where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());
                    }
                    catch { }

                    try
                    {
                        new bsql().mycmdhimpro("delete from pcu.ttm_pcuvisit  where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());
                    }
                    catch { }
                    try
                    {
                        new bsql().mycmdhimpro("delete from pcu.ttm_pcudiag  where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());
                    }
                    catch { }
                    try
                    {
                        new bsql().mycmdhimpro("delete from pcu.ttm_pcudrug  where vid=" + dsxx.Tables[0].Rows[i]["vid"].ToString());
                    }
                    catch { }
                }
            }


            // Each ticked box calls its start method in this fixed order. An unticked export has
            // its text box set to "= 0".
            if (check_drugallergy.Checked == true) start_drugallergy(); else txt_drugallergy.Text = "= 0";
            if (check_home.Checked == true) start_home(); else txt_home.Text = "= 0";
            if (check_address.Checked == true) start_address(); else txt_address.Text = "= 0";
            // start_person comes after the pcu_seq fill, the chronic-list build and create21table.
            // The fields run_person reads (strDate1, strDate2, strPcuCode) are set by this point.
            if (check_person.Checked == true) start_person(); else txt_person.Text = "= 0";
            if (check_service.Checked == true) start_service(); else txt_service.Text = "= 0";
            if (check_diagnosis_opd.Checked == true) start_diagopd(); else txt_diagnosis_opd.Text = "= 0";
            if (check_appointment.Checked == true) start_appoint(); else txt_appoint.Text = "= 0";
            if (check_surveillance.Checked == true) start_surveil(); else txt_surveil.Text = "= 0";
            if (check_drug_opd.Checked == true) start_drugopd(); else txt_drug.Text = "= 0";
            if (check_procedure_opd.Checked == true) start_proceopd(); else txt_proced.Text = "= 0";
            if (check_epi.Checked == true) start_epi(); else txt_epi.Text = "= 0";
            if (check_nutrition.Checked == true) start_nutri(); else txt_nutri.Text = "= 0";
            if (check_anc.Checked == true) start_anc(); else txt_anc.Text = "= 0";
            if (check_newborncare.Checked == true) start_newborncare(); else txt_newborncare.Text = "= 0";
            
            if (check_postnatal.Checked == true) start_postnatal(); else txt_postnatal.Text = "= 0";
            if (check_ncdscreen.Checked == true) start_ncdscreen(); else txt_ncdscreen.Text = "= 0";
            if (check_chronicfu.Checked == true) start_chronicfu(); else txt_chronicfu.Text = "= 0";
           
            if (check_labfu.Checked == true) start_labfu(); else txt_labfu.Text = "= 0";
            if (check_card.Checked == true) start_card(); else txt_card.Text = "= 0";
            if (check_death.Checked == true) start_death(); else txt_death.Text = "= 0";
            if (check_fp.Checked == true) start_fp(); else txt_fp.Text = "= 0";
            if (check_chronic.Checked == true) start_chronic(); else txt_chronic.Text = "= 0";
            if (check_women.Checked == true) start_women(); else txt_women.Text = "= 0";
            if (check_newborn.Checked == true) start_newborn(); else txt_newborn.Text = "= 0";

            if (check_labor.Checked == true) start_labor(); else txt_labor.Text = "= 0";
            if (check_disability.Checked == true) start_disability(); else txt_disability.Text = "= 0";
            if (check_admission.Checked == true) start_admission(); else txt_admission.Text = "= 0";
            if (check_charge_ipd.Checked == true) start_charge_ipd(); else txt_charge_ipd.Text = "= 0";
            if (check_diagnosis_ipd.Checked == true) start_diagnosis_ipd(); else txt_diagnosis_ipd.Text = "= 0";
            if (check_drug_ipd.Checked == true) start_drug_ipd(); else txt_drug_ipd.Text = "= 0";
            if (check_procedure_ipd.Checked == true) start_procedure_ipd(); else txt_procedure_ipd.Text = "= 0";
            if (check_accident.Checked == true) start_accident(); else txt_accident.Text = "= 0";
            if (check_community_service.Checked == true) start_community_service(); else txt_community_service.Text = "= 0";
            if (check_community_activity.Checked == true) start_community_activity(); else txt_community_activity.Text = "= 0";
            if (check_dental.Checked == true) start_dental(); else txt_dental.Text = "= 0";
            if (check_functional.Checked == true) start_functional(); else txt_functional.Text = "= 0";
            if (check_icf.Checked == true) start_icf(); else txt_icf.Text = "= 0";
            if (check_care_refer.Checked == true) start_care_refer(); else txt_care_refer.Text = "= 0";
            if (check_clinical_refer.Checked == true) start_clinical_refer(); else txt_clinical_refer.Text = "= 0";
            if (check_drug_refer.Checked == true) start_drug_refer(); else txt_drug_refer.Text = "= 0";
            if (check_investigation_refer.Checked == true) start_investigation_refer(); else txt_investigation_refer.Text = "= 0";
            if (check_procedure_refer.Checked == true) start_procedure_refer(); else txt_procedure_refer.Text = "= 0";
            if (check_refer_history.Checked == true) start_refer_history(); else txt_refer_history.Text = "= 0";
            if (check_refer_result.Checked == true) start_refer_result(); else txt_refer_result.Text = "= 0";
            if (check_specialpp.Checked == true) start_specialpp(); else txt_specialpp.Text = "= 0";

            if (check_rehabilitation.Checked == true) start_rehabilitation(); else txt_rehabilitation.Text = "= 0";
            if (check_prenatal.Checked == true) start_prenatal(); else txt_prenatal.Text = "= 0";
            if (check_provider.Checked == true) start_provider(); else txt_provider.Text = "= 0";
            if (check_village.Checked == true) start_village(); else txt_village.Text = "= 0";

            if (check_charge_opd.Checked == true) start_charge_opd(); else txt_charge_opd.Text = "= 0";



        }

    }




}
