/*
 * Builds two export tables, ncdscreen and chronicfu, by running SQL over visit, diagnosis, lab and
 * exam tables for the date range strDate1..strDate2 and the unit code strPcuCode. Each run_ method
 * turns every result row into a row of ds_ncdscreen or ds_chronicfu. When chk_send2hdc is checked,
 * it also passes that row, as a one-row table, to datacenter().savetoHimpro. Progress goes to the
 * form through a DelegateSub and this.Invoke, and a show_ method updates a text box and a progress
 * bar from the shared intAmo_ counters. Each start_ method must assign its delegate before
 * starting its thread, because the worker invokes it.
 */
namespace chk_update_rep
{
    using Stimulsoft.Report;
    using System;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;

    public partial class file43 : Form
    {
        /// <summary>
        /// Doubles every backslash and every single quote so the value can sit inside a
        /// single-quoted MySQL literal; for example a'b\c becomes a''b\\c. A null input returns
        /// null, which string concatenation then turns into nothing between the quotes.
        /// </summary>
        private static string sqlEsc(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Resolves four quoted value lists, splices them into one OPD-plus-PCU query, then walks
        /// the result and fills ds_ncdscreen.Tables["ncdscreen"]. Progress is reported through
        /// this.Invoke with dlg_ncdscreen, so the delegate runs on the form's thread. Only rows
        /// with positive weight and height are added, but every row, including one that threw,
        /// advances the progress count.
        /// </summary>
        private void run_ncdscreen()
        {
            // group_concat wraps each code in char(39) quotes and joins them with MySQL's default
            // comma, giving text like 'A','B' that goes straight into an IN (...) list. With no
            // matching rows the aggregate is NULL, which reads back here as an empty string.
            var ds_lablist_glucosein = new bsql().BdsHimproServer(
            @"select group_concat(char(39),code,char(39)) as code from hos.lablist where labcode18 in(3) ;", "s");

            string sql_glu_cod_in;


            // An empty list would leave IN () in the query, which MySQL rejects, so the quoted
            // empty string '' is used instead to keep the statement valid.
            if (ds_lablist_glucosein.Tables[0].Rows[0][0].ToString() != "")
                sql_glu_cod_in = ds_lablist_glucosein.Tables[0].Rows[0][0].ToString();

            else
                sql_glu_cod_in = "''";


            // Each item in this list is labcode and name run together with no separator inside the
            // quotes. The result subqueries compare this list against labname, while the lablist
            // codes above are compared against labcode.
            var ds_labcode_glucosein = new bsql().BdsHimproServer(
            @"select group_concat(char(39),labcode,name,char(39)) as name from hos.labcode where labcode18 in(3) ;", "s");


            string sql_glu_lab_in;

            // Same empty-to-'' rule as above, here for the name list tested against labname.
            if (ds_labcode_glucosein.Tables[0].Rows[0][0].ToString() != "")
                sql_glu_lab_in = ds_labcode_glucosein.Tables[0].Rows[0][0].ToString();

            else
                sql_glu_lab_in = "''";





            // The in(4) lists built from here feed the fbs4 column, just as the in(3) lists feed
            // fbs3. BSTEST later records 3 or 4 according to which of the two columns supplied the
            // value.
            var ds_lablist_glucoseout = new bsql().BdsHimproServer(
                @"select group_concat(char(39),code,char(39)) as code from hos.lablist where labcode18 in(4) ;", "s");

            string sql_glu_cod_out;

            // Same empty-to-'' rule, for the fbs4 code list.
            if (ds_lablist_glucoseout.Tables[0].Rows[0][0].ToString() != "")
                sql_glu_cod_out = ds_lablist_glucoseout.Tables[0].Rows[0][0].ToString();

            else
                sql_glu_cod_out = "''";


            var ds_labcode_glucoseout = new bsql().BdsHimproServer(@"select group_concat(char(39),labcode,name,char(39)) as name from hos.labcode where labcode18 in(4) ;", "s");

            string sql_glu_lab_out;

            // Same empty-to-'' rule, for the fbs4 name list.
            if (ds_labcode_glucoseout.Tables[0].Rows[0][0].ToString() != "")
                sql_glu_lab_out = ds_labcode_glucoseout.Tables[0].Rows[0][0].ToString();

            else
                sql_glu_lab_out = "''";

            //opd
            string sql = @"select a.hn,a.diag,c.cardid,d.clinic,d.timeinvest,d.hpressure,d.lpressure,d.hpressure2,d.lpressure2,
d.weight,d.high,p.waist,b.pqueue seq,
if(f.visitinout is null,'1',f.visitinout) comein," + new butil1().ToDataDate("a.regdate") + @",c.p_code,
e.scrrisk0,e.scrrisk1,e.scrrisk2,e.scrrisk3,e.scrrisk4,e.scrrisk5,e.scrrisk6,e.scrrisk7,e.scrrisk8,
e.scrfam0,e.scrfam1,e.scrfam2,e.scrfam3,e.scrfam4,e.scrfam5,e.scrfam6,e.scrfam7,
g.code21 cigar,h.code21 alcohol,
(select result_lab from opd.result_lab_opd where regdate=a.regdate and hn=a.hn and frequency=a.frequency and (labcode in (" + sql_glu_cod_in + @") or labname in(" + sql_glu_lab_in + @")) 
 union 
select result_lab from pcu.result_lab_pcu where regdate=a.regdate and hn=a.hn and frequency=a.frequency and (labcode in (" + sql_glu_cod_in + @") or labname in(" + sql_glu_lab_in + @")) limit 1) as fbs3,
(select result_lab from opd.result_lab_opd where regdate=a.regdate and hn=a.hn and frequency=a.frequency and (labcode in (" + sql_glu_cod_out + @") or labname in(" + sql_glu_lab_out + @")) 
 union 
select result_lab from pcu.result_lab_pcu where regdate=a.regdate and hn=a.hn and frequency=a.frequency and (labcode in (" + sql_glu_cod_out + @") or labname in(" + sql_glu_lab_out + @")) limit 1) as fbs4,d.recorder ";
            // The OPD branch picks opd.odiag rows whose diag is one of the three listed codes,
            // with regdate between the two dates inclusive. Every join is a left join, so a
            // missing vitals, risk or patient row gives NULL columns rather than dropping the
            // visit, and comein falls back to '1' when no visit code matches. In each fbs subquery
            // the limit 1 applies to the union of OPD and PCU results, so at most one value comes
            // back per visit. The trailing union (not union all) drops rows that come out
            // identical from both branches.
            sql = sql + @" from opd.odiag a  
left join pcu.pcu_seq b using(regdate,hn,frequency) 
left join pt.pt c on a.hn=c.hn 
left join opd.opd d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency 
left join opd.scrrisk e on a.regdate=e.regdate and a.hn=e.hn and a.frequency=e.frequency 
left join hos.codeinout f on d.comein=f.code 
left join pt.pt2 p on a.hn=p.hn 
left join hos.cigarcode g on p.cigar=g.code 
left join hos.alcoholcode h on p.alcohol=h.code 
where a.regdate between '" + sqlEsc(strDate1) + @"' and '" + sqlEsc(strDate2) + @"' 
and a.diag in ('Z131','Z136','Z138') 
 union ";

            //pcu
            sql = sql + @" select a.hn,a.diag,c.cardid,d.clinic,d.timeinvest,d.hpressure,d.lpressure,d.hpressure2,d.lpressure2,
d.weight,d.high,p.waist,b.pqueue seq,
if(f.visitinout is null,'1',f.visitinout) comein," + new butil1().ToDataDate("a.regdate") + @",c.p_code,
e.scrrisk0,e.scrrisk1,e.scrrisk2,e.scrrisk3,e.scrrisk4,e.scrrisk5,e.scrrisk6,e.scrrisk7,e.scrrisk8,
e.scrfam0,e.scrfam1,e.scrfam2,e.scrfam3,e.scrfam4,e.scrfam5,e.scrfam6,e.scrfam7,
g.code21 cigar,h.code21 alcohol,
(select result_lab from opd.result_lab_opd where regdate=a.regdate and hn=a.hn and frequency=a.frequency and (labcode in (" + sql_glu_cod_in + @") or labname in(" + sql_glu_lab_in + @")) 
 union 
select result_lab from pcu.result_lab_pcu where regdate=a.regdate and hn=a.hn and frequency=a.frequency and (labcode in (" + sql_glu_cod_in + @") or labname in(" + sql_glu_lab_in + @")) limit 1) as fbs3,
(select result_lab from opd.result_lab_opd where regdate=a.regdate and hn=a.hn and frequency=a.frequency and (labcode in (" + sql_glu_cod_out + @") or labname in(" + sql_glu_lab_out + @")) 
 union 
select result_lab from pcu.result_lab_pcu where regdate=a.regdate and hn=a.hn and frequency=a.frequency and (labcode in (" + sql_glu_cod_out + @") or labname in(" + sql_glu_lab_out + @")) limit 1) as fbs4,d.recorder ";
            // The PCU branch uses the same select list over pcu.pdiag, restricted to strPcuCode.
            // Its visit and risk rows are joined on pcucode as well, so another unit's record with
            // the same date, hn and frequency is not picked up. The group by sits after this last
            // select of the union.
            sql = sql + @" from pcu.pdiag a  
left join pcu.pcu_seq b using(regdate,hn,frequency) 
left join pt.pt c on a.hn=c.hn 
left join pcu.pcu d on a.pcucode=d.pcucode and a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency 
left join pcu.scrrisk e on a.pcucode=e.pcucode and a.regdate=e.regdate and a.hn=e.hn and a.frequency=e.frequency  
left join hos.codeinout f on d.comein=f.code 
left join pt.pt2 p on a.hn=p.hn 
left join hos.cigarcode g on p.cigar=g.code 
left join hos.alcoholcode h on p.alcohol=h.code 
 where a.pcucode='" + sqlEsc(strPcuCode) + @"' and  a.regdate between '" + sqlEsc(strDate1) + @"' and '" + sqlEsc(strDate2) + @"' 
and a.diag in ('Z131','Z136','Z138') 
 group by a.regdate,a.hn";

            // Writes the statement to 1ncdscreen.txt before running it. The logged text keeps its
            // case, while the query actually sent is lowered by ToLower, which also lowers the
            // quoted dates, unit code and list values.
            new datacenter().CreateTextFile("1ncdscreen.txt", sql, "", true);

            var ds = new DataSet();
            // i counts handled rows, including rows whose processing threw, and is the value
            // passed to each progress call.
            int i;
            i = 0;
            ds = new bsql().BdsHimproServer
                (sql.ToLower(), "ncdscreen");

            // Set from the result before the loop. It is also the value sent in the closing
            // progress call after the loop.
            intAmo_ncdscreen = ds.Tables["ncdscreen"].Rows.Count;
            DataRow newRow;
            if (ds.Tables["ncdscreen"].Rows.Count != 0)
            {
                for (int j = 0; j < ds.Tables["ncdscreen"].Rows.Count; j++)
                {
                    try
                    {
                        // NewRow only creates a row with the table's schema. The row becomes part
                        // of the table at Rows.Add further down, and only if it passes the weight
                        // and height check.
                        newRow = ds_ncdscreen.Tables["ncdscreen"].NewRow();
                        newRow["hospcode"] = strPcuCode;
                        newRow["pid"] = ds.Tables["ncdscreen"].Rows[j]["hn"].ToString();
                        newRow["seq"] = ds.Tables["ncdscreen"].Rows[j]["seq"].ToString();
                        newRow["servplace"] = ds.Tables["ncdscreen"].Rows[j]["comein"].ToString();
                        newRow["date_serv"] = ds.Tables["ncdscreen"].Rows[j]["a_regdate"].ToString().Substring(0, 8).Replace("0000-00-00", "").Replace("-", "");

                        newRow["smoke"] = ds.Tables["ncdscreen"].Rows[j]["cigar"].ToString();
                        newRow["alcohol"] = ds.Tables["ncdscreen"].Rows[j]["alcohol"].ToString();
                        // Weight is formatted with one decimal and height as a whole number. The
                        // add check below parses these formatted strings again with strtonum.
                        newRow["weight"] = new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["weight"].ToString()).ToString("0.0");
                        newRow["height"] = new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["high"].ToString()).ToString("0");
                        newRow["waist_cm"] = new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["waist"].ToString()).ToString();
                        // A zero from scrfam0 or scrfam1 is replaced with 9 just below, so scrfam0
                        // of 0 exports dmfamily 9, while 1 stays 1.
                        newRow["dmfamily"] = new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["scrfam0"].ToString()).ToString();
                        newRow["htfamily"] = new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["scrfam1"].ToString()).ToString();
                        if (newRow["dmfamily"].ToString() == "0")
                            newRow["dmfamily"] = "9";
                        if (newRow["htfamily"].ToString() == "0")
                            newRow["htfamily"] = "9";
                        newRow["SERVPLACE"] = ds.Tables[0].Rows[j]["comein"].ToString();
                        newRow["SCREENPLACE"] = strPcuCode;


