/*
 * Reads lab, insurance-card, death, family-planning, chronic-clinic and family-planning-per-woman
 * records from the MySQL server and reshapes each row into the columns of a matching table in the
 * form's datasets. When chk_send2hdc is checked, each row is also sent on its own to an hdc.*
 * table through savetoHimpro. Each start_ method shown assigns a progress delegate and then starts
 * a thread that runs the matching run_ method. A run_ method sets its intAmo_ total from the query
 * result, then hands a running count to the UI thread with Invoke, where the show_ method updates
 * a label and a progress bar.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
namespace chk_update_rep
{
    public partial class file43 : Form
    {
        /// <summary>
        /// Runs on the t_labfu worker thread and builds lab rows in two steps. It first collects
        /// lab names and lab codes that have a labcode18 or labicdtm mapping. Those lists then go
        /// into a four-part UNION over OPD and PCU orders and results. Each returned row is
        /// reshaped into ds_labfu.
        /// </summary>
        private void run_labfu()
        {
            // Produces a single row holding a comma-separated list of quoted lab names, with
            // apostrophes stripped so that they cannot break the quoting. Raising
            // group_concat_max_len keeps a long list from being cut short.
            DataSet ds = new bsql().BdsHimproServer(" set group_concat_max_len=2000000000; select group_concat(char(39),replace(name,char(39),''),char(39) separator ',') as icode from hos.labcode where (trim(labcode18)<>'' and labcode18 is not null) or (labicdtm<>'' and labicdtm is not null)  ","s");
            // group_concat without GROUP BY always yields one row. When nothing matches, its value
            // is NULL, which ToString turns into "", and that empty value skips the two
            // result-table unions below.
            string s_my_icode = ds.Tables[0].Rows[0][0].ToString();

            // Selects lablist codes that have a labcode18 or labicdtm mapping but no row in
            // hos.labcode with the same labcode (amo=0). Lab orders are matched by these codes,
            // while names that do exist in hos.labcode are matched through s_my_icode.
            DataSet dl = new bsql().BdsHimproServer("select * from  (select a.code,a.labcode18,a.labicdtm,(select count(labcode) from hos.labcode where labcode=a.code) as amo  from hos.lablist as a where (trim(a.labcode18)<>'' and a.labcode18 is not null) or (a.labicdtm<>'' and a.labicdtm is not null)) as cc where amo=0", "s");
            string listcode = "";
            if (dl.Tables[0].Rows.Count > 0)
            {
                // Joins the codes into a quoted list. For codes A1 and B2 the loop builds
                // ",'A1','B2'", and the Substring below drops the leading comma to give
                // "'A1','B2'".
                for (int j = 0; j < dl.Tables[0].Rows.Count; j++)
                {
                    if (dl.Tables[0].Rows[j]["code"].ToString() != "")
                    {
                        listcode = listcode + ",'" + dl.Tables[0].Rows[j]["code"].ToString().Replace("'", "") + "'";
                    }
                }
                // If every code was blank, listcode stays empty. The query is still built, but the
                // guard further down keeps it from running.
                if (listcode != "") listcode = listcode.Substring(1);
                // Lists OPD lab orders for the listed codes, joined to pcu_seq for the visit
                // sequence and to pt for the card ID. The result comes from the matching
                // opd.result_lab_opd row. chk holds the hos.labcode name marked report_show=1 when
                // one exists and falls back to namelab otherwise. Hospital numbers that start with
                // 'x' are left out.
                string strLabfu = "select 'OPD' dat,a.hn,a.frequency,c.cardid,b.pqueue seq,concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) a_regdate,concat(year(a.regdate),date_format(a.regdate,'-%m-%d')) regdate,d.labcode18,d.labicdtm,a.orderno,a.code_chk_result,c.p_code,a.codelab,@ilist:=(select name from hos.labcode where labcode=a.codelab and report_show=1 limit 1) as ilist, @ilist:=if(@ilist is null,a.namelab,@ilist) as chk, a.namelab, (select result_lab from opd.result_lab_opd where regdate=a.regdate and hn=a.hn and frequency=a.frequency and labcode=a.codelab and code_chk_result=a.code_chk_result and a.namelab=@ilist limit 1) as result   from opd.lab_order_opd a inner join pcu.pcu_seq b using(regdate,hn,frequency) left join pt.pt c on a.hn=c.hn left join hos.lablist d on a.codelab=d.code where a.regdate between '"+strDate1+"' and '"+strDate2+"' and left(a.hn,1)<>'x' and   "+
                    "a.codelab in("+listcode+") union ";
                // This is the PCU counterpart of the part above. It is also limited to the current
                // strPcuCode, and its result row is matched on pcucode as well.
                strLabfu += "select 'PCU' dat,a.hn,a.frequency,c.cardid,b.pqueue seq,concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) a_regdate,concat(year(a.regdate),date_format(a.regdate,'-%m-%d')) regdate,d.labcode18,d.labicdtm,a.orderno,a.code_chk_result,c.p_code,a.codelab,@ilist:=(select name from hos.labcode where labcode=a.codelab and report_show=1 limit 1) as ilist, @ilist:=if(@ilist is null,a.namelab,@ilist) as chk, a.namelab, (select result_lab from pcu.result_lab_pcu where pcucode=a.pcucode and regdate=a.regdate and hn=a.hn and frequency=a.frequency and labcode=a.codelab and code_chk_result=a.code_chk_result and a.namelab=@ilist limit 1) as result   from pcu.lab_order_pcu a inner join pcu.pcu_seq b using(regdate,hn,frequency)  left join pt.pt c on a.hn=c.hn left join hos.lablist d on a.codelab=d.code where a.pcucode='" + strPcuCode + "' and a.regdate between '" + strDate1 + "' and '" + strDate2 + "'  and left(a.hn,1)<>'x' and  a.codelab in(" + listcode + ") ";

                // These two extra parts read results directly by lab name, without an order row.
                // They are added only when some hos.labcode name has a mapping.
                if (s_my_icode != "")
                {
                    // A lab name is compared with its apostrophes removed, matching how s_my_icode
                    // was built. In a UNION the column names come from the first SELECT, so
                    // a.result_lab arrives in the column named result and a.labcode arrives as
                    // codelab.
                    strLabfu += " union"+
                      " select 'OPD' dat,a.hn,a.frequency,c.cardid,b.pqueue seq,concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) a_regdate,concat(year(a.regdate),date_format(a.regdate,'-%m-%d')) regdate,d.labcode18,d.labicdtm,a.orderno,a.code_chk_result,c.p_code,a.labcode, @ilist:=a.labname, @ilist:=if(@ilist is null,a.labname,@ilist) as chk, a.labname, a.result_lab  from opd.result_lab_opd a left join pcu.pcu_seq b using(regdate,hn,frequency) left join pt.pt c on a.hn=c.hn left join hos.labcode d on a.labcode=d.labcode and a.labname=d.name where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' and  replace(a.labname,char(39),'') in(" + s_my_icode + ") and d.labcode18 is not null union  ";
                    strLabfu += "select 'PCU' dat,a.hn,a.frequency,c.cardid,b.pqueue seq,concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) a_regdate,concat(year(a.regdate),date_format(a.regdate,'-%m-%d')) regdate,d.labcode18,d.labicdtm,a.orderno,a.code_chk_result,c.p_code,a.labcode, @ilist:=a.labname, @ilist:=if(@ilist is null,a.labname,@ilist) as chk, a.labname, a.result_lab  from pcu.result_lab_pcu a left join pcu.pcu_seq b using(regdate,hn,frequency) left join pt.pt c on a.hn=c.hn left join hos.labcode d on a.labcode=d.labcode and a.labname=d.name where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' and  replace(a.labname,char(39),'') in(" + s_my_icode + ") and d.labcode18 is not null ";
                }
                // This call comes before the guard below, so the SQL text is passed on even when
                // the query does not run.
                new datacenter().CreateTextFile("1labfu.txt", strLabfu, "", false);
                // The query runs only when strConPtChornic is non-empty and at least one lab code
                // was found. Otherwise the else branch reports a total of zero.
                if (strConPtChornic!="" && listcode!="")
                {
                    DataSet Labfu = new DataSet();
                    int countup = 0;
                    // The whole statement is lowercased before it runs, including the embedded pcu
                    // code, the dates, the code lists and the date format strings.
                    Labfu = new bsql().BdsHimproServer(strLabfu.ToLower(), "labfu");
                    // The total is set before any progress call, so show_labfu sizes its bar
                    // against the right maximum.
                    intAmo_labfu = Labfu.Tables["labfu"].Rows.Count;
                    if (Labfu.Tables["labfu"].Rows.Count != 0)
                    {
                        for (int i = 0; i < Labfu.Tables["labfu"].Rows.Count; i++)
                        {
                            try
                            {
                                // newrow is filled here and then both added to ds_labfu and sent
                                // on its own. A failure anywhere in this try skips the row, but
                                // the catch still counts it.
                                DataRow newrow = ds_labfu.Tables["labfu"].NewRow();
                                newrow["hospcode"] = strPcuCode;
                                newrow["pid"] = Labfu.Tables["labfu"].Rows[i]["hn"].ToString();
                                newrow["seq"] = Labfu.Tables["labfu"].Rows[i]["seq"].ToString();
                                // a_regdate has the form YYYYMMDDhhmmss, built from year plus
                                // date_format, and its first eight characters give the service
                                // date YYYYMMDD.
                                newrow["date_serv"] = Labfu.Tables["labfu"].Rows[i]["a_regdate"].ToString().Substring(0, 8).Replace("0000-00-00", "").Replace("-", "");
                                newrow["d_update"] = Labfu.Tables["labfu"].Rows[i]["a_regdate"].ToString();
                                // Dashes and underscores are stripped from the card ID, so a
                                // masked value such as 1-2345-_ becomes 12345.
                                newrow["cid"] = Labfu.Tables["labfu"].Rows[i]["cardid"].ToString().Replace("-", "").Replace("_", "");
                                // labicdtm is accepted only with seven characters, and a
                                // six-character code is left-padded with "0", so "123456" becomes
                                // "0123456". Any other length leaves labtest unassigned, and the
                                // row is then dropped at the blank check below.
                                if (Labfu.Tables["labfu"].Rows[i]["labicdtm"].ToString().Length == 7)
                                {
                                    newrow["labtest"] = Labfu.Tables["labfu"].Rows[i]["labicdtm"].ToString();
                                }
                                if (Labfu.Tables["labfu"].Rows[i]["labicdtm"].ToString().Length == 6)
                                {
                                    newrow["labtest"] = "0" + Labfu.Tables["labfu"].Rows[i]["labicdtm"].ToString();
                                }
                                // The result is converted to a number and written with two
                                // decimals, so a result of "45.5" is stored as "45.50".
                                newrow["LABRESULT"] = new butil1().strtonum(Labfu.Tables["labfu"].Rows[i]["result"].ToString()).ToString("0.00");
                                // For labcode18 "14" and "12" the numeric result becomes a band:
                                // below 30 gives "0", 30 to 300 gives "1", and above 300 gives
                                // "2". For example, 45.50 falls in the middle band and becomes
                                // "1". Each later test re-reads the band already written, and
                                // those small values never trigger a higher band.
                                if (Labfu.Tables["labfu"].Rows[i]["labcode18"].ToString() == "14")
                                {
                                    if (new butil1().strtonum(newrow["LABRESULT"].ToString()) < 30) newrow["LABRESULT"] = "0";
                                    if (new butil1().strtonum(newrow["LABRESULT"].ToString()) >= 30 && new butil1().strtonum(newrow["LABRESULT"].ToString()) <= 300) newrow["LABRESULT"] = "1";
                                    if (new butil1().strtonum(newrow["LABRESULT"].ToString()) > 300) newrow["LABRESULT"] = "2";
                                }
                                if (Labfu.Tables["labfu"].Rows[i]["labcode18"].ToString() == "12")
                                {
                                    if (new butil1().strtonum(newrow["LABRESULT"].ToString()) < 30) newrow["LABRESULT"] = "0";
                                    if (new butil1().strtonum(newrow["LABRESULT"].ToString()) >= 30 && new butil1().strtonum(newrow["LABRESULT"].ToString()) <= 300) newrow["LABRESULT"] = "1";
                                    if (new butil1().strtonum(newrow["LABRESULT"].ToString()) > 300) newrow["LABRESULT"] = "2";
                                }
                                    // Rows without a labtest value are neither stored nor sent,
                                    // but they still count toward progress.
                                    if (newrow["labtest"].ToString().Trim() != "" )
                                    {
                                        try
                                        {
                                            // Any exception from Rows.Add, such as a constraint
                                            // violation, is swallowed. The send below still runs
                                            // for that row.
                                            ds_labfu.Tables[0].Rows.Add(newrow);
                                        }
                                        catch
                                        {
                                        }

                                        // An empty clone of the table's schema holds just this
                                        // row, so each record goes to savetoHimpro in its own
                                        // call.
                                        if (chk_send2hdc.Checked)
                                        {
                                            DataTable dt = ds_labfu.Tables[0].Clone();
                                            dt.ImportRow(newrow);
                                            new datacenter().savetoHimpro(dt, "hdc.labfu", "3", "1", 1);
                                        }
                                    }
                                // countup advances once per source row, whether that row was kept
                                // or not, so the bar can reach the total.
                                countup++;
                                try
                                {
                                    // Invoke runs show_labfu on the UI thread. Any exception from
                                    // Invoke, for example after the form has closed, is ignored so
                                    // that the loop keeps going.
                                    this.Invoke(dlg_labfu, new object[] { countup });
                                }
                                catch
                                {
                                }
                                // Each row adds 5 ms, so 2,000 rows add about 10 seconds to the
                                // run.
                                Thread.Sleep(5);
                            }
                            catch
                            {
                                // A row that threw still counts, which keeps countup in step with
                                // the row index.
                                countup++;
                            }

                        }
                        try
                        {
                            // Reporting the total makes show_labfu display "= N" and fill the bar.
                            this.Invoke(dlg_labfu, new object[] { intAmo_labfu });
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        countup = 0;
                        try
                        {
                            this.Invoke(dlg_labfu, new object[] { countup });
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // With nothing to run, a zero total and zero count make the label read "= 0".
                    intAmo_labfu = 0;
                    try
                    {
                        this.Invoke(dlg_labfu, new object[] { 0 });
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // This branch runs when the code list query returns no rows, and it reports zero
                // in the same way.
                intAmo_labfu = 0;
                try
                {
                    this.Invoke(dlg_labfu, new object[] { 0 });
                }
                catch
                {
                }
            }
            // Ends the thread held in t_labfu as the last step of the run.
            t_labfu.Abort();
        }

        /// <summary>
        /// dlg_card is assigned before the thread starts because run_card calls Invoke with it.
        /// Failures while creating or starting the thread are swallowed.
        /// </summary>
        private void start_card()
        {
            dlg_card = show_card;
            try
            {
                t_card = new Thread(run_card);
            }
            catch
            {
            }
            try
            {
                t_card.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Called on the UI thread through Invoke. When i is 35 and intAmo_card is 1200, the label
        /// reads "35 / 1,200". When i equals the total, it reads "= 1,200". Maximum is set before
        /// Value, so Value can reach the new total without being out of range.
        /// </summary>
        private void show_card(int i)
        {
            if (i != intAmo_card)
            {
                txt_card.Text = i.ToString("#,##0") + " / " + intAmo_card.ToString("#,##0");
            }
            else
            {
                txt_card.Text = "= " + i.ToString("#,##0");
            }
            p_card.Maximum = intAmo_card;
            p_card.Value = i;
        }

        /// <summary>
        /// Runs on the thread that start_card created. It first builds a list of people, then reads
        /// their insurance data from populace.persondata, and maps each row into ds_card.
        /// </summary>
        private void run_card()
        {
            DataSet ds;

            if (!chk_pop.Checked)
            {
                // When chk_pop is unchecked, the list holds every hn seen in the date range across
                // OPD and PCU visits, vaccinations, ANC and IPD discharges. It also holds every hn
                // in pt.ptclinic with chk=1, whatever its dates. UNION removes duplicates, and the
                // result is one quoted, comma-separated string.
                string strPid = "set session group_concat_max_len = 20000000;  select group_concat(char(39),hn,char(39) separator ',') as pid from (select hn from opd.opd where regdate between '" + strDate1 + "' and '" + strDate2 + "' union select hn from pcu.pcu where regdate between '" + strDate1 + "' and '" + strDate2 + "' union select hn from opd.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union select hn from pcu.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union select hn from pcu.anc where regdate between '" + strDate1 + "' and '" + strDate2 + "' union select hn from opd.anc where regdate between '" + strDate1 + "' and '" + strDate2 + "' union select hn from opd.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union select hn from pcu.ptvaccine where regdate between '" + strDate1 + "' and '" + strDate2 + "' union select hn from pt.ptclinic where chk=1 union select hn from ipd.ipd where datedsc between '" + strDate1 + "' and '" + strDate2 + "' group by hn order by hn ) as bb";

                ds = new bsql().BdsHimproServer(strPid, "s");
            }
            else
            {
                // When chk_pop is checked, the list covers every p_code in pcu.person, with no
                // date limit.
                string strPid = "set session group_concat_max_len = 20000000;  select group_concat(char(39),p_code,char(39) separator ',') as pid from pcu.person ";
                ds = new bsql().BdsHimproServer(strPid, "s");
            }
            // The list is placed inside the IN clause below and compared with pcu.person.p_code.
            // Rows whose pttype is a single space are excluded.
            string strHN = ds.Tables[0].Rows[0]["pid"].ToString();
            string strSql = "select a.p_code,a.id_card,b.datatype,b.pttype,b.hospmain,b.hospsub,cast(b.datein as char) datein,cast(b.dateexp as char) dateexp,b.cardid,cast(b.updata as char) updata from pcu.person a inner join populace.persondata b on a.id_card=b.pid where b.pttype <>' ' and a.p_code in(" + strHN + ")";
            new datacenter().CreateTextFile("1card.txt", strSql, "", true);
            DataSet dt1 = new DataSet();
            int countup = 0;
            dt1 = new bsql().BdsHimproServer(strSql.ToLower(), "card");
            // The total is set before the loop, so every progress call sees the final maximum.
            intAmo_card = dt1.Tables["card"].Rows.Count;
            if (dt1.Tables["card"].Rows.Count != 0)
            {
                for (int i = 0; i < dt1.Tables["card"].Rows.Count; i++)
                {
                    try
                    {
                        DataRow newrow = ds_card.Tables["card"].NewRow();
                        newrow["hospcode"] = strPcuCode;
                        newrow["pid"] = dt1.Tables["card"].Rows[i]["p_code"].ToString();
                        // The dashes are removed and "000000" is appended, then the value is cut
                        // to 14 characters. A date-only value such as YYYY-MM-DD therefore becomes
                        // YYYYMMDD000000. An empty updata gives only six characters, so Substring
                        // throws and the row is skipped and counted.
                        newrow["d_update"] = (dt1.Tables["card"].Rows[i]["updata"].ToString().Replace("-", "") + "000000").Substring(0, 14);
                        newrow["INSTYPE_OLD"] = dt1.Tables["card"].Rows[i]["pttype"].ToString();
                        // The trimmed, uppercased datatype is matched against eight fixed codes,
                        // some of which share a target value. A datatype matching none of them
                        // leaves INSTYPE_NEW unassigned.
                        if (dt1.Tables["card"].Rows[i]["datatype"].ToString().Trim().ToUpper() == "WEL") newrow["INSTYPE_NEW"] = "0100";
                        if (dt1.Tables["card"].Rows[i]["datatype"].ToString().Trim().ToUpper() == "UCS") newrow["INSTYPE_NEW"] = "0100";
                        if (dt1.Tables["card"].Rows[i]["datatype"].ToString().Trim().ToUpper() == "BFC") newrow["INSTYPE_NEW"] = "1900";
                        if (dt1.Tables["card"].Rows[i]["datatype"].ToString().Trim().ToUpper() == "FRG") newrow["INSTYPE_NEW"] = "8400";
                        if (dt1.Tables["card"].Rows[i]["datatype"].ToString().Trim().ToUpper() == "OFC") newrow["INSTYPE_NEW"] = "1100";
                        if (dt1.Tables["card"].Rows[i]["datatype"].ToString().Trim().ToUpper() == "SSS") newrow["INSTYPE_NEW"] = "4200";
                        if (dt1.Tables["card"].Rows[i]["datatype"].ToString().Trim().ToUpper() == "SFC") newrow["INSTYPE_NEW"] = "4200";
                        if (dt1.Tables["card"].Rows[i]["datatype"].ToString().Trim().ToUpper() == "SOF") newrow["INSTYPE_NEW"] = "4200";
                        newrow["main"] = dt1.Tables["card"].Rows[i]["hospmain"].ToString();
                        newrow["sub"] = dt1.Tables["card"].Rows[i]["hospsub"].ToString();
                        // STARTDATE is set only when datein is not the all-zero date, so a zero
                        // date leaves the column unassigned.
                        if (dt1.Tables["card"].Rows[i]["datein"].ToString().Replace("-", "") != "00000000") newrow["STARTDATE"] = dt1.Tables["card"].Rows[i]["datein"].ToString().Replace("-", "");
                        try
                        {
                            newrow["EXPIREDATE"] = dt1.Tables["card"].Rows[i]["dateexp"].ToString().Replace("-", "");
                        }
                        catch
                        {
                        }
                        // EXPIREDATE takes the dateexp digits above, and an all-zero date is
                        // replaced here with an empty string.
                        if (dt1.Tables["card"].Rows[i]["dateexp"].ToString().Replace("-", "") == "00000000") newrow["EXPIREDATE"] = "";
                        newrow["INSID"] = dt1.Tables["card"].Rows[i]["cardid"].ToString();

                        try
                        {
                            ds_card.Tables[0].Rows.Add(newrow);
                        }
                        catch
                        {
                        }

                        // The single row is copied into a clone of ds_card's schema and sent to
                        // hdc.card, even when the Rows.Add above failed.
                        if (chk_send2hdc.Checked)
                        {
                            DataTable dt = ds_card.Tables[0].Clone();
                     
                            dt.ImportRow(newrow);

                            new datacenter().savetoHimpro(dt, "hdc.card","3","1",1);
                        }

                        countup++;
                        try
                        {
                            this.Invoke(dlg_card, new object[] { countup });
                        }
                        catch
                        {
                        }
                        Thread.Sleep(5);
                    }
                    catch
                    {
                        countup++;
                    }
                }
                try
                {
                    this.Invoke(dlg_card, new object[] { intAmo_card });
                }
                catch
                {
                }
            }
            else
            {
                countup = 0;
                try
                {
                    this.Invoke(dlg_card, new object[] { countup });
                }
                catch
                {
                }
            }
            // t_card is the thread that start_card created for this method, so the method aborts
            // its own thread as its final step.
            t_card.Abort();
        }


        /// <summary>
        /// Assigns dlg_death before starting the run_death thread, since run_death calls Invoke
        /// with it.
        /// </summary>
        private void start_death()
        {
            dlg_death = show_death;
            try
            {
                t_death = new Thread(run_death);
            }
            catch { }
            try
            {
                t_death.Start();
            }
            catch { }
        }
        /// <summary>
        /// Shows "count / total" while i differs from intAmo_death and "= total" once they match.
        /// It sets Maximum before Value so that Value stays within range.
        /// </summary>
        private void show_death(int i)
        {
            if (i != intAmo_death)
            {
                txt_death.Text = i.ToString("#,##0") + " / " + intAmo_death.ToString("#,##0");
            }
            else
            {
                txt_death.Text = "= " + i.ToString("#,##0");
            }
            p_death.Maximum = intAmo_death;
            p_death.Value = i;
        }
        /// <summary>
        /// Reads pt.ptdead records registered in the date range and maps each one into ds_death.
        /// When no rows come back, the else branch reports zero. When rows do come back, the last
        /// progress call carries the final countup.
        /// </summary>
        private void run_death()
        {
            string strPdeath = "";
            // a_deaddate and a_regdate come out as YYYYMMDD. d_update comes out as YYYYMMDDhhmmss.
            // cid comes from pt.pt by hn, and is null when the join finds no row.
            string strSql = "select a.*,concat(year(a.regdate),date_format(a.regdate,'%m%d')) a_regdate,concat(year(a.date_dead),date_format(a.date_dead,'%m%d')) a_deaddate,b.cardid cid,b.p_code pid,concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) d_update from pt.ptdead a left join pt.pt b on a.hn=b.hn where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' ";
            new datacenter().CreateTextFile("1death.txt", strSql, "", false);
            DataSet dt1 = new DataSet();
            int countup = 0;
            dt1 = new bsql().BdsHimproServer(strSql.ToLower(), "death");
            intAmo_death = dt1.Tables["death"].Rows.Count;
            if (dt1.Tables["death"].Rows.Count != 0)
            {
                for (int i = 0; i < dt1.Tables["death"].Rows.Count; i++)
                {
                    try
                    {
                        // pdeath is reset to "2" for every row, so a cause code matching neither
                        // test below keeps "2".
                        strPdeath = "2";
                        DataRow newrow = ds_death.Tables["death"].NewRow();
                        newrow["hospcode"] = strPcuCode;
                        // pid takes the hn column.
                        newrow["pid"] = dt1.Tables["death"].Rows[i]["hn"].ToString();
                        newrow["cid"] = dt1.Tables["death"].Rows[i]["cid"].ToString().Replace("_", "").Replace("-", "").Replace(" ", "");

                        newrow["d_update"] = dt1.Tables["death"].Rows[i]["d_update"].ToString();
                        newrow["ddeath"] = dt1.Tables["death"].Rows[i]["a_deaddate"].ToString();
                        newrow["cdeath_a"] = dt1.Tables["death"].Rows[i]["icd10"].ToString();
        
                        newrow["cdeath"] = dt1.Tables["death"].Rows[i]["icd10"].ToString();
                        
                        if (dt1.Tables["death"].Rows[i]["cause"].ToString() == "024" || dt1.Tables["death"].Rows[i]["cause"].ToString() == "010") { strPdeath = "2"; }//ไม่ต้องสือบสวน
                        // This test runs after the one above, so cause "024", which appears in
                        // both lists, ends with pdeath "1". Causes "010" and unmatched codes keep
                        // "2".
                        if (dt1.Tables["death"].Rows[i]["cause"].ToString() == "011" || dt1.Tables["death"].Rows[i]["cause"].ToString() == "025" || dt1.Tables["death"].Rows[i]["cause"].ToString() == "024") { strPdeath = "1"; }//ต้องสอบสวน
                        newrow["pdeath"] = strPdeath;

                        try
                        {
                            ds_death.Tables[0].Rows.Add(newrow);
                        }
                        catch
                        {
                        }

                        // Each death row is sent to hdc.death in its own call, using a one-row
                        // clone of the table.
                        if (chk_send2hdc.Checked)
                        {
                            DataTable dt = ds_death.Tables[0].Clone();
        
                            dt.ImportRow(newrow);

                            new datacenter().savetoHimpro(dt, "hdc.death", "3", "1", 1);
                        }

                        countup++;
                        try
                        {
                            this.Invoke(dlg_death, new object[] { countup });
                        }
                        catch
                        {
                        }
                        Thread.Sleep(5);
                    }
                    catch
                    {
                        countup++;
                    }
                }
            }
            else
            {
                countup = 0;
                try
                {
                    this.Invoke(dlg_death, new object[] { countup });
                }
                catch
                {
                }
            }
            // t_death holds the thread that start_death created, so this aborts the running thread
            // as its final step.
            t_death.Abort();
        }


        /// <summary>
        /// Assigns dlg_fp, which run_fp invokes for progress, and then starts the t_fp thread.
        /// </summary>
        private void start_fp()
        {
            dlg_fp = show_fp;
            try
            {
                t_fp = new Thread(run_fp);
            }
            catch { }
            try
            {
                t_fp.Start();
            }
            catch { }
        }
        /// <summary>
        /// Updates the fp label and bar on the UI thread. Setting Maximum first lets Value equal
        /// the new total.
        /// </summary>
        private void show_fp(int i)
        {
            if (i != intAmo_fp)
            {
                txt_fp.Text = i.ToString("#,##0") + " / " + intAmo_fp.ToString("#,##0");
            }
            else
            {
                txt_fp.Text = "= " + i.ToString("#,##0");
            }
            p_fp.Maximum = intAmo_fp;
            p_fp.Value = i;
        }
        /// <summary>
        /// Collects family-planning visits from both pcu.fp and opd.fp in the date range and maps
        /// each one into ds_fp. pcu_seq is joined on regdate and hn only.
        /// </summary>
        private void run_fp()
        {
            string  strSql = "select a.pcucode,a.regdate,a.hn,a.code fptype,a.amount,cast(a.regdate as char) a_regdate,c.p_code,c.cardid,b.pqueue seq from pcu.fp a left join pcu.pcu_seq b on a.regdate=b.regdate and a.hn=b.hn  left join pt.pt c on a.hn=c.hn where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' union select a.pcucode,a.regdate,a.hn,a.code fptype,a.amount,cast(a.regdate as char) a_regdate,c.p_code,c.cardid,b.pqueue seq  from opd.fp a left join pcu.pcu_seq b on a.regdate=b.regdate and a.hn=b.hn  left join pt.pt c on a.hn=c.hn where a.regdate between '" + strDate1 + "' and '" + strDate2 + "'  ";
            new datacenter().CreateTextFile("1fp.txt", strSql, "", false);
            DataSet dt1 = new DataSet();
            int countup = 0;
            dt1 = new bsql().BdsHimproServer(strSql.ToLower(), "fp");
            intAmo_fp = dt1.Tables["fp"].Rows.Count;
            if (dt1.Tables["fp"].Rows.Count != 0)
            {
                for (int i = 0; i < dt1.Tables["fp"].Rows.Count; i++)
                {
                    try
                    {
                        DataRow newrow = ds_fp.Tables["fp"].NewRow();
                        newrow["hospcode"] = strPcuCode;
                        newrow["pid"] = dt1.Tables["fp"].Rows[i]["hn"].ToString();
                        newrow["cid"] = dt1.Tables["fp"].Rows[i]["cardid"].ToString().Replace("_", "").Replace("-", "").Replace(" ", "");
                        // a_regdate is regdate cast to text. Removing the dashes and keeping eight
                        // characters turns YYYY-MM-DD into YYYYMMDD. The later replaces have no
                        // effect once the dashes are gone.
                        newrow["date_serv"] = dt1.Tables["fp"].Rows[i]["a_regdate"].ToString().Replace("-", "").Substring(0, 8).Replace("0000-00-00", "").Replace("-", "");
                        newrow["seq"] = dt1.Tables["fp"].Rows[i]["seq"].ToString();
                        // The method code becomes an int. A value that strtoint turns into 0
                        // becomes 1, and 6 becomes 7.
                        newrow["fptype"] = new butil1().strtoint(dt1.Tables["fp"].Rows[i]["fptype"].ToString());
                        if (new butil1().strtoint(dt1.Tables["fp"].Rows[i]["fptype"].ToString()) == 0 )
                        { 
                            newrow["fptype"] = 1;
                        }
                        if (new butil1().strtoint(dt1.Tables["fp"].Rows[i]["fptype"].ToString()) == 6 )
                        { 
                            newrow["fptype"] = 7;
                        }
                        // Only the first character of the result is kept, so 12 becomes "1" and 7
                        // stays "7".
                        newrow["fptype"] = newrow["fptype"].ToString().Substring(0, 1);
                        newrow["fpplace"] = strPcuCode;
                        newrow["provider"] = "";
                        // The time part is fixed at noon, so a date-only regdate gives
                        // YYYYMMDD120000.
                        newrow["d_update"] = dt1.Tables["fp"].Rows[i]["a_regdate"].ToString().Replace("-", "") + "120000";

                        try
                        {
                            ds_fp.Tables[0].Rows.Add(newrow);
                        }
                        catch
                        {
                        }

                        if (chk_send2hdc.Checked)
                        {
                            DataTable dt = ds_fp.Tables[0].Clone();

                            dt.ImportRow(newrow);

                            new datacenter().savetoHimpro(dt, "hdc.fp", "3", "1", 1);
                        }

                        countup++;
                        try
                        {
                            this.Invoke(dlg_fp, new object[] { countup});
                        }
                        catch
                        {
                        }
                        Thread.Sleep(5);
                    }
                    catch
                    {
                        countup++;
                    }

                    // Reports countup after every row, including rows whose processing threw and
                    // was counted in the catch above.
                    try
                    {
                        this.Invoke(dlg_fp, new object[] { countup });
                    }
                    catch
                    {
                    }
                }
                try
                {
                    this.Invoke(dlg_fp, new object[] { intAmo_fp });
                }
                catch
                {
                }
            }
            else
            {
                countup = 0;
                try
                {
                    this.Invoke(dlg_fp, new object[] { countup });
                }
                catch
                {
                }
            }
            t_fp.Abort();
        }


        /// <summary>
        /// Assigns dlg_chronic before starting the t_chronic thread that invokes it.
        /// </summary>
        private void start_chronic()
        {
            dlg_chronic = show_chronic;
            try
            {
                t_chronic = new Thread(run_chronic);
            }
            catch { }
            try
            {
                t_chronic.Start();
            }
            catch { }
        }
        /// <summary>
        /// Updates the chronic label and progress bar on the UI thread, showing "= total" once i
        /// reaches intAmo_chronic.
        /// </summary>
        private void show_chronic(int i)
        {
            if (i != intAmo_chronic)
            {
                txt_chronic.Text = i.ToString("#,##0") + " / " + intAmo_chronic.ToString("#,##0");
            }
            else
            {
                txt_chronic.Text = "= " + i.ToString("#,##0");
            }
            p_chronic.Maximum = intAmo_chronic;
            p_chronic.Value = i;
        }
        /// <summary>
        /// Clears the all-zero-date rows in hosdata.f18_chronic, then reads the clinic
        /// registrations in pt.ptclinic with chk=1 and maps each one into ds_chronic.
        /// </summary>
        private void run_chronic()
        {
            // The delete runs on every call, before the select and whichever checkbox is set.
            new bsql().mycmdhimpro("delete from hosdata.f18_chronic where datedx='00000000'");
            string strSql = "";

            // chkChronicAll takes every registered patient. Otherwise only those whose dateadm
            // falls in strDate1 to strDate2 are taken.
            if (chkChronicAll.Checked)
            {
                // std_cau converts dsc_cause into a two-digit code. A null value gives '03',
                // CLDSC1 to CLDSC6 each give their own code, and any other value gives ''. datedsc
                // is null for the all-zero date.
                strSql = "select concat(year(now()),date_format(now(),'%m-%d')) date_update,concat(year(now()),date_format(now(),'%m%d%H%i%s')) d_update,concat(year(a.dateregno),'-',date_format(a.dateregno,'%m-%d')) dateregno,concat(year(a.dateadm),date_format(a.dateadm,'-%m-%d')) dateadm,a.hn,a.icd10,a.clinicno,if(a.datedsc='0000-00-00',null,concat(year(a.datedsc),date_format(a.datedsc,'-%m-%d'))) datedsc,a.dsc_cause,replace(b.cardid,'-','') cid,b.p_code,if (a.dsc_cause is null,'03',if(a.dsc_cause ='CLDSC1','02',if(a.dsc_cause ='CLDSC2','06',if(a.dsc_cause ='CLDSC3','10',if(a.dsc_cause ='CLDSC4','04',if(a.dsc_cause ='CLDSC5','08',if(a.dsc_cause ='CLDSC6','01',''))))))) as std_cau,a.hosdx from pt.ptclinic a left join pt.pt b on a.hn=b.hn  where a.chk=1;";               
            }
            else
            {
                strSql = "select concat(year(now()),date_format(now(),'%m-%d')) date_update,concat(year(now()),date_format(now(),'%m%d%H%i%s')) d_update,concat(year(a.dateregno),'-',date_format(a.dateregno,'%m-%d')) dateregno,concat(year(a.dateadm),date_format(a.dateadm,'-%m-%d')) dateadm,a.hn,a.icd10,a.clinicno,if(a.datedsc='0000-00-00',null,concat(year(a.datedsc),date_format(a.datedsc,'-%m-%d'))) datedsc,a.dsc_cause,replace(b.cardid,'-','') cid,b.p_code,if (a.dsc_cause is null,'03',if(a.dsc_cause ='CLDSC1','02',if(a.dsc_cause ='CLDSC2','06',if(a.dsc_cause ='CLDSC3','10',if(a.dsc_cause ='CLDSC4','04',if(a.dsc_cause ='CLDSC5','08',if(a.dsc_cause ='CLDSC6','01',''))))))) as std_cau,a.hosdx from pt.ptclinic a left join pt.pt b on a.hn=b.hn  where a.chk=1 and a.dateadm between '" + strDate1 + "' and '" + strDate2 + "' ;";
            }
            new datacenter().CreateTextFile("1chronic.txt", strSql, "", true);
            DataSet dt1 = new DataSet();
            int countup = 0;
            dt1 = new bsql().BdsHimproServer(strSql.ToLower(), "chronic");
            intAmo_chronic = dt1.Tables["chronic"].Rows.Count;
            if (dt1.Tables["chronic"].Rows.Count != 0)
            {
                for (int i = 0; i < dt1.Tables["chronic"].Rows.Count; i++)
                {
                    try
                    {
                        // The diagnosing hospital is hosdx when that is non-empty, and it falls
                        // back to strPcuCode.
                        string hdx = strPcuCode;
                        if (dt1.Tables["chronic"].Rows[i]["hosdx"].ToString() != "") hdx = dt1.Tables["chronic"].Rows[i]["hosdx"].ToString();
                        DataRow newrow = ds_chronic.Tables["chronic"].NewRow();
                        newrow["hospcode"] = strPcuCode;
                        newrow["pid"] = dt1.Tables["chronic"].Rows[i]["hn"].ToString();
                        newrow["cid"] = dt1.Tables["chronic"].Rows[i]["cid"].ToString().Replace("_", "");
                        
                        newrow["chronic"] = dt1.Tables["chronic"].Rows[i]["icd10"].ToString().Replace(".", "").ToUpper();
                        // dateadm arrives as YYYY-MM-DD and leaves as YYYYMMDD. For date_disch, a
                        // null datedsc becomes "".
                        newrow["date_diag"] = dt1.Tables["chronic"].Rows[i]["dateadm"].ToString().Replace("-", "").Replace("0000-00-00", "").Replace("-", "");
                        newrow["date_disch"] = dt1.Tables["chronic"].Rows[i]["datedsc"].ToString().Replace("-", "").Replace("0000-00-00", "").Replace("-", "");
                        newrow["hosp_rx"] = strPcuCode;
                        // hosp_dx is filled only when strChkClinic is "0". Otherwise the column is
                        // left unassigned.
                        if (strChkClinic == "0") newrow["hosp_dx"] = hdx;
                        newrow["typedisch"] = dt1.Tables["chronic"].Rows[i]["std_cau"].ToString();
                        // This overwrites the value set above, so the stored cid is the query's
                        // value: dashes removed by REPLACE, underscores kept.
                        newrow["cid"] = dt1.Tables["chronic"].Rows[i]["cid"].ToString();
                        
                        newrow["d_update"] = dt1.Tables["chronic"].Rows[i]["d_update"].ToString().Replace("-","");
                        try
                        {
                            // Rows with an empty ICD-10 code are not stored, and the same test
                            // below keeps them from being sent.
                            if (newrow["chronic"].ToString() != "") ds_chronic.Tables[0].Rows.Add(newrow);
                        }
                        catch
                        {
                        }

                        if (chk_send2hdc.Checked)
                        {
                            DataTable dt = ds_chronic.Tables[0].Clone();
                            dt.ImportRow(newrow);
                            // The clone receives the row either way, but savetoHimpro is called
                            // only when chronic is non-empty.
                            if (newrow["chronic"].ToString() != "") new datacenter().savetoHimpro(dt, "hdc.chronic", "3", "1", 1);
                        }

                        countup++;
                        try
                        {
                            this.Invoke(dlg_chronic, new object[] { countup });
                        }
                        catch
                        {
                        }
                        Thread.Sleep(5);
                    }
                    catch
                    {
                        countup++;
                    }
                }
                try
                {
                    this.Invoke(dlg_chronic, new object[] { intAmo_chronic });
                }
                catch
                {
                }
            }
            else
            {
                countup = 0;
                try
                {
                    this.Invoke(dlg_chronic, new object[] { countup });
                }
                catch
                {
                }
            }
            t_chronic.Abort();
        }

        /// <summary>
        /// Assigns dlg_women before starting the t_women thread that invokes it.
        /// </summary>
        private void start_women()
        {
            dlg_women = show_women;
            try
            {
                t_women = new Thread(run_women);
            }
            catch { }
            try
            {
                t_women.Start();
            }
            catch { }
        }
        /// <summary>
        /// Updates the women label and progress bar on the UI thread. The total is the number of
        /// source rows, not the number of women added.
        /// </summary>
        private void show_women(int i)
        {
            if (i != intAmo_women)
            {
                txt_women.Text = i.ToString("#,##0") + " / " + intAmo_women.ToString("#,##0");
            }
            else
            {
                txt_women.Text = "= " + i.ToString("#,##0");
            }
            p_women.Maximum = intAmo_women;
            p_women.Value = i;
        }
        private void run_women()
        {
            // Rows come newest first for each hn, and only the first row of each hn is kept, so
            // each woman's method is that of her last family-planning visit in the range.
            string strSql = "select a.hn,a.code fptype,cast(a.regdate as char) a_regdate,c.cardid from pcu.fp a left join pt.pt c on a.hn=c.hn where a.regdate between @date1 and @date2 union select a.hn,a.code fptype,cast(a.regdate as char) a_regdate,c.cardid from opd.fp a left join pt.pt c on a.hn=c.hn where a.regdate between @date1 and @date2 order by hn,a_regdate desc ";
            new datacenter().CreateTextFile("1women.txt", strSql, "", false);
            DataSet dt1 = new DataSet();
            int countup = 0;
            // The date range is passed as MySQL parameters rather than spliced into the text, and
            // the statement is not lowercased.
            dt1 = new bsql().BdsHimproServer(strSql, "women", new MySqlParameter("@date1", strDate1), new MySqlParameter("@date2", strDate2));
            intAmo_women = dt1.Tables["women"].Rows.Count;
            if (dt1.Tables["women"].Rows.Count != 0)
            {
                for (int i = 0; i < dt1.Tables["women"].Rows.Count; i++)
                {
                    try
                    {
                        // A new hn starts a new woman. Further rows with the same hn are skipped
                        // but still counted, so three visits by one woman add one row and advance
                        // countup by three.
                        if (i == 0 || dt1.Tables["women"].Rows[i]["hn"].ToString() != dt1.Tables["women"].Rows[i - 1]["hn"].ToString())
                        {
                            DataRow newrow = ds_women.Tables["women"].NewRow();
                            newrow["hospcode"] = strPcuCode;
                            newrow["pid"] = dt1.Tables["women"].Rows[i]["hn"].ToString();
                            newrow["cid"] = dt1.Tables["women"].Rows[i]["cardid"].ToString().Replace("-", "").Replace("_", "");
                            newrow["fptype"] = new butil1().strtoint(dt1.Tables["women"].Rows[i]["fptype"].ToString());
                            if (new butil1().strtoint(dt1.Tables["women"].Rows[i]["fptype"].ToString()) == 0)
                            {
                                newrow["fptype"] = 1;
                            }
                            if (new butil1().strtoint(dt1.Tables["women"].Rows[i]["fptype"].ToString()) == 6)
                            {
                                newrow["fptype"] = 7;
                            }
                            // As in run_fp, 0 becomes 1 and 6 becomes 7, and only the first
                            // character of the method code is kept.
                            newrow["fptype"] = newrow["fptype"].ToString().Substring(0, 1);
                            newrow["d_update"] = dt1.Tables["women"].Rows[i]["a_regdate"].ToString().Replace("-", "") + "120000";

                            try
                            {
                                ds_women.Tables[0].Rows.Add(newrow);
                            }
                            catch
                            {
                            }

                            if (chk_send2hdc.Checked)
                            {
                                DataTable dt = ds_women.Tables[0].Clone();

                                dt.ImportRow(newrow);

                                new datacenter().savetoHimpro(dt, "hdc.women", "3", "1", 1);
                            }
                        }

                        // countup advances once per source row, so the bar ends at intAmo_women
                        // even though fewer rows were added.
                        countup++;
                        try
                        {
                            this.Invoke(dlg_women, new object[] { countup });
                        }
                        catch
                        {
                        }
                        Thread.Sleep(5);
                    }
                    catch
                    {
                        countup++;
                    }
                }
                try
                {
                    this.Invoke(dlg_women, new object[] { intAmo_women });
                }
                catch
                {
                }
            }
            else
            {
                countup = 0;
                try
                {
                    this.Invoke(dlg_women, new object[] { countup });
                }
                catch
                {
                }
            }
            // t_women is the thread that start_women started for this method, so the run ends by
            // aborting its own thread.
            t_women.Abort();
        }
    }

}        
