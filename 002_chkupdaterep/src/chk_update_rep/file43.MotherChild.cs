/*
 * Pulls maternal and child health records for unit strPcuCode and the range strDate1 to strDate2
 * from the opd and pcu schemas into the ds_ DataSets. When chk_send2hdc is checked, it also sends
 * every kept row to the matching hdc table. For a section X, start_X binds dlg_X to show_X and
 * runs run_X on a new thread. run_X queries both schemas, sets intAmo_X to the result count, maps
 * each row into ds_X and reports progress through this.Invoke(dlg_X, ...). show_X redraws txt_X
 * and p_X on the UI thread, so intAmo_X must be set before the first Invoke.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using MySql.Data.MySqlClient;

namespace chk_update_rep
{
    public partial class file43 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds vaccination rows for ds_epi from two vaccine tables, one in opd and one in pcu,
        /// and sends each one to hdc.epi when chk_send2hdc is checked. It runs on a worker thread
        /// and reaches the form only through this.Invoke(dlg_epi, ...), which show_epi-style
        /// handlers expect. The count in intAmo_epi and the per-row counter voutput together drive
        /// the progress display.
        /// </summary>
        private void run_epi()
        {
            // a_regdate is regdate written as four-digit year, then two-digit month, day, hour,
            // minute and second, which gives 14 characters.
            string mySql = "select a.regdate,a.hn,a.frequency,d.cardid cid,a.code,b.queue,c.pqueue,d.p_code,a.hserv,";
            mySql = mySql + "concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) a_regdate,e.thocode,a.officer from opd.ptvaccine a ";
            mySql = mySql + "left join opd.oqueue b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency ";
            // Both halves of the UNION filter the same way: the unit code equals strPcuCode and
            // regdate lies within strDate1..strDate2. Each value is passed through sqlstr, so a
            // quote inside it is doubled and stays inside the literal.
            mySql = mySql + " left join pt.pt d on a.hn=d.hn left join hos.vaccine e on a.code=e.code where a.pcucode='" + sqlstr(this.strPcuCode) + "' and a.regdate between '" + sqlstr(this.strDate1) + "' and '" + sqlstr(this.strDate2) + "' ";
            mySql = mySql + " and left(a.hn,1)<>'x' union ";
            mySql = mySql + "select a.regdate,a.hn,a.frequency,d.cardid cid,a.code,b.queue,c.pqueue,d.p_code,a.hserv,concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) a_regdate,e.thocode,a.officer from pcu.ptvaccine a ";
            mySql = mySql + "left join pcu.pqueue b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency ";
            mySql = mySql + " left join pt.pt d on a.hn=d.hn left join hos.vaccine e on a.code=e.code where a.pcucode='" + sqlstr(this.strPcuCode) + "' and a.regdate between '" + sqlstr(this.strDate1) + "' and '" + sqlstr(this.strDate2) + "' ";
            // In MySQL this GROUP BY belongs to the second SELECT only. The opd half is
            // deduplicated only by UNION's own removal of identical rows.
            mySql = mySql + " and left(a.hn,1)<>'x' group by regdate,hn,code ";
            // The full query text is handed to CreateTextFile under the name 1epi.txt before it
            // runs, so the exact SQL that was executed can be inspected afterwards.
            new datacenter().CreateTextFile("1epi.txt", mySql, "", true);

            DataSet mySql_DataSet = new DataSet();
            int voutput = 0;
            string pcucode = "";
            // The whole query is lowercased, including the literal values spliced into it, so
            // strPcuCode and the dates reach the server in lower case.
            mySql_DataSet = new bsql().BdsHimproServer(mySql.ToLower(), "epi");
            // intAmo_epi must be assigned before any Invoke, because the progress handler uses it
            // as the bar's Maximum and as the 'finished' marker.
            this.intAmo_epi = mySql_DataSet.Tables["epi"].Rows.Count;
            if (mySql_DataSet.Tables["epi"].Rows.Count != 0)
            {
                for (int ii = 0; ii < mySql_DataSet.Tables["epi"].Rows.Count; ii++)
                {
                    try
                    {
                        // An empty hserv falls back to this unit's code. For example, hserv ""
                        // gives vaccineplace = strPcuCode, while a non-empty hserv is copied as it
                        // is. pcucode lives outside the loop, so after the loop it holds the last
                        // processed row's value.
                        if (mySql_DataSet.Tables[0].Rows[ii]["hserv"].ToString() != "") pcucode = mySql_DataSet.Tables[0].Rows[ii]["hserv"].ToString();
                        else pcucode = this.strPcuCode;
                        DataRow thisRow = ds_epi.Tables[0].NewRow();
                        thisRow["hospcode"] = this.strPcuCode;
                        thisRow["pid"] = mySql_DataSet.Tables[0].Rows[ii]["hn"].ToString();
                        thisRow["seq"] = mySql_DataSet.Tables[0].Rows[ii]["pqueue"].ToString();
                        // Only the first 8 characters of a_regdate are kept, i.e. year, month and
                        // day; the time part is dropped. The "0000-00-00" and "-" replacements do
                        // not change a value that is already all digits.
                        thisRow["date_serv"] = mySql_DataSet.Tables[0].Rows[ii]["a_regdate"].ToString().Substring(0, 8).Replace("0000-00-00", "").Replace("-", "");
                        thisRow["vaccinetype"] = mySql_DataSet.Tables[0].Rows[ii]["thocode"].ToString();
                        thisRow["vaccineplace"] = pcucode;

                        // d_update keeps all 14 characters of a_regdate, so it carries the time of
                        // day that date_serv drops.
                        thisRow["d_update"] = mySql_DataSet.Tables[0].Rows[ii]["a_regdate"].ToString();
                        // The officer login is converted by user2userid before it is stored as
                        // provider.
                        thisRow["provider"] = new butil1().user2userid(mySql_DataSet.Tables[0].Rows[ii]["officer"].ToString());
                        // Dashes and underscores are removed from the card id, so "1-2345_6"
                        // becomes "123456".
                        thisRow["cid"] = mySql_DataSet.Tables[0].Rows[ii]["cid"].ToString().Replace("-", "").Replace("_", "");
                        try
                        {
                            // If adding the row to ds_epi throws, for example on a constraint, the
                            // exception is swallowed and processing goes on to the send step with
                            // the same thisRow.
                            ds_epi.Tables[0].Rows.Add(thisRow);
                        }
                        catch
                        {
                        }
                        // Clone copies only the schema of ds_epi's table, and ImportRow puts this
                        // single row into that copy. Each record is therefore sent to hdc.epi as
                        // its own one-row table, with one savetoHimpro call per row.
                        if (this.chk_send2hdc.Checked == true)
                        {
                            DataTable Table_inserted = ds_epi.Tables[0].Clone();
                            Table_inserted.ImportRow(thisRow);
                            new datacenter().savetoHimpro(Table_inserted, "hdc.epi", "3", "1", 1);
                        }

                        // voutput counts rows handled, and the catch below counts failed rows too.
                        // With 10 rows of which 2 throw, voutput still ends at 10.
                        voutput++;
                        try
                        {
                            // Invoke blocks this worker until the UI thread has run show_ for the
                            // count. Any exception from it, such as a closed form or a bar Value
                            // above Maximum, is swallowed so the loop keeps going.
                            this.Invoke(dlg_epi, new object[] { voutput });
                        }
                        catch
                        {
                        }
                        // The pause adds at least 5 ms per row, so 2,000 rows spend at least 10
                        // seconds sleeping.
                        System.Threading.Thread.Sleep(5);
                    }
                    catch
                    {
                        // A row that throws anywhere above is skipped, but it still advances the
                        // counter so progress reaches the total.
                        voutput++;
                    }
                }
                for (int i = 0; i < ds_epi.Tables[0].Rows.Count; i++)
                {
                    // The test reads pcucode, not row i, so it gives the same answer for every i.
                    // It is true only when the last value assigned to pcucode was empty, which
                    // needs both hserv and strPcuCode to be empty.
                    if (pcucode == "")
                    {
                        ds_epi.Tables[0].Rows[i].Delete();
                    }
                }
                // With checkDup checked, one extra report of total minus one is sent before the
                // final one. For 50 rows the display shows "49 / 50" and then "= 50".
                if (checkDup.Checked == true)
                {
                    try
                    {
                        this.Invoke(dlg_epi, new object[] { intAmo_epi - 1 });
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // Reporting exactly intAmo_epi makes the handler switch to its "= n" form,
                    // which marks the section as finished.
                    this.Invoke(dlg_epi, new object[] { intAmo_epi });
                }
                catch
                {
                }
            }
            else
            {
                // With no rows, reporting 0 against intAmo_epi = 0 matches the total, so the
                // display reads "= 0".
                voutput = 0;
                try
                {
                    this.Invoke(dlg_epi, new object[] { voutput });
                }
                catch
                {
                }
            }
            // The worker ends by aborting t_epi. When that field holds the current thread, the
            // abort is raised right here and nothing after it runs.
            t_epi.Abort();
        }

        /// <summary>
        /// dlg_nutri is assigned before the thread starts, so run_nutri's first Invoke has a
        /// delegate. Failures to create or start the thread are swallowed, and the section then
        /// never reports.
        /// </summary>
        private void start_nutri()
        {
            dlg_nutri = new DelegateSub(show_nutri);
            try
            {
                t_nutri = new Thread(new ThreadStart(run_nutri));
            }
            catch
            {
            }
            try
            {
                t_nutri.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs on the UI thread through Invoke. Any count other than the total shows "i / total";
        /// for example, 1234 of 5000 shows "1,234 / 5,000". Reaching the total shows "= 5,000".
        /// </summary>
        private void show_nutri(int i)
        {
            if (i != intAmo_nutri)
            {
                txt_nutri.Text = i.ToString("#,##0") + " / " + intAmo_nutri.ToString("#,##0");
            }
            else
            {
                txt_nutri.Text = "= " + i.ToString("#,##0");
            }
            // Maximum is set before Value, because a ProgressBar throws when Value is above
            // Maximum.
            p_nutri.Maximum = intAmo_nutri;
            p_nutri.Value = i;
        }

        /// <summary>
        /// Builds growth and nutrition rows for ds_nutri from visits that have a nutri record and
        /// non-empty weight and height. Rows whose computed age in months is above 261 are left
        /// out, and each kept row is sent to hdc.nutrition when chk_send2hdc is checked.
        /// </summary>
        private void run_nutri()
        {
            // strQuery is spliced into both WHERE clauses. As a single space it adds no condition.
            string strQuery = " ";
            string mySql = "select a.scruser,a.yage,a.mage,a.hn,a.weight,a.high,a.timeinvest,b.p_code pid,b.cardid cid,concat(year(a.regdate),date_format(a.regdate,'%m%d')) a_regdate,c.pqueue seq,";
            mySql = mySql + " d.childdevelop,d.food,d.bottle,d.head from opd.opd a left join pt.pt b on a.hn=b.hn ";
            // The opd half has no unit-code condition; only the pcu half filters on strPcuCode and
            // also matches nutri on pcucode. The inner joins drop visits that have no nutri row.
            mySql = mySql + "left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency inner join opd.nutri d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency  where a.regdate between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "'  and left(a.hn,1)<>'x' " + strQuery + " and a.weight <>'' and a.high<>'' ";
            mySql = mySql + " union ";
            mySql = mySql + "select a.scruser,a.yage,a.mage,a.hn,a.weight,a.high,a.timeinvest,b.p_code pid,b.cardid cid,concat(year(a.regdate),date_format(a.regdate,'%m%d')) a_regdate,c.pqueue seq,d.childdevelop,d.food,d.bottle,d.head  from pcu.pcu a left join pt.pt b on a.hn=b.hn  ";
            mySql = mySql + "left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency inner join pcu.nutri d on a.pcucode=d.pcucode and a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency where a.pcucode='" + sqlstr(strPcuCode) + "' and a.regdate between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "'";
            // This GROUP BY a.hn belongs to the pcu SELECT only, so that half yields one row per
            // hn across the whole range.
            mySql = mySql + "  and left(a.hn,1)<>'x' " + strQuery + " and a.weight <>'' and a.high<>'' group by a.hn ";


            new datacenter().CreateTextFile("1nutri.txt", mySql, "", true);

            DataSet mySql_DataSet = new DataSet();
            int voutput = 0;
            mySql_DataSet = new bsql().BdsHimproServer(mySql.ToLower(), "nutri");
            this.intAmo_nutri = mySql_DataSet.Tables["nutri"].Rows.Count;
            if (mySql_DataSet.Tables["nutri"].Rows.Count != 0)
            {
                int chk_month = 0;
                for (int ii = 0; ii < mySql_DataSet.Tables["nutri"].Rows.Count; ii++)
                {
                    try
                    {
                        // The age in months is years times 12 plus months. For example, yage 21
                        // and mage 9 give 21*12+9 = 261.
                        chk_month = (new butil1().strtoint(mySql_DataSet.Tables[0].Rows[ii]["yage"].ToString()) * 12) + new butil1().strtoint(mySql_DataSet.Tables[0].Rows[ii]["mage"].ToString());

                        DataRow thisRow = ds_nutri.Tables[0].NewRow();
                        thisRow["hospcode"] = this.strPcuCode;
                        thisRow["pid"] = mySql_DataSet.Tables[0].Rows[ii]["hn"].ToString();
                        thisRow["cid"] = mySql_DataSet.Tables[0].Rows[ii]["cid"].ToString().Replace("-", "").Replace("_", "");
                        thisRow["seq"] = mySql_DataSet.Tables[0].Rows[ii]["seq"].ToString();
                        thisRow["date_serv"] = mySql_DataSet.Tables[0].Rows[ii]["a_regdate"].ToString().Substring(0, 8).Replace("0000-00-00", "").Replace("-", "");
                        // Weight is written with one decimal place and height with none, after
                        // strtonum has converted the text.
                        thisRow["weight"] = new butil1().strtonum(mySql_DataSet.Tables[0].Rows[ii]["weight"].ToString()).ToString("0.0");
                        thisRow["height"] = new butil1().strtonum(mySql_DataSet.Tables[0].Rows[ii]["high"].ToString()).ToString("0");
                        // Dashes are stripped from these three codes, and the next block replaces
                        // "0" or "" with "1".
                        thisRow["childdevelop"] = mySql_DataSet.Tables[0].Rows[ii]["childdevelop"].ToString().Replace("-", "");
                        thisRow["food"] = mySql_DataSet.Tables[0].Rows[ii]["food"].ToString().Replace("-", "");
                        thisRow["bottle"] = mySql_DataSet.Tables[0].Rows[ii]["bottle"].ToString().Replace("-", "");
                        thisRow["NUTRITIONPLACE"] = this.strPcuCode;
                        thisRow["HEADCIRCUM"] = mySql_DataSet.Tables[0].Rows[ii]["head"].ToString();
                        thisRow["provider"] = new butil1().user2userid(mySql_DataSet.Tables[0].Rows[ii]["scruser"].ToString());
                        if (thisRow["childdevelop"].ToString() == "0" || thisRow["childdevelop"].ToString() == "") thisRow["childdevelop"] = "1";
                        if (thisRow["food"].ToString() == "0" || thisRow["food"].ToString() == "") thisRow["food"] = "1";
                        if (thisRow["bottle"].ToString() == "0" || thisRow["bottle"].ToString() == "") thisRow["bottle"] = "1";
                        // d_update is the 8-digit visit date plus 6 time digits taken from
                        // timeinvest. For example, "09:30" becomes "0930", is padded to
                        // "0930000000" and is cut to "093000". An empty timeinvest gives "000000".
                        thisRow["d_update"] = mySql_DataSet.Tables[0].Rows[ii]["a_regdate"].ToString() + (mySql_DataSet.Tables[0].Rows[ii]["timeinvest"].ToString().Replace(":", "") + "000000").Substring(0, 6);

                        // 261 is kept and 262 is not. Rows above the limit are neither added nor
                        // sent, but they still count toward progress.
                        if (chk_month <= 261)
                        {
                            try
                            {
                                ds_nutri.Tables[0].Rows.Add(thisRow);
                            }
                            catch
                            {
                            }
                            if (this.chk_send2hdc.Checked == true)
                            {
                                DataTable Table_inserted = ds_nutri.Tables[0].Clone();
                                Table_inserted.ImportRow(thisRow);
                                new datacenter().savetoHimpro(Table_inserted, "hdc.nutrition", "3", "1", 1);
                            }
                        }
                        voutput++;
                        try
                        {
                            // Each row reports one less than rows handled, so the bar stays below
                            // the total until the final reports after the loop.
                            this.Invoke(dlg_nutri, new object[] { voutput - 1 });
                        }
                        catch
                        {
                        }
                        System.Threading.Thread.Sleep(5);
                    }
                    catch
                    {
                        voutput++;
                    }
                }
                try
                {
                    // Unlike run_epi, nutri always reports total minus one before the total,
                    // whatever checkDup says.
                    this.Invoke(dlg_nutri, new object[] { intAmo_nutri - 1 });
                }
                catch
                {
                }
                try
                {
                    this.Invoke(dlg_nutri, new object[] { intAmo_nutri });
                }
                catch
                {
                }
            }
            else
            {
                voutput = 0;
                try
                {
                    this.Invoke(dlg_nutri, new object[] { voutput });
                }
                catch
                {
                }
            }
            // Same self-abort ending as run_epi: the abort is raised on this thread.
            t_nutri.Abort();
        }

        /// <summary>
        /// Follows the same pattern as start_nutri, for the anc section.
        /// </summary>
        private void start_anc()
        {
            dlg_anc = new DelegateSub(show_anc);
            try
            {
                t_anc = new Thread(new ThreadStart(run_anc));
            }
            catch
            {
            }
            try
            {
                t_anc.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same display rule as show_nutri, using intAmo_anc, txt_anc and p_anc.
        /// </summary>
        private void show_anc(int i)
        {
            if (i != intAmo_anc)
            {
                txt_anc.Text = i.ToString("#,##0") + " / " + intAmo_anc.ToString("#,##0");
            }
            else
            {
                txt_anc.Text = "= " + i.ToString("#,##0");
            }
            p_anc.Maximum = intAmo_anc;
            p_anc.Value = i;
        }

        /// <summary>
        /// Builds antenatal visit rows for ds_anc from both anc tables where preg_age &gt; 0,
        /// normalises place, visit number, gestational age and result, and sends each row to
        /// hdc.anc when chk_send2hdc is checked.
        /// </summary>
        private void run_anc()
        {
            // When sending is on, it first sets chk = 1 for tname 'ANC' in two tracking tables. It
            // then deletes this unit's hdc.anc rows whose date_serv lies in the range, or whose
            // gravida is empty. The parentheses make the hospcode test apply to both cases.
            if (this.chk_send2hdc.Checked == true) new bsql().mycmdhimpro("update hosdata.him_querydatac set chk = 1 where tname = 'ANC' ; update provisdb.him_send2dc set chk = 1 where tname = 'ANC' ; delete from hdc.anc where hospcode='" + sqlstr(this.strPcuCode) + "' and (date_serv between '" + sqlstr(this.strDate1) + "' and '" + sqlstr(this.strDate2) + "'  or gravida='' )");
            // The loop below reads a column named a_regdate, so the ToDataDate expression must
            // yield a column of that name. Neither SELECT filters on strPcuCode.
            string mySql = "select a.*,c.p_code pid,c.cardid,d.clinic,b.pqueue seq,"+new butil1().ToDataDate("a.regdate")+",d.recorder  " +
                "from opd.anc a " +
                " left join pcu.pcu_seq b using(regdate,hn,frequency) left join pt.pt c on a.hn=c.hn " +
                " left join opd.opd d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency " +
                " where a.regdate between '" + sqlstr(this.strDate1) + "' and '" + sqlstr(this.strDate2) + "' and a.preg_age > 0 union "; 
            mySql = mySql + "select a.*,c.p_code pid,c.cardid,d.clinic,b.pqueue seq,"+new butil1().ToDataDate("a.regdate")+",d.recorder  " +
                "from pcu.anc a " +
                " left join pcu.pcu_seq b using(regdate,hn,frequency) left join pt.pt c on a.hn=c.hn " +
                " left join pcu.pcu d on a.pcucode=d.pcucode and  a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency " +
                " where a.regdate between '" + sqlstr(this.strDate1) + "' and '" + sqlstr(this.strDate2) + "' and a.preg_age > 0 group by pid,seq ";
            // As in run_epi, the query text goes to CreateTextFile (here as 1anc.txt) before it
            // runs.
            new datacenter().CreateTextFile("1anc.txt", mySql, "", true);
            DataSet mySql_DataSet = new DataSet();
            int voutput = 0;
            mySql_DataSet = new bsql().BdsHimproServer(mySql.ToLower(), "anc");
            this.intAmo_anc = mySql_DataSet.Tables["anc"].Rows.Count;
            if (mySql_DataSet.Tables["anc"].Rows.Count != 0)
            {
                for (int i = 0; i < mySql_DataSet.Tables["anc"].Rows.Count; i++)
                {
                    try
                    {
                        DataRow thisRow = ds_anc.Tables["anc"].NewRow();
                        thisRow["hospcode"] = this.strPcuCode;
                        thisRow["pid"] = mySql_DataSet.Tables["anc"].Rows[i]["hn"].ToString();
                        thisRow["cid"] = mySql_DataSet.Tables["anc"].Rows[i]["cardid"].ToString().Replace("-", "").Replace("_", "");
                        thisRow["seq"] = mySql_DataSet.Tables["anc"].Rows[i]["seq"].ToString();
                        // Unlike epi and nutri, date_serv here is the whole a_regdate with the
                        // "0000-00-00" form and dashes removed, not cut to 8 characters.
                        thisRow["date_serv"] = mySql_DataSet.Tables["anc"].Rows[i]["a_regdate"].ToString().Replace("0000-00-00", "").Replace("-", "");
                        // An empty ancplace becomes this unit's code. Otherwise the value is kept
                        // only when it converts to a number above 10: "11" is kept, while "10" and
                        // "5" become "00000".
                        if (mySql_DataSet.Tables["anc"].Rows[i]["ancplace"].ToString() == "")
                        {
                            thisRow["ANCPLACE"] = this.strPcuCode;
                        }
                        else
                        {
                            if (new butil1().strtoint(mySql_DataSet.Tables["anc"].Rows[i]["ancplace"].ToString()) > 10)
                            {
                                thisRow["ANCPLACE"] = mySql_DataSet.Tables["anc"].Rows[i]["ancplace"].ToString();
                            }
                            else
                            {
                                thisRow["ANCPLACE"] = "00000";
                            }
                        }
                        thisRow["gravida"] = mySql_DataSet.Tables["anc"].Rows[i]["gravida"].ToString();
                        // invest_no goes through strtoint, so "03" becomes "3", and a result of 0
                        // is stored as an empty string.
                        thisRow["ancno"] = new butil1().strtoint(mySql_DataSet.Tables["anc"].Rows[i]["invest_no"].ToString()).ToString();
                        if (thisRow["ancno"].ToString() == "0") thisRow["ancno"] = "";
                        // A gestational age that converts to 0 is stored as "1".
                        thisRow["ga"] = new butil1().strtoint(mySql_DataSet.Tables["anc"].Rows[i]["preg_age"].ToString());
                        if (thisRow["ga"].ToString() == "0")
                        {
                            thisRow["ga"] = "1";
                        }
                        thisRow["ANCRESULT"] = new butil1().strtoint(mySql_DataSet.Tables["anc"].Rows[i]["abnormal"].ToString());
                        // abnormal values of 0 or 1 give ANCRESULT "1", and any value of 2 or
                        // more, for example 3, gives "2".
                        if (new butil1().strtoint(thisRow["ANCRESULT"].ToString()) < 2) thisRow["ANCRESULT"] = "1"; else thisRow["ANCRESULT"] = "2";
                        thisRow["d_update"] = mySql_DataSet.Tables["anc"].Rows[i]["a_regdate"].ToString();
                        // provider has its own try, so an unknown recorder leaves provider unset
                        // without dropping the row.
                        try
                        {
                            thisRow["provider"] = new butil1().user2userid(mySql_DataSet.Tables[0].Rows[i]["recorder"].ToString());
                        }
                        catch
                        {
                        }                        
                        try
                        {
                            ds_anc.Tables["anc"].Rows.Add(thisRow);
                        }
                        catch
                        {
                        }
                        if (this.chk_send2hdc.Checked == true)
                        {
                            DataTable Table_inserted = ds_anc.Tables[0].Clone();
                            Table_inserted.ImportRow(thisRow);
                            new datacenter().savetoHimpro(Table_inserted, "hdc.anc", "3", "1", 1);
                        }
                        voutput++;
                        try
                        {
                            // Reports rows handled minus one; the total is reported once after the
                            // loop.
                            this.Invoke(dlg_anc, new object[] { voutput - 1 });
                        }
                        catch
                        {
                        }
                        System.Threading.Thread.Sleep(5);
                    }
                    catch
                    {
                        voutput++;
                    }
                }
                try
                {
                    this.Invoke(dlg_anc, new object[] { intAmo_anc });
                }
                catch
                {
                }
            }
            else
            {
                voutput = 0;
                try
                {
                    this.Invoke(dlg_anc, new object[] { voutput });
                }
                catch
                {
                }
            }
            // Self-abort ending, as in the other run_ methods.
            t_anc.Abort();
        }

        /// <summary>
        /// Same start pattern, for the newborncare section.
        /// </summary>
        private void start_newborncare()
        {
            dlg_newborncare = new DelegateSub(show_newborncare);
            try
            {
                t_newborncare = new Thread(new ThreadStart(run_newborncare));
            }
            catch
            {
            }
            try
            {
                t_newborncare.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same display rule, using intAmo_newborncare and its text box and bar.
        /// </summary>
        private void show_newborncare(int i)
        {

            if (i != intAmo_newborncare)
            {
                txt_newborncare.Text = i.ToString("#,##0") + " / " + intAmo_newborncare.ToString("#,##0");
            }
            else
            {
                txt_newborncare.Text = "= " + i.ToString("#,##0");
            }
            p_newborncare.Maximum = intAmo_newborncare;
            p_newborncare.Value = i;
        }
        /// <summary>
        /// Turns each source row into up to three newborn-care rows, one for each of bcare1, bcare2
        /// and bcare3. A row is kept only when its visit date falls inside the range, and each kept
        /// row is sent to hdc.newborncare when chk_send2hdc is checked.
        /// </summary>
        private void run_newborncare()
        {
            // bcare1..3 are 8-digit dates made of year, month and day; a_daterec keeps 14 digits
            // including the time.
            string mySql = "select concat(year(a.bcare1),date_format(a.bcare1,'%m%d')) bcare1,concat(year(a.bcare2),date_format(a.bcare2,'%m%d')) bcare2,concat(year(a.bcare3),date_format(a.bcare3,'%m%d')) bcare3,";
            mySql = mySql + "a.bweigth,a.hn,a.lmp,a.bplace,a.bhosp,a.btype,a.bdoctor,a.childhn,a.vitk,c.p_code pid,c.cardid cid,a.cpid,concat(year(a.daterec),date_format(a.daterec,'%m%d%H%i%S')) a_daterec," +
                new butil1().ToDataDate("a.bdate") + ",b.gravida from opd.pp a left join opd.anc b on a.hn=b.hn and a.lmp=b.lmp left join pt.pt c on a.childhn=c.hn ";
            // A row qualifies when the birth date or any of the three visit dates lies in the
            // range. No unit-code condition is applied in either SELECT.
            mySql = mySql + " where a.bdate between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "'  or bcare1 between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "' or bcare2 between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "' or bcare3 between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "' ";
            mySql = mySql + " union ";
            mySql = mySql + "select concat(year(a.bcare1),date_format(a.bcare1,'%m%d')) bcare1,concat(year(a.bcare2),date_format(a.bcare2,'%m%d')) bcare2,concat(year(a.bcare3),date_format(a.bcare3,'%m%d')) bcare3,";
            mySql = mySql + "a.bweigth,a.hn,a.lmp,a.bplace,a.bhosp,a.btype,a.bdoctor,a.childhn,a.vitk,c.p_code pid,c.cardid cid,a.cpid,concat(year(a.daterec),date_format(a.daterec,'%m%d%H%i%S')) a_daterec," +
                new butil1().ToDataDate("a.bdate") + ",b.gravida "+
                " from pcu.pp a left join pcu.anc b on a.pcucode=b.pcucode and a.hn=b.hn and a.lmp=b.lmp left join pt.pt c on  a.childhn=c.hn ";
            mySql = mySql + " where a.bdate between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "'  or bcare1 between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "' or bcare2 between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "' or bcare3 between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "'  ";
            // intAmo_newborncare counts source rows, not visit rows, so progress advances once per
            // source row.
            new datacenter().CreateTextFile("1newborncare.txt", mySql, "", true);

            DataSet mySql_DataSet = new DataSet();
            mySql_DataSet = new bsql().BdsHimproServer(mySql.ToLower(), "newborncare");
            this.intAmo_newborncare = mySql_DataSet.Tables["newborncare"].Rows.Count;
            if (mySql_DataSet.Tables["newborncare"].Rows.Count != 0)
            {
                for (int i = 0; i < mySql_DataSet.Tables["newborncare"].Rows.Count; i++)
                {
                    // x picks the visit slot: 0 reads bcare1, 1 reads bcare2 and 2 reads bcare3.
                    // It is reset for every source row.
                    int x = 0;
                    try
                    {
                        do
                        {
                            // A fresh row is created for each slot, so the three visit rows share
                            // every field except bcare and seq.
                            DataRow thisRow = ds_newborncare.Tables["newborncare"].NewRow();
                            thisRow["hospcode"] = this.strPcuCode;
                            thisRow["pid"] = mySql_DataSet.Tables["newborncare"].Rows[i]["hn"].ToString();
                            thisRow["cid"] = mySql_DataSet.Tables["newborncare"].Rows[i]["cid"].ToString().Replace("-", "").Replace("_", "");
                            thisRow["bdate"] = mySql_DataSet.Tables["newborncare"].Rows[i]["a_bdate"].ToString().Replace("0000-00-00", "").Replace("-", "");
                            thisRow["BCPLACE"] = mySql_DataSet.Tables["newborncare"].Rows[i]["bhosp"].ToString();
                            thisRow["d_update"] = mySql_DataSet.Tables["newborncare"].Rows[i]["a_daterec"].ToString();
                            if (x == 0) thisRow["bcare"] = mySql_DataSet.Tables["newborncare"].Rows[i]["bcare1"].ToString();
                            if (x == 1) thisRow["bcare"] = mySql_DataSet.Tables["newborncare"].Rows[i]["bcare2"].ToString();
                            if (x == 2) thisRow["bcare"] = mySql_DataSet.Tables["newborncare"].Rows[i]["bcare3"].ToString();
                            // The visit sequence is looked up by unit, visit date and pid, so it
                            // has to run after bcare and pid are set.
                            thisRow["seq"] = new butil1().require_seq(this.strPcuCode, thisRow["bcare"].ToString(), thisRow["pid"].ToString(), "1");
                            // Result and food are fixed values, "9" and "1", for every
                            // newborn-care row.
                            thisRow["BCARERESULT"] = "9";
                            thisRow["FOOD"] = "1";
                            // strDate1 and strDate2 are converted with strtonum and compared with
                            // the numeric bcare. For example, bcare 20XX0115 is kept only when it
                            // lies between the two converted bounds.
                            double DStrDate1 = new butil1().strtonum(strDate1);
                            double DStrDate2 = new butil1().strtonum(strDate2);
                            if (new butil1().strtonum(thisRow["bcare"].ToString()) >= DStrDate1 && new butil1().strtonum(thisRow["bcare"].ToString()) <= DStrDate2)
                            {
                                try
                                {
                                    ds_newborncare.Tables[0].Rows.Add(thisRow);
                                }
                                catch
                                {
                                }
                                if (this.chk_send2hdc.Checked == true)
                                {
                                    DataTable Table_inserted = ds_newborncare.Tables[0].Clone();
                                    Table_inserted.ImportRow(thisRow);
                                    new datacenter().savetoHimpro(Table_inserted, "hdc.newborncare", "3", "1", 1);
                                }
                            }
                            // The 5 ms pause runs for each of the three slots, so each source row
                            // sleeps at least 15 ms.
                            System.Threading.Thread.Sleep(5);
                            x++;
                        } while (x < 3);
                        try
                        {
                            // An exception anywhere inside the do-while skips the remaining slots
                            // of that source row and also this progress report.
                            this.Invoke(dlg_newborncare, new object[] { i + 1 });
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                    }
                }
                // Same optional total-minus-one report as in run_epi.
                if (checkDup.Checked == true)
                {
                    try
                    {
                        this.Invoke(dlg_newborncare, new object[] { intAmo_newborncare - 1 });
                    }
                    catch
                    {
                    }
                }
                try
                {
                    this.Invoke(dlg_newborncare, new object[] { intAmo_newborncare });
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // With no rows, reporting 0 against a total of 0 shows "= 0".
                    this.Invoke(dlg_newborncare, new object[] { 0 });
                }
                catch
                {
                }
            }
            // Self-abort ending.
            t_newborncare.Abort();
        }

        /// <summary>
        /// Same start pattern, for the postnatal section.
        /// </summary>
        private void start_postnatal()
        {
            dlg_postnatal = new DelegateSub(show_postnatal);
            try
            {
                t_postnatal = new Thread(new ThreadStart(run_postnatal));
            }
            catch
            {
            }
            try
            {
                t_postnatal.Start();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Same display rule, using intAmo_postnatal and its controls.
        /// </summary>
        private void show_postnatal(int i)
        {
            if (i != intAmo_postnatal)
            {
                txt_postnatal.Text = i.ToString("#,##0") + " / " + intAmo_postnatal.ToString("#,##0");
            }
            else
            {
                txt_postnatal.Text = "= " + i.ToString("#,##0");
            }
            p_postnatal.Maximum = intAmo_postnatal;
            p_postnatal.Value = i;
        }
        /// <summary>
        /// Builds up to three postnatal-visit rows per delivery, one for each of ppcare1..3, and
        /// sends each kept row to hdc.postnatal when sending is on. Every field is filled inside
        /// its own try, so a bad column leaves that one field unset instead of losing the row.
        /// </summary>
        private void run_postnatal()
        {
            // When sending is on, this unit's hdc.postnatal rows whose ppcare lies in the range are
            // deleted before the new rows are sent.
            if (this.chk_send2hdc.Checked == true) new bsql().mycmdhimpro("delete from hdc.postnatal where hospcode='" + sqlstr(this.strPcuCode) + "' and ppcare between '" + sqlstr(this.strDate1) + "' and '" + sqlstr(this.strDate2) + "' " );
            // lmp, edc, ppcare1..3 and a_bdate come out as 8-digit dates. recorder comes from the
            // visit that matches the anc row's regdate, hn and frequency.
            string mySql = "select a.ppres,a.bhosp,a.lborn,a.sborn,concat(year(a.lmp),date_format(a.lmp,'%m%d')) lmp,concat(year(b.edc),date_format(b.edc,'%m%d')) edc,concat(year(ppcare1),date_format(a.ppcare1,'%m%d')) ppcare1,concat(year(a.ppcare2),date_format(a.ppcare2,'%m%d')) ppcare2,";
            mySql += "concat(year(a.ppcare3),date_format(a.ppcare3,'%m%d')) ppcare3,a.bweigth,a.hn,a.lmp,a.bplace,a.bhosp,a.btype,a.bdoctor,a.childhn,a.vitk,c.p_code pid,c.cardid cid,a.cpid,concat(year(a.daterec),date_format(a.daterec,'%m%d')) a_daterec,concat(year(a.bdate),date_format(a.bdate,'%m%d')) a_bdate,d.recorder,";
            mySql = mySql + "b.gravida  from opd.pp a left join opd.anc b on a.hn=b.hn and a.lmp=b.lmp left join pt.pt c on a.hn=c.hn left join opd.opd d on b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  where a.bdate between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "' or ppcare1  between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "'  or ppcare2  between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "'  or ppcare3  between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "' ";
            mySql = mySql + "and trim(replace(replace(c.cardid,'_',''),'-','')) <> ''  union ";
            mySql = mySql + "select a.ppres,a.bhosp,a.lborn,a.sborn,concat(year(a.lmp),date_format(a.lmp,'%m%d')) lmp,concat(year(b.edc),date_format(b.edc,'%m%d')) edc,concat(year(a.ppcare1),date_format(a.ppcare1,'%m%d')) ppcare1,concat(year(a.ppcare2),date_format(a.ppcare2,'%m%d')) ppcare2,";
            mySql = mySql + "concat(year(a.ppcare3),date_format(a.ppcare3,'%m%d')) ppcare3,a.bweigth,a.hn,a.lmp,a.bplace,a.bhosp,a.btype,a.bdoctor,a.childhn,a.vitk,c.p_code pid,c.cardid cid,a.cpid,concat(year(a.daterec),date_format(a.daterec,'%m%d')) a_daterec,concat(year(a.bdate),date_format(a.bdate,'%m%d')) a_bdate,d.recorder,";
            mySql = mySql + "b.gravida  from pcu.pp a left join pcu.anc b on a.pcucode=b.pcucode and a.hn=b.hn and a.lmp=b.lmp left join pt.pt c on  a.hn=c.hn  left join pcu.pcu d on b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  where a.bdate between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "' or ppcare1  between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "'  or ppcare2  between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "'  or ppcare3  between '" + sqlstr(strDate1) + "' and '" + sqlstr(strDate2) + "' ";
            mySql = mySql + " and trim(replace(replace(c.cardid,'_',''),'-','')) <> ''   ";
            new datacenter().CreateTextFile("1postnatal.txt", mySql, "", false);

            DataSet mySql_DataSet = new DataSet();
            int voutput = 0;
            mySql_DataSet = new bsql().BdsHimproServer(mySql.ToLower(), "postnatal");
            this.intAmo_postnatal = mySql_DataSet.Tables["postnatal"].Rows.Count;
            if (mySql_DataSet.Tables["postnatal"].Rows.Count != 0)
            {
                for (int i = 0; i < mySql_DataSet.Tables["postnatal"].Rows.Count; i++)
                {
                    // As in run_newborncare, x chooses the visit slot 0..2 and restarts for each
                    // source row.
                    int x = 0;
                    try
                    {
                        do
                        {
                            DataRow thisRow = ds_postnatal.Tables["postnatal"].NewRow();
                            thisRow["hospcode"] = this.strPcuCode;
                            try
                            {
                                thisRow["pid"] = mySql_DataSet.Tables["postnatal"].Rows[i]["hn"].ToString();
                            }
                            catch
                            {
                            }
                            try
                            {
                                thisRow["cid"] = mySql_DataSet.Tables["postnatal"].Rows[i]["cid"].ToString().Replace("-", "").Replace("_", "");
                            }
                            catch
                            {
                            }
                            try
                            {
                                thisRow["gravida"] = mySql_DataSet.Tables["postnatal"].Rows[i]["gravida"].ToString();
                            }
                            catch
                            {
                            }
                            try
                            {
                                // Only the try whose x matches sets ppcare, so each of the three
                                // rows carries one visit date.
                                if (x == 0) thisRow["ppcare"] = mySql_DataSet.Tables["postnatal"].Rows[i]["ppcare1"].ToString();
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (x == 1) thisRow["ppcare"] = mySql_DataSet.Tables["postnatal"].Rows[i]["ppcare2"].ToString();
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (x == 2) thisRow["ppcare"] = mySql_DataSet.Tables["postnatal"].Rows[i]["ppcare3"].ToString();
                            }
                            catch
                            {
                            }
                            try
                            {
                                thisRow["bdate"] = mySql_DataSet.Tables["postnatal"].Rows[i]["a_bdate"].ToString().Replace("0000-00-00", "").Replace("-", "");
                            }
                            catch
                            {
                            }
                            try
                            {
                                // seq depends on the ppcare and pid set above. If either failed,
                                // the lookup gets an empty value.
                                thisRow["seq"] = new butil1().require_seq(this.strPcuCode, thisRow["ppcare"].ToString(), thisRow["pid"].ToString(), "1");
                            }
                            catch
                            {
                            }
                            // a_daterec has only 8 digits here, so six zeros are appended to give
                            // the same 14-character form as the other sections.
                            thisRow["d_update"] = mySql_DataSet.Tables["postnatal"].Rows[i]["a_daterec"].ToString() + "000000";
                            try
                            {
                                thisRow["PPRESULT"] = mySql_DataSet.Tables["postnatal"].Rows[i]["ppres"].ToString();
                                // Only 1 and 2 are kept; any other value, for example "3" or text
                                // that converts to 0, becomes "9".
                                int chk_ppresult = new butil1().strtoint(thisRow["PPRESULT"].ToString());
                                if (chk_ppresult != 1 && chk_ppresult != 2) chk_ppresult = 9;
                                thisRow["PPRESULT"] = chk_ppresult.ToString();
                            }
                            catch
                            {
                            }
                            try
                            {
                                thisRow["provider"] = new butil1().user2userid(mySql_DataSet.Tables[0].Rows[i]["recorder"].ToString());
                            }
                            catch
                            {
                            }
                            thisRow["ppplace"] = this.strPcuCode;
                            try
                            {
                                // A row is added and sent only when gravida is non-empty and
                                // ppcare converts to a non-zero number, so empty visit slots are
                                // dropped. No date-range check is applied to ppcare here.
                                if (thisRow["gravida"].ToString() != "" && new butil1().strtoint(thisRow["ppcare"].ToString()) != 0)
                                {
                                    // A failure here skips the send as well, because both steps
                                    // share the surrounding try.
                                    ds_postnatal.Tables[0].Rows.Add(thisRow);
                                    if (this.chk_send2hdc.Checked == true)
                                    {
                                        DataTable Table_inserted = ds_postnatal.Tables[0].Clone();
                                        Table_inserted.ImportRow(thisRow);
                                        new datacenter().savetoHimpro(Table_inserted, "hdc.postnatal", "3", "1", 1);
                                    }
                                }
                            }
                            catch
                            {
                            }
                            x++;
                        } while (x < 3);
                        voutput++;
                        try
                        {
                            // Progress is reported once per source row, as i + 1.
                            this.Invoke(dlg_postnatal, new object[] { i + 1 });
                        }
                        catch
                        {
                        }
                        System.Threading.Thread.Sleep(5);
                    }
                    catch
                    {
                        voutput++;
                    }
                }
                try
                {
                    this.Invoke(dlg_postnatal, new object[] { intAmo_postnatal });
                }
                catch
                {
                }
            }
            else
            {
                voutput = 0;
                try
                {
                    this.Invoke(dlg_postnatal, new object[] { voutput });
                }
                catch
                {
                }
            }
            t_postnatal.Abort();
        }

        /// <summary>
        /// Same start pattern, for the newborn section.
        /// </summary>
        private void start_newborn()
        {
            dlg_newborn = new DelegateSub(show_newborn);
            try
            {
                t_newborn = new Thread(new ThreadStart(run_newborn));
            }
            catch
            {
            }
            try
            {
                t_newborn.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same display rule, using intAmo_newborn and its controls.
        /// </summary>
        private void show_newborn(int i)
        {
            if (i != intAmo_newborn)
            {
                txt_newborn.Text = i.ToString("#,##0") + " / " + intAmo_newborn.ToString("#,##0");
            }
            else
            {
                txt_newborn.Text = "= " + i.ToString("#,##0");
            }
            p_newborn.Maximum = intAmo_newborn;
            p_newborn.Value = i;
        }
        /// <summary>
        /// Builds one newborn row per birth in the range and sends each to hdc.newborn when
        /// chk_send2hdc is checked.
        /// </summary>
        private void run_newborn()
        {
            // One row per birth whose date lies in the range: the child is childhn, the mother hn,
            // and gravida comes from the mother's anc rows of the same lmp (UNION folds her
            // several visits into one row).
            string mySql = "select a.hn,a.childhn,a.bplace,a.bhosp,a.btype,a.bdoctor,a.bweigth,a.vitk,b.gravida,concat(year(a.daterec),date_format(a.daterec,'%m%d%H%i%S')) a_daterec," +
                new butil1().ToDataDate("a.bdate") + " from opd.pp a left join opd.anc b on a.hn=b.hn and a.lmp=b.lmp where a.bdate between @date1 and @date2 union ";
            mySql = mySql + "select a.hn,a.childhn,a.bplace,a.bhosp,a.btype,a.bdoctor,a.bweigth,a.vitk,b.gravida,concat(year(a.daterec),date_format(a.daterec,'%m%d%H%i%S')) a_daterec," +
                new butil1().ToDataDate("a.bdate") + " from pcu.pp a left join pcu.anc b on a.pcucode=b.pcucode and a.hn=b.hn and a.lmp=b.lmp where a.bdate between @date1 and @date2 ";
            // The saved text holds the @date1 and @date2 placeholders, not the dates themselves.
            new datacenter().CreateTextFile("1newborn.txt", mySql, "", true);

            DataSet mySql_DataSet = new DataSet();
            // The dates travel as MySqlParameter values rather than being spliced into the text,
            // so this query skips sqlstr and is not lowercased.
            mySql_DataSet = new bsql().BdsHimproServer(mySql, "newborn", new MySqlParameter("@date1", strDate1), new MySqlParameter("@date2", strDate2));
            this.intAmo_newborn = mySql_DataSet.Tables["newborn"].Rows.Count;
            if (mySql_DataSet.Tables["newborn"].Rows.Count != 0)
            {
                for (int i = 0; i < mySql_DataSet.Tables["newborn"].Rows.Count; i++)
                {
                    try
                    {
                        DataRow thisRow = ds_newborn.Tables["newborn"].NewRow();
                        thisRow["hospcode"] = this.strPcuCode;
                        // pid is the child's hn and mpid is the mother's hn.
                        thisRow["pid"] = mySql_DataSet.Tables["newborn"].Rows[i]["childhn"].ToString();
                        thisRow["mpid"] = mySql_DataSet.Tables["newborn"].Rows[i]["hn"].ToString();
                        thisRow["gravida"] = mySql_DataSet.Tables["newborn"].Rows[i]["gravida"].ToString();
                        thisRow["bdate"] = mySql_DataSet.Tables["newborn"].Rows[i]["a_bdate"].ToString().Replace("0000-00-00", "").Replace("-", "");
                        thisRow["bplace"] = mySql_DataSet.Tables["newborn"].Rows[i]["bplace"].ToString();
                        thisRow["bhosp"] = mySql_DataSet.Tables["newborn"].Rows[i]["bhosp"].ToString();
                        thisRow["btype"] = mySql_DataSet.Tables["newborn"].Rows[i]["btype"].ToString();
                        thisRow["bdoctor"] = mySql_DataSet.Tables["newborn"].Rows[i]["bdoctor"].ToString();
                        // The source column is spelled bweigth and is copied into bweight.
                        thisRow["bweight"] = mySql_DataSet.Tables["newborn"].Rows[i]["bweigth"].ToString();
                        thisRow["vitk"] = mySql_DataSet.Tables["newborn"].Rows[i]["vitk"].ToString();
                        thisRow["d_update"] = mySql_DataSet.Tables["newborn"].Rows[i]["a_daterec"].ToString();
                        try
                        {
                            ds_newborn.Tables[0].Rows.Add(thisRow);
                        }
                        catch
                        {
                        }
                        if (this.chk_send2hdc.Checked == true)
                        {
                            DataTable Table_inserted = ds_newborn.Tables[0].Clone();
                            Table_inserted.ImportRow(thisRow);
                            new datacenter().savetoHimpro(Table_inserted, "hdc.newborn", "3", "1", 1);
                        }
                        try
                        {
                            // Progress is reported as i + 1, the number of rows handled, and the
                            // total is reported again after the loop.
                            this.Invoke(dlg_newborn, new object[] { i + 1 });
                        }
                        catch
                        {
                        }
                        System.Threading.Thread.Sleep(5);
                    }
                    catch
                    {
                    }
                }
                try
                {
                    this.Invoke(dlg_newborn, new object[] { intAmo_newborn });
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    this.Invoke(dlg_newborn, new object[] { 0 });
                }
                catch
                {
                }
            }
            // Self-abort ending.
            t_newborn.Abort();
        }

        /// <summary>
        /// Same start pattern, for the labor section.
        /// </summary>
        private void start_labor()
        {
            dlg_labor = new DelegateSub(show_labor);
            try
            {
                t_labor = new Thread(new ThreadStart(run_labor));
            }
            catch
            {
            }
            try
            {
                t_labor.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same display rule, using intAmo_labor and its controls.
        /// </summary>
        private void show_labor(int i)
        {
            if (i != intAmo_labor)
            {
                txt_labor.Text = i.ToString("#,##0") + " / " + intAmo_labor.ToString("#,##0");
            }
            else
            {
                txt_labor.Text = "= " + i.ToString("#,##0");
            }
            p_labor.Maximum = intAmo_labor;
            p_labor.Value = i;
        }
        /// <summary>
        /// Builds one delivery row per birth in the range, with the mother's identity and birth
        /// counts, and sends each row to hdc.labor when chk_send2hdc is checked.
        /// </summary>
        private void run_labor()
        {
            // One row per birth whose date lies in the range, for the mother hn, with gravida, lmp
            // and edc from her anc rows of the same lmp, joined as run_postnatal joins them.
            string mySql = "select a.hn,a.bplace,a.bhosp,a.btype,a.bdoctor,a.lborn,a.sborn,b.gravida,concat(year(b.lmp),date_format(b.lmp,'%m%d')) lmp,concat(year(b.edc),date_format(b.edc,'%m%d')) edc,c.cardid cid,concat(year(a.daterec),date_format(a.daterec,'%m%d%H%i%S')) a_daterec," +
                new butil1().ToDataDate("a.bdate") + " from opd.pp a left join opd.anc b on a.hn=b.hn and a.lmp=b.lmp left join pt.pt c on a.hn=c.hn where a.bdate between @date1 and @date2 union ";
            mySql = mySql + "select a.hn,a.bplace,a.bhosp,a.btype,a.bdoctor,a.lborn,a.sborn,b.gravida,concat(year(b.lmp),date_format(b.lmp,'%m%d')) lmp,concat(year(b.edc),date_format(b.edc,'%m%d')) edc,c.cardid cid,concat(year(a.daterec),date_format(a.daterec,'%m%d%H%i%S')) a_daterec," +
                new butil1().ToDataDate("a.bdate") + " from pcu.pp a left join pcu.anc b on a.pcucode=b.pcucode and a.hn=b.hn and a.lmp=b.lmp left join pt.pt c on a.hn=c.hn where a.bdate between @date1 and @date2 ";
            new datacenter().CreateTextFile("1labor.txt", mySql, "", true);

            DataSet mySql_DataSet = new DataSet();
            // Dates are bound as parameters, as in run_newborn.
            mySql_DataSet = new bsql().BdsHimproServer(mySql, "labor", new MySqlParameter("@date1", strDate1), new MySqlParameter("@date2", strDate2));
            this.intAmo_labor = mySql_DataSet.Tables["labor"].Rows.Count;
            if (mySql_DataSet.Tables["labor"].Rows.Count != 0)
            {
                for (int i = 0; i < mySql_DataSet.Tables["labor"].Rows.Count; i++)
                {
                    try
                    {
                        DataRow thisRow = ds_labor.Tables["labor"].NewRow();
                        thisRow["hospcode"] = this.strPcuCode;
                        thisRow["pid"] = mySql_DataSet.Tables["labor"].Rows[i]["hn"].ToString();
                        thisRow["cid"] = mySql_DataSet.Tables["labor"].Rows[i]["cid"].ToString().Replace("-", "").Replace("_", "");
                        thisRow["gravida"] = mySql_DataSet.Tables["labor"].Rows[i]["gravida"].ToString();
                        // lmp and edc come as 8-digit dates from the anc row, and they are empty
                        // when no anc row matched the join.
                        thisRow["lmp"] = mySql_DataSet.Tables["labor"].Rows[i]["lmp"].ToString();
                        thisRow["edc"] = mySql_DataSet.Tables["labor"].Rows[i]["edc"].ToString();
                        thisRow["bdate"] = mySql_DataSet.Tables["labor"].Rows[i]["a_bdate"].ToString().Replace("0000-00-00", "").Replace("-", "");
                        thisRow["bplace"] = mySql_DataSet.Tables["labor"].Rows[i]["bplace"].ToString();
                        thisRow["bhosp"] = mySql_DataSet.Tables["labor"].Rows[i]["bhosp"].ToString();
                        thisRow["btype"] = mySql_DataSet.Tables["labor"].Rows[i]["btype"].ToString();
                        thisRow["bdoctor"] = mySql_DataSet.Tables["labor"].Rows[i]["bdoctor"].ToString();
                        // lborn and sborn are copied without change.
                        thisRow["lborn"] = mySql_DataSet.Tables["labor"].Rows[i]["lborn"].ToString();
                        thisRow["sborn"] = mySql_DataSet.Tables["labor"].Rows[i]["sborn"].ToString();
                        thisRow["d_update"] = mySql_DataSet.Tables["labor"].Rows[i]["a_daterec"].ToString();
                        try
                        {
                            ds_labor.Tables[0].Rows.Add(thisRow);
                        }
                        catch
                        {
                        }
                        if (this.chk_send2hdc.Checked == true)
                        {
                            DataTable Table_inserted = ds_labor.Tables[0].Clone();
                            Table_inserted.ImportRow(thisRow);
                            // Each row is sent on its own, as a one-row clone of ds_labor's table.
                            new datacenter().savetoHimpro(Table_inserted, "hdc.labor", "3", "1", 1);
                        }
                        try
                        {
                            this.Invoke(dlg_labor, new object[] { i + 1 });
                        }
                        catch
                        {
                        }
                        System.Threading.Thread.Sleep(5);
                    }
                    catch
                    {
                    }
                }
                try
                {
                    this.Invoke(dlg_labor, new object[] { intAmo_labor });
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    this.Invoke(dlg_labor, new object[] { 0 });
                }
                catch
                {
                }
            }
            // Self-abort ending.
            t_labor.Abort();
        }
        
        /// <summary>
        /// Same start pattern, for the ncdscreen section; the thread runs run_ncdscreen.
        /// </summary>
        private void start_ncdscreen()
        {
            dlg_ncdscreen = new DelegateSub(show_ncdscreen);
            try
            {
                t_ncdscreen = new Thread(new ThreadStart(run_ncdscreen));
            }
            catch
            {
            }
            try
            {
                t_ncdscreen.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same display rule, using intAmo_ncdscreen, txt_ncdscreen and p_ncdscreen.
        /// </summary>
        private void show_ncdscreen(int i)
        {
            if (i != intAmo_ncdscreen)
            {
                txt_ncdscreen.Text = i.ToString("#,##0") + " / " + intAmo_ncdscreen.ToString("#,##0");
            }
            else
            {
                txt_ncdscreen.Text = "= " + i.ToString("#,##0");
            }
            p_ncdscreen.Maximum = intAmo_ncdscreen;
            p_ncdscreen.Value = i;
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted MySQL literal in the concatenated
        /// queries.
        /// </summary>
        private static string sqlstr(string value)
        {
            // null is returned as it is. String concatenation then turns it into an empty string,
            // so the query gets ''.
            if (value == null) return value;
            // Backslashes are doubled and each quote becomes two quotes, so a'b\c becomes a''b\\c
            // and the value stays inside its literal.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