                        // Dashes and underscores are stripped from cardid, so 12-34_5 becomes
                        // 12345.
                        newRow["cid"] = ds.Tables[0].Rows[j]["cardid"].ToString().Replace("-", "").Replace("_", "");
                        try
                        {
                            // Each pressure is parsed twice, once for the zero test and once for
                            // the stored text. A zero reading is stored as an empty string, so 0
                            // is never exported as a pressure. The four assignments share one try,
                            // so a failure leaves the remaining ones of the group unset.
                            newRow["sbp_1"] = new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["hpressure"].ToString()).ToString() != "0" ? new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["hpressure"].ToString()).ToString() : "";
                            newRow["dbp_1"] = new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["lpressure"].ToString()).ToString() != "0" ? new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["lpressure"].ToString()).ToString() : "";
                            newRow["sbp_2"] = new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["hpressure2"].ToString()).ToString() != "0" ? new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["hpressure2"].ToString()).ToString() : "";
                            newRow["dbp_2"] = new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["lpressure2"].ToString()).ToString() != "0" ? new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["lpressure2"].ToString()).ToString() : "";
                        }
                        catch { }

                        try
                        {
                            // fbs3 is tried first; a nonzero value sets BSLEVEL and BSTEST 3.
                            // Otherwise fbs4 is tried and, if nonzero, sets BSTEST 4. For example,
                            // fbs3 NULL and fbs4 98 give BSLEVEL 98 and BSTEST 4, and when both
                            // are zero or missing BSTEST stays unset.
                            newRow["BSLEVEL"] = new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["fbs3"].ToString()).ToString() != "0" ? new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["fbs3"].ToString()).ToString() : "";
                        }
                        catch { }
                        if (newRow["BSLEVEL"].ToString() != "")
                        {
                            newRow["BSTEST"] = "3";
                        }
                        else
                        {
                            try
                            {
                                newRow["BSLEVEL"] = new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["fbs4"].ToString()).ToString() != "0" ? new butil1().strtonum(ds.Tables["ncdscreen"].Rows[j]["fbs4"].ToString()).ToString() : "";
                                if (newRow["BSLEVEL"].ToString() != "")
                                    newRow["BSTEST"] = "4";
                            }
                            catch { }
                        }
                        try
                        {
                            // The recorder name goes through user2userid. If that call throws,
                            // provider is left unset and the row still proceeds.
                            newRow["provider"] = new butil1().user2userid(ds.Tables["ncdscreen"].Rows[j]["recorder"].ToString());
                        }
                        catch
                        { }
                        try
                        {
                            // The time is stripped of colons, padded on the right with zeros and
                            // cut to six characters. So 08:15 gives 081500, an empty time gives
                            // 000000, and 8:15 gives 815000. The result is appended to a_regdate
                            // as it stands.
                            newRow["d_update"] = ds.Tables[0].Rows[j]["a_regdate"].ToString() +
                            (ds.Tables[0].Rows[j]["timeinvest"].ToString().Replace(":", "") + "000000").Substring(0, 6);
                        }
                        catch { }

                        // This is the only gate on adding the row: both re-parsed values must be
                        // above zero, otherwise the row is counted for progress but neither stored
                        // nor sent.
                        if (new butil1().strtonum(newRow["weight"].ToString()) > 0 && new butil1().strtonum(newRow["height"].ToString()) > 0)
                        {
                            try
                            {
                                // A failing Add is swallowed, and the send below still runs for
                                // the same row.
                                ds_ncdscreen.Tables[0].Rows.Add(newRow);
                            }
                            catch { }
                            if (chk_send2hdc.Checked)
                            {
                                // Clone copies only the schema, and ImportRow copies this one row
                                // into it, so savetoHimpro receives a single-row table aimed at
                                // hdc.ncdscreen.
                                DataTable newRow_send = ds_ncdscreen.Tables[0].Clone();
                                newRow_send.ImportRow(newRow);
                                new datacenter().savetoHimpro(newRow_send, "hdc.ncdscreen", "3", "1", 1);

                            }

                        }
                        // Each progress call blocks until the form's thread has run the delegate.
                        // The 5 ms sleep per row means, for example, that 2,000 rows add at least
                        // ten seconds to a run.
                        i++;
                        try
                        {
                            this.Invoke(this.dlg_ncdscreen, new object[] { i });
                        }
                        catch { }
                        Thread.Sleep(5);
                    }
                    catch
                    {
                        // A row whose processing throws is skipped but still counted, so i keeps
                        // pace with the row index.
                        i++;
                    }
                }
                try
                {
                    // A last call with the full count puts the display in its finished state.
                    this.Invoke(this.dlg_ncdscreen, new object[] { intAmo_ncdscreen });
                }
                catch { }
            }
            else
            {
                // With an empty result the display is sent 0.
                i = 0;
                try
                {
                    this.Invoke(this.dlg_ncdscreen, new object[] { i });
                }
                catch { }
            }
            this.t_ncdscreen.Abort();
        }

        /// <summary>
        /// The delegate is assigned before the thread is created and started, because run_chronicfu
        /// invokes dlg_chronicfu. If the order were swapped, the worker could reach its first
        /// Invoke with a null delegate.
        /// </summary>
        private void start_chronicfu()
        {
            this.dlg_chronicfu = new DelegateSub(this.show_chronicfu);
            try
            {
                this.t_chronicfu = new Thread(new ThreadStart(this.run_chronicfu));
            }
            catch { }
            try { this.t_chronicfu.Start(); }
            catch { }
        }

        /// <summary>
        /// Shows progress as done / total while running, and as = total once i equals
        /// intAmo_chronicfu; for example 56 of 1234 shows 56 / 1,234 and the end shows = 1,234.
        /// Maximum is set before Value because a ProgressBar throws when Value falls outside
        /// Minimum..Maximum.
        /// </summary>
        private void show_chronicfu(int i)
        {
            
            if (i != this.intAmo_chronicfu)
                this.txt_chronicfu.Text = i.ToString("#,##0") + " / " + this.intAmo_chronicfu.ToString("#,##0");
            else
            {
                this.txt_chronicfu.Text = "= " + i.ToString("#,##0");
            }
            this.p_chronicfu.Maximum = this.intAmo_chronicfu;
            this.p_chronicfu.Value = i;
        }

        /// <summary>
        /// Collects visits with a nonzero systolic pressure for the patients listed in
        /// strConPtChornic, then derives each visit's row for ds_chronicfu. For every visit it
        /// picks blood pressure, looks up same-day foot and eye exams to set foot and retina codes,
        /// adds the row, and optionally sends it to hdc.chronicfu.
        /// </summary>
        private void run_chronicfu()
        {
            DataSet ds_him_chornic;
            ds_him_chornic = new bsql().BdsHimproServer(
                @"select * from hos.f21him ", "s");

            string f21_foot = "";

            for (int a = 0; a < ds_him_chornic.Tables[0].Rows.Count; a++)
            {
                if (ds_him_chornic.Tables[0].Rows[a]["code"].ToString() == "FOOT")
                    f21_foot = ds_him_chornic.Tables[0].Rows[a]["codehimoper"].ToString();

                if (ds_him_chornic.Tables[0].Rows[a]["code"].ToString() == "RATINA")
                    f21_foot = ds_him_chornic.Tables[0].Rows[a]["codehimoper"].ToString();
            }

                DataSet ds_chornic;
                ds_chornic = new bsql().BdsHimproServer(
                     @"set session group_concat_max_len = 2000000000 ; select group_concat(char(39),code,char(39) separator ',') as idiag from hos.chronic_icd10 ;", "s");

                string sql_chornic_icd10 = "''";
                try
                {
                    sql_chornic_icd10 = ds_chornic.Tables[0].Rows[0][0].ToString();
                }
                catch { }

            
            string sql = "";
            // Both branches select visits between the two dates for hn values in strConPtChornic,
            // skipping hn values that start with x. a_regdate is the date cast to text, for
            // example 2024-03-07. itime is the server's now() as HHMMSS, which MySQL holds
            // constant for one statement, so all rows of a run share it.
            sql = @" select * from 
( 
select a.frequency,a.hn,d.waist,d.cigar,d.alcohol,a.hpressure,a.lpressure,a.hpressure2,a.lpressure2,
a.oldnew,a.cardid,a.comein,a.ptclass,a.noptclass,a.typevisit,a.hospmain,b.pqueue seq,a.weight,a.high,
c.p_code,cast(a.regdate as char) a_regdate,date_format(now(),'%H%i%S') as itime 
from opd.opd a 
left join pcu.pcu_seq b using(regdate,hn,frequency) 
left join pt.pt c on a.hn=c.hn  
left join pt.pt2 d on a.hn=d.hn 
where a.regdate between '" + sqlEsc(strDate1) + "' and '" + sqlEsc(strDate2) + @"' and a.hn in(" + strConPtChornic + @") and left(a.hn,1)<>'x' 
union  ";
            sql = sql + @" select a.frequency,a.hn,d.waist,d.cigar,d.alcohol,a.hpressure,a.lpressure,a.hpressure2,a.lpressure2,a.oldnew,a.cardid,a.comein,a.ptclass,
a.noptclass,a.typevisit,a.hospmain,b.pqueue seq,a.weight,a.high,c.p_code,cast(a.regdate as char) a_regdate,date_format(now(),'%H%i%S') as itime  
from pcu.pcu a 
left join pcu.pcu_seq b using(regdate,hn,frequency)  
left join pt.pt c on a.hn=c.hn  
left join pt.pt2 d on a.hn=d.hn 
where a.regdate between '" + sqlEsc(strDate1) + "' and '" + sqlEsc(strDate2) + @"' and a.hn in(" + strConPtChornic + 
@") and left(a.hn,1)<>'x' ";
            // hpressure + 0 coerces text to a number, so rows with 0, an empty string or NULL
            // systolic pressure are dropped; NULL <> 0 is NULL and fails the filter.
            sql = sql + @" ) as bb where bb.hpressure + 0 <> 0 
";

            
            string sql_chronic_tmp;
            // Wraps the main query and joins, for each row, the quoted text of strPcuCode, hn and
            // seq with no separators; unit X1, hn 100 and seq 7 give 'X11007'. The list is built
            // to match concat(hospcode,pid,seq) in the statement below. The session limit is
            // raised so the list is not cut at MySQL's default group_concat length.
            sql_chronic_tmp = "set session group_concat_max_len = 2000000000 ; select group_concat(char(39),'" + sqlEsc(strPcuCode) + @"',hn,seq,char(39) separator ',') as iseq from (" + sql + ") as cc";

            
            
            DataSet ds_chornic_tmp;
            ds_chornic_tmp = new bsql().BdsHimproServer(
                sql_chronic_tmp, "s");

            string sql_from_cc = "''";
            try { sql_from_cc = ds_chornic_tmp.Tables[0].Rows[0][0].ToString(); }
            catch { }

            // An empty string here means the query found no rows, so no statement is built. The
            // statement would remove hdc.chronicfu rows for this unit and range whose key is not
            // in the list, and it is written to 1chronicfu_1.txt.
            if (sql_from_cc != "")
            {
                string sql_clear;
                sql_clear = "delete from hdc.chronicfu where hospcode='" + sqlEsc(strPcuCode) + "' and date_serv between '" + sqlEsc(strDate1) + @"' and '" + sqlEsc(strDate2) + @"' and  concat(hospcode,pid,seq) not in(" + sql_from_cc + ")";
                new datacenter().CreateTextFile("1chronicfu_1.txt", sql_clear, "", true);
            }

            new datacenter().CreateTextFile("1chronicfu.txt", sql, "", true);
  
            // The per-visit work runs only when strConPtChornic holds a patient list; otherwise
            // the counter and the display are both set to 0.
            if (strConPtChornic!="")
            {
                var ds = new DataSet();
                int i;
                i = 0;
                ds = new bsql().BdsHimproServer
                        (sql.ToLower(), "chronicfu");

                string result_rbs="";
                string result_fbs="";
                intAmo_chronicfu = ds.Tables["chronicfu"].Rows.Count;
                DataRow newRow;
                if (ds.Tables["chronicfu"].Rows.Count != 0)
                {
                    for (int j = 0; j < ds.Tables["chronicfu"].Rows.Count; j++)
                    {
                        try
                        {
                            // Reset per row so values from the previous visit cannot carry into
                            // this one.
                            result_rbs = "";
                            result_fbs = "";
                            newRow = ds_chronicfu.Tables["chronicfu"].NewRow();

                              newRow["hospcode"]=strPcuCode;
                              newRow["pid"]=ds.Tables["chronicfu"].Rows[j]["hn"].ToString();
                        try{
                            newRow["seq"] = ds.Tables["chronicfu"].Rows[j]["seq"].ToString();
                        }
                        catch { }
                        try
                        {
                            newRow["date_serv"] = ds.Tables["chronicfu"].Rows[j]["a_regdate"].ToString().Replace("-", "").Substring(0, 8).Replace("0000-00-00", "").Replace("-", "");
                        }
                        catch { }

                        try
                        {
                            // The leading 0 makes an empty column parse from "0", giving 0.00; a
                            // value of 65.5 becomes "065.5" and is stored as 65.50.
                            newRow["weight"] = new butil1().strtonum("0"+ds.Tables["chronicfu"].Rows[j]["weight"].ToString()).ToString("0.00");
                        }
                        catch { }
                        try
                        {
                            newRow["height"] = new butil1().strtonum("0" + ds.Tables["chronicfu"].Rows[j]["high"].ToString()).ToString("0.00");
                        }
                        catch { }

                        try
                        {
                            // The second reading is preferred. If either of its values is zero,
                            // both values come from the first reading instead. For example,
                            // hpressure2 0 and lpressure2 80, with hpressure 130 and lpressure 85,
                            // give SBP 130 and DBP 85.
                            result_rbs = new butil1().strtonum("0" + ds.Tables["chronicfu"].Rows[j]["hpressure2"].ToString()).ToString("0");
                            result_fbs = new butil1().strtonum("0" + ds.Tables["chronicfu"].Rows[j]["lpressure2"].ToString()).ToString("0");
                        }
                        catch { }

                        try
                        {
                            if (new butil1().strtoint(result_rbs) == 0 || new butil1().strtoint(result_fbs) == 0)
                            {
                                result_rbs = new butil1().strtonum("0" + ds.Tables["chronicfu"].Rows[j]["hpressure"].ToString()).ToString("0");
                                result_fbs = new butil1().strtonum("0" + ds.Tables["chronicfu"].Rows[j]["lpressure"].ToString()).ToString("0");
                            }

                            // A zero after the fallback is stored as an empty string rather than
                            // 0.
                            newRow["SBP"] = result_rbs == "0" ? "" : result_rbs;
                            newRow["DBP"] = result_fbs == "0" ? "" : result_fbs;
                        }
                        catch { }

                        //foot
                        string sql_foot_all = "";

                        try
                        {
                            // Looks up same-day foot exams for this hn from opd.chkfoot and from
                            // pcu.chkfoot for this unit. Substring(0, 10) keeps the yyyy-mm-dd
                            // date text. Only the first returned row is read below.
                            sql_foot_all = "select * from opd.chkfoot  " +
"where regdate='" + sqlEsc(ds.Tables[0].Rows[j]["a_regdate"].ToString().Substring(0, 10)) + @"' and hn='" + sqlEsc(ds.Tables[0].Rows[j]["hn"].ToString()) + @"'  union  " +
"select * from pcu.chkfoot  " +
  "where pcucode='" + sqlEsc(strPcuCode) + @"' and regdate='" + sqlEsc(ds.Tables[0].Rows[j]["a_regdate"].ToString().Substring(0, 10)) + @"' " +
"and hn='" + sqlEsc(ds.Tables[0].Rows[j]["hn"].ToString()) + @"' " ;

                         new datacenter().CreateTextFile("1chronicfu_foot.txt", sql_foot_all, "", false);

                        }
                        catch { }
                        try
                        {                         
                            DataSet ds_chronic_foot;
                            ds_chronic_foot = new bsql().BdsHimproServer(
                                sql_foot_all, "s");

                            // Starts at 9 and checks the exam fields in a fixed order. A listed
                            // normal value sets 1, a listed abnormal value sets 3, and once the
                            // result is 3 no later field is checked. For example, result_left 1
                            // and result_right 3 give 3 and skip the rest. The codes differ per
                            // field: ulcer uses 4 for 1, and temp uses 2 for 1 and 1 for 3.
                            var foot_chornic = "9";
                            if (ds_chronic_foot.Tables[0].Rows.Count > 0)
                            {
                                string oper;
                                oper = ds_chronic_foot.Tables[0].Rows[0]["result_left"].ToString();
                                if (oper == "1")
                                {
                                    foot_chornic = "1";
                                }
                                else if (oper == "2" || oper == "3" || oper == "4")
                                {
                                    foot_chornic = "3";
                                }

                                if (foot_chornic != "3")
                                {
                                    oper = ds_chronic_foot.Tables[0].Rows[0]["result_right"].ToString();
                                    if (oper == "1")
                                    {
                                        foot_chornic = "1";
                                    }
                                    else if (oper == "2" || oper == "3" || oper == "4")
                                    {
                                        foot_chornic = "3";
                                    }
                                }


                                if (foot_chornic != "3")
                                {
                                    oper = ds_chronic_foot.Tables[0].Rows[0]["ulcer"].ToString();
                                    if (oper == "4")
                                    {
                                        foot_chornic = "1";
                                    }
                                    else if (oper == "1" || oper == "2" || oper == "3")
                                    {
                                        foot_chornic = "3";
                                    }
                                }

                                if (foot_chornic != "3")
                                {
                                    oper = ds_chronic_foot.Tables[0].Rows[0]["nail"].ToString();
                                    if (oper == "1")
                                    {
                                        foot_chornic = "1";

                                    }
                                    else if (oper == "2")
                                    {
                                        foot_chornic = "3";
                                    }
                                }

                                if (foot_chornic != "3")
                                {
                                    oper = ds_chronic_foot.Tables[0].Rows[0]["wart"].ToString();
                                    if (oper == "1")
                                    {
                                        foot_chornic = "1";

                                    }
                                    else if (oper == "2")
                                    {
                                        foot_chornic = "3";
                                    }
                                }

                                if (foot_chornic != "3")
                                {
                                    oper = ds_chronic_foot.Tables[0].Rows[0]["footshape"].ToString();
                                    if (oper == "1")
                                    {
                                        foot_chornic = "1";

                                    }
                                    else if (oper == "2")
                                    {
                                        foot_chornic = "3";
                                    }
                                }


                                if (foot_chornic != "3")
                                {
                                    oper = ds_chronic_foot.Tables[0].Rows[0]["hair"].ToString();
                                    if (oper == "1")
                                    {
                                        foot_chornic = "1";

                                    }
                                    else if (oper == "2")
                                    {
                                        foot_chornic = "3";
                                    }
                                }

                                if (foot_chornic != "3")
                                {
                                    oper = ds_chronic_foot.Tables[0].Rows[0]["temp"].ToString();
                                    if (oper == "2")
                                    {
                                        foot_chornic = "1";

                                    }
                                    else if (oper == "1")
                                    {
                                        foot_chornic = "3";
                                    }
                                }

                                if (foot_chornic != "3")
                                {
                                    oper = ds_chronic_foot.Tables[0].Rows[0]["tenia"].ToString();
                                    if (oper == "1")
                                    {
                                        foot_chornic = "1";

                                    }
                                    else if (oper == "2")
                                    {
                                        foot_chornic = "3";
                                    }
                                }

                                if (foot_chornic != "3")
                                {
                                    oper = ds_chronic_foot.Tables[0].Rows[0]["skincolor"].ToString();
                                    if (oper == "1")
                                    {
                                        foot_chornic = "1";

                                    }
                                    else if (oper == "2" || oper == "3" || oper == "4")
                                    {
                                        foot_chornic = "3";
                                    }
                                }

                                if (foot_chornic != "3")
                                {
                                    oper = ds_chronic_foot.Tables[0].Rows[0]["sensory"].ToString();
                                    if (oper == "1")
                                    {
                                        foot_chornic = "1";

                                    }
                                    else if (oper == "2" || oper == "3" || oper == "4")
                                    {
                                        foot_chornic = "3";
                                    }
                                }

                                if (foot_chornic != "3")
                                {
                                    oper = ds_chronic_foot.Tables[0].Rows[0]["dieskin"].ToString();
                                    if (oper == "1")
                                    {
                                        foot_chornic = "1";

                                    }
                                    else if (oper == "2")
                                    {
                                        foot_chornic = "3";
                                    }
                                }
                            }
                            else
                            {
                                // No exam row at all gives 2. A row whose fields hold none of the
                                // listed values keeps 9.
                                foot_chornic = "2";
                            }
                            newRow["foot"] = foot_chornic;
                        }
                        catch { }

                        //eye
                        try
                        {

                           string sql_eye_all = "";
                            // Both branches attach oeye, a comma list of the four listed oper
                            // codes found in opd.ooper for the same date and hn. The PCU branch
                            // also reads opd.ooper.
                            sql_eye_all = @"
select a.result_left,a.result_right,a.va_left,a.va_right,a.iop_left,a.iop_right,a.macular,    
(select group_concat(oper) from opd.ooper where regdate=a.regdate and hn=a.hn and oper in('9511','9390141','1621','9390140')) as oeye  from opd.chkeye a
where a.regdate='" + sqlEsc(ds.Tables[0].Rows[j]["a_regdate"].ToString().Substring(0, 10)) + @"' and a.hn='" + sqlEsc(ds.Tables[0].Rows[j]["hn"].ToString()) + @"'  union  
select a.result_left,a.result_right,a.va_left,a.va_right,a.iop_left,a.iop_right,a.macular, 
(select group_concat(oper) from opd.ooper where regdate=a.regdate and hn=a.hn and oper in('9511','9390141','1621','9390140')) as oeye  from pcu.chkeye  a 
where a.pcucode='" + sqlEsc(strPcuCode) + "' and a.regdate='" + sqlEsc(ds.Tables[0].Rows[j]["a_regdate"].ToString().Substring(0, 10)) +
                        "' and a.hn='" + sqlEsc(ds.Tables[0].Rows[j]["hn"].ToString()) + "' " ;

                           new datacenter().CreateTextFile("1chronicfu_eye.txt", sql_eye_all, "", false);

                        DataSet ds_chronic_retina;
                        ds_chronic_retina = new bsql().BdsHimproServer(
                            sql_eye_all, "s");

                        // Starts at 9. The left result sets 1 for value 1 and 3 for values 2 to 4,
                        // and the right result is read only while the code is still 1 or 9.
                        var retina_chronic = "9";

                        if (ds_chronic_retina.Tables[0].Rows.Count > 0)
                        {
                            string ra = "";
                            string la = "";
                            ra = ds_chronic_retina.Tables[0].Rows[0]["result_left"].ToString();

                            if (ra == "1")
                            {
                                retina_chronic = "1";
                            }
                            else if (ra == "2" || ra == "3" || ra == "4")
                            {
                                retina_chronic = "3";
                            }

                            if (retina_chronic == "1" || retina_chronic == "9")
                            {
                                ra = ds_chronic_retina.Tables[0].Rows[0]["result_right"].ToString();

                                if (ra == "1")
                                {
                                    retina_chronic = "1";
                                }
                                else if (ra == "2" || ra == "3" || ra == "4")
                                {
                                    retina_chronic = "3";
                                }
                            }

                            // oeye then adjusts the code by substring search. A code of 1 becomes
                            // 2 if oeye holds 9511 or 9390141, then returns to 1 if it also holds
                            // 1621 or 9390140; a code of 3 moves to 4 and back in the same way.
                            // For example, 1 with oeye 9511,1621 ends as 1.
                            if (retina_chronic == "1")
                            {
                                if (ds_chronic_retina.Tables[0].Rows[0]["oeye"].ToString().IndexOf("9511") > -1 ||
                                    ds_chronic_retina.Tables[0].Rows[0]["oeye"].ToString().IndexOf("9390141") > -1)
                                    retina_chronic = "2";

                                if (ds_chronic_retina.Tables[0].Rows[0]["oeye"].ToString().IndexOf("1621") > -1 ||
                                    ds_chronic_retina.Tables[0].Rows[0]["oeye"].ToString().IndexOf("9390140") > -1)
                                    retina_chronic = "1";
                            }
                            if (new butil1().strtonum(retina_chronic) == 3)
                            {
                                if (ds_chronic_retina.Tables[0].Rows[0]["oeye"].ToString().IndexOf("9511") > -1 ||
             ds_chronic_retina.Tables[0].Rows[0]["oeye"].ToString().IndexOf("9390141") > -1)
                                    retina_chronic = "4";

                                if (ds_chronic_retina.Tables[0].Rows[0]["oeye"].ToString().IndexOf("1621") > -1 ||
                                ds_chronic_retina.Tables[0].Rows[0]["oeye"].ToString().IndexOf("9390140") > -1)
                                    retina_chronic = "3";
                            }
                        }
                            // With no eye exam row the code stays 9, unlike foot, which uses 2 for
                            // a missing exam.
                            newRow["retina"]= retina_chronic;
                        }
                        catch { }

                        try
                        {
                            // Waist uses the same leading-0 parse, shown as a whole number.
                            // d_update joins the date digits and itime, so 2024-03-07 and 143205
                            // give 20240307143205.
                            newRow["waist_cm"] = new butil1().strtonum("0"+ds.Tables["chronicfu"].Rows[j]["waist"].ToString()).ToString("0");

                            newRow["d_update"] = ds.Tables["chronicfu"].Rows[j]["a_regdate"].ToString().Replace("-", "") +
                            ds.Tables["chronicfu"].Rows[j]["itime"].ToString().Replace(":", "");
                        }
                        catch { }
                        
                        
                        try
                        {
                            // A failing Add is swallowed, and the single-row send still runs for
                            // this row.
                            ds_chronicfu.Tables[0].Rows.Add(newRow);
                        }
                        catch { }
                        if (chk_send2hdc.Checked)
                        {
                            DataTable newRow_send = ds_chronicfu.Tables[0].Clone();
                            newRow_send.ImportRow(newRow);
                            new datacenter().savetoHimpro(newRow_send, "hdc.chronicfu", "3", "1", 1);

                        }
                            
                            // Counts the row and reports it; the 5 ms sleep paces the loop as in
                            // run_ncdscreen.
                            i++;
                            try
                            {
                                this.Invoke(this.dlg_chronicfu, new object[] { i });
                            }
                            catch { }
                            Thread.Sleep(5);
                        }
                        catch
                        {
                            // A row that throws is still counted, so progress reaches the row
                            // total.
                            i++;
                        }
                        

                    }

                    try
                    {
                        // Ends with the full count so the display reads = total.
                        this.Invoke(this.dlg_chronicfu, new object[] { intAmo_chronicfu });
                    }
                    catch { }
                }
                else
                {
                    i = 0;
                    try
                    {
                        this.Invoke(this.dlg_chronicfu, new object[] { i });
                    }
                    catch { }
                }
            
            }
            else
            {                
                // The counter is zeroed before the call, so show_chronicfu sets Maximum 0 and
                // Value 0, both in range, and shows = 0.
                this.intAmo_chronicfu = 0;
                
                try
                {

                    this.Invoke(this.dlg_chronicfu, new object[] { 0 });
                }
                catch { }
            }

            
            this.t_chronicfu.Abort();
        }

        /// <summary>
        /// Same order as start_chronicfu: the delegate is assigned before run_labfu starts on its
        /// own thread.
        /// </summary>
        private void start_labfu()
        {
            this.dlg_labfu = new DelegateSub(this.show_labfu);
            try
            {
                this.t_labfu = new Thread(new ThreadStart(this.run_labfu));                
            }
            catch { }
            try { this.t_labfu.Start(); }
            catch { }
        }

        /// <summary>
        /// Same display rule as show_chronicfu, driven by intAmo_labfu; for example 3 of 10 shows 3
        /// / 10 and the end shows = 10. Maximum is set before Value so Value stays within range.
        /// </summary>
        private void show_labfu(int i)
        {
            if (i != this.intAmo_labfu)
                this.txt_labfu.Text = i.ToString("#,##0") + " / " + this.intAmo_labfu.ToString("#,##0");
            else
                this.txt_labfu.Text = "= " + i.ToString("#,##0");
            this.p_labfu.Maximum = this.intAmo_labfu;
            this.p_labfu.Value = i;
        }
    }
}
