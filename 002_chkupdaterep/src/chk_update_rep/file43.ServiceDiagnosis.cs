/*
 * Builds export rows for service visits and outpatient diagnoses on background threads, and also
 * starts an appointment worker the same way. Each start_ method stores a DelegateSub that points
 * at its show_ method and then starts a thread on its run_ method. The run_ method builds SQL from
 * strDate1, strDate2 and strPcuCode, loads the rows through bsql, reshapes each row into
 * ds_service or ds_diagnosis_opd, and can also send it to an hdc table when chk_send2hdc is
 * ticked. Progress goes back to the form through Invoke with the shared intAmo_ counters as the
 * totals. The delegate must be assigned before the thread starts, because the worker calls Invoke
 * with it.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Stimulsoft.Report;
using System.Data;

namespace chk_update_rep
{
    public partial class file43 : Form
    {
        /// <summary>
        /// Creates the progress delegate first and then the worker thread. Any exception from
        /// creating or starting the thread is swallowed, so the caller gets no sign of failure.
        /// </summary>
        private void start_service()
        {

            // run_service passes dlg_service to Invoke. If the delegate were not assigned before
            // the thread ran, every progress call would throw into its empty catch and the bar
            // would never move.
            dlg_service = new DelegateSub(show_service);

            try
            {
                t_service = new Thread(new ThreadStart(run_service));
            }
            catch { }
            try
            {
                t_service.Start();
            }
            catch { }
        }
        /// <summary>
        /// Runs on the UI thread through Invoke. While i differs from the total it shows "i /
        /// total", for example 1,234 of 5,000 gives "1,234 / 5,000". When i equals the total it
        /// shows "= 5,000". Maximum is set before Value so that Value stays within the bar's range.
        /// </summary>
        private void show_service(int i)
        {
            if (i != intAmo_service)
            {
                txt_service.Text = i.ToString("#,##0") + " / " + intAmo_service.ToString("#,##0");
            }
            else
            {
                txt_service.Text = "= " + i.ToString("#,##0");

            }
            p_service.Maximum = intAmo_service;
            p_service.Value = i;
        }
        /// <summary>
        /// Worker body on t_service. It queries the visits and, for each visit, queries the charges
        /// and the amount the patient paid. It then fills one ds_service row with mapped codes and,
        /// for every visit, reports progress to show_service. When the loop ends the thread aborts
        /// itself.
        /// </summary>
        private void run_service()
        {


            String strSql = "";
            // Column list shared by both union branches. s_regdate is the visit date as
            // year-month-day and is later used as the regdate key in the per-visit price and paid
            // queries.
            strSql = "select p.typearea,a.result,a.timereg,a.sign,a.temper,a.pulse,a.respiration,a.hpressure,a.lpressure,a.doctor,a.frequency";
            // The death and pi values come from correlated subqueries with limit 1, so each visit
            // row gets at most one value for each, even when several matching rows exist.
            strSql = strSql + ",a.hn,a.oldnew,a.cardid,a.comein,a.clinic,a.ptclass,a.noptclass,a.typevisit,a.hospmain,concat(year(a.regdate),date_format(a.regdate,'%m%d%H%m%s')) a_regdate,concat(year(a.regdate),date_format(a.regdate,'-%m-%d')) s_regdate,b.pqueue seq,d.sendtohos,d.reftype,e.hos,e.reftype inreftype," + new butil1().ToDataDate("a.regdate") + ",c.p_code,(select death from opd.oqueue where regdate=a.regdate and hn=a.hn and frequency=a.frequency limit 1) death,";
            strSql = strSql + "(select pi from opd.opd_pi where regdate=a.regdate and hn=a.hn and frequency=a.frequency limit 1) pi ";
            strSql = strSql + " from opd.opd a left join pcu.pcu_seq b using(regdate,hn,frequency) left join pt.pt c on a.hn=c.hn ";
            // Only sendrefer rows with seq equal to 1 are joined for the outgoing referral fields.
            strSql = strSql + "left join hosdata.sendrefer d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency and d.seq=1 ";
            strSql = strSql + " left join hosdata.referin e on a.regdate=e.regdate and a.hn=e.hn and a.frequency=e.frequency ";
            strSql = strSql + "left join pcu.person p on a.hn=p.p_code ";
            // The two dates go in as quoted literals, and BETWEEN includes both ends. Hospital
            // numbers starting with 'x' are excluded in both branches.
            strSql = strSql + " where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' ";
            strSql = strSql + " and left(a.hn,1)<>'x' ";
            // Plain UNION removes rows that are identical across the opd and pcu branches.
            strSql = strSql + " union ";
            strSql = strSql + " select p.typearea,a.result,a.timereg,a.sign,a.temper,a.pulse,a.respiration,a.hpressure,a.lpressure,a.doctor,a.frequency";
            strSql = strSql + ",a.hn,a.oldnew,a.cardid,a.comein,a.clinic,a.ptclass,a.noptclass,a.typevisit,a.hospmain,concat(year(a.regdate),date_format(a.regdate,'%m%d%H%m%s')) a_regdate,concat(year(a.regdate),date_format(a.regdate,'-%m-%d')) s_regdate,b.pqueue seq,d.sendtohos,d.reftype,e.hos,e.reftype inreftype," + new butil1().ToDataDate("a.regdate") + ",c.p_code,(select death from pcu.pqueue where  regdate=a.regdate and hn=a.hn and frequency=a.frequency limit 1) death,";
            strSql = strSql + "(select pi from pcu.pcu_pi where regdate=a.regdate and hn=a.hn and frequency=a.frequency limit 1) pi ";
            strSql = strSql + " from pcu.pcu a left join pcu.pcu_seq b using(regdate,hn,frequency)  left join pt.pt c on a.hn=c.hn ";
            strSql = strSql + " left join hosdata.sendrefer d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency and d.seq=1  ";
            strSql = strSql + "left join hosdata.referin e on a.regdate=e.regdate and a.hn=e.hn and a.frequency=e.frequency  ";
            strSql = strSql + "left join pcu.person p on a.hn=p.p_code";
            // Only the pcu branch is limited to strPcuCode. The opd branch takes every opd.opd
            // visit in the date range.
            strSql = strSql + " where a.pcucode='" + strPcuCode + "' and a.regdate between '" + strDate1 + "' and '" + strDate2 + "' ";
            strSql = strSql + " and left(a.hn,1)<>'x' ";
            // Writes the composed query text to "1service.txt" through datacenter.
            new datacenter().CreateTextFile("1service.txt", strSql, "", true);

            DataSet dsPr = new DataSet();
            DataSet dsData = new bsql().BdsHimproServer(strSql, "service");
            ///// ตรวจสอบข้อมูล บริการ/รับการรักษา                                                  
            intAmo_service = dsData.Tables["service"].Rows.Count;
            // An empty result skips the loop, and the else branch reports 0.
            if (dsData.Tables["service"].Rows.Count != 0)
            {
                // i counts every row, including rows that fail or are not added, so the bar still
                // reaches the total.
                int i = 0;
                for (int j = 0; j < dsData.Tables["service"].Rows.Count; j++)
                {
                    // The charge total restarts at zero for each visit.
                    double currentPrice = 0;


                    // Ten sum(price) selects, five opd order tables and five pcu order tables, all
                    // keyed on the same regdate, hn and frequency. UNION ALL keeps equal sums
                    // apart: if two tables each total 100, both rows stay and add up to 200,
                    // whereas UNION would merge them into a single 100.
                    string strPrice = "select sum(price) isum from opd.dent_order_opd where regdate='" + dsData.Tables["service"].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables["service"].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables["service"].Rows[j]["frequency"].ToString() + " union all ";
                    strPrice = strPrice + "select sum(price) isum  from opd.drug_order_opd where regdate='" + dsData.Tables["service"].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables["service"].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables["service"].Rows[j]["frequency"].ToString() + " union all ";
                    strPrice = strPrice + "select sum(price) isum  from opd.lab_order_opd where regdate='" + dsData.Tables["service"].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables["service"].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables["service"].Rows[j]["frequency"].ToString() + " union all ";
                    strPrice = strPrice + "select sum(price) isum  from opd.xray_order_opd where regdate='" + dsData.Tables["service"].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables["service"].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables["service"].Rows[j]["frequency"].ToString() + " union all ";
                    strPrice = strPrice + "select sum(price) isum  from opd.other_order_opd where regdate='" + dsData.Tables["service"].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables["service"].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables["service"].Rows[j]["frequency"].ToString() + " union all ";

                    // The pcu order tables are also filtered by strPcuCode. The opd order tables
                    // are not.
                    strPrice = strPrice + "select sum(price) isum  from pcu.dent_order_pcu where pcucode='" + strPcuCode + "' and regdate='" + dsData.Tables["service"].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables["service"].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables["service"].Rows[j]["frequency"].ToString() + " union all ";
                    strPrice = strPrice + "select sum(price) isum  from pcu.drug_order_pcu where pcucode='" + strPcuCode + "' and regdate='" + dsData.Tables["service"].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables["service"].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables["service"].Rows[j]["frequency"].ToString() + " union all ";
                    strPrice = strPrice + "select sum(price) isum  from pcu.lab_order_pcu where pcucode='" + strPcuCode + "' and regdate='" + dsData.Tables["service"].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables["service"].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables["service"].Rows[j]["frequency"].ToString() + " union all ";
                    strPrice = strPrice + "select sum(price) isum  from pcu.xray_order_pcu where pcucode='" + strPcuCode + "' and regdate='" + dsData.Tables["service"].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables["service"].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables["service"].Rows[j]["frequency"].ToString() + " union all ";
                    strPrice = strPrice + "select sum(price) isum  from pcu.other_order_pcu where pcucode='" + strPcuCode + "' and regdate='" + dsData.Tables["service"].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables["service"].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables["service"].Rows[j]["frequency"].ToString() + "  ";
                    new datacenter().CreateTextFile("service.txt", strPrice, "", false);
                    // dsPr is replaced for each visit, so nothing carries over between iterations.
                    dsPr = new bsql().BdsHimproServer(strPrice, "pr");
                    try
                    {
                        // Adds the isum of every returned row through strtonum. For example, drug
                        // 320.5 and lab 150 with nothing from the other rows gives 470.5. An
                        // exception stops the summing and keeps whatever total was reached so far.
                        for (int x = 0; x < dsPr.Tables[0].Rows.Count; x++)
                        {
                            currentPrice = currentPrice + new butil1().strtonum(dsPr.Tables[0].Rows[x]["isum"].ToString());
                        }
                    }
                    catch { }

                    // The whole row build sits in one try. If anything fails, such as a short
                    // string passed to Substring, this visit is dropped silently while the loop
                    // and the progress bar keep going.
                    try
                    {
                        DataRow dr = ds_service.Tables["service"].NewRow();
                        dr["hospcode"] = strPcuCode;
                        // pid takes hn as stored, while hn on the next line is trimmed.
                        dr["pid"] = dsData.Tables["service"].Rows[j]["hn"].ToString();
                        dr["hn"] = dsData.Tables["service"].Rows[j]["hn"].ToString().Trim();
                        dr["seq"] = dsData.Tables["service"].Rows[j]["seq"].ToString();
                        // a_regdate starts with the four-digit year followed by month and day
                        // digits, so its first eight characters give a year-month-day value with
                        // no separators.
                        dr["date_serv"] = dsData.Tables["service"].Rows[j]["a_regdate"].ToString().Substring(0, 8).Replace("0000-00-00", "").Replace("-", "");

                        // A typearea of "1" or "3" gives location "1". Any other value, including
                        // an empty one, gives "2".
                        if (dsData.Tables["service"].Rows[j]["typearea"].ToString() == "1" || dsData.Tables["service"].Rows[j]["typearea"].ToString() == "3")
                            dr["location"] = "1"; else dr["location"] = "2";


                        dr["BTEMP"] = dsData.Tables["service"].Rows[j]["temper"].ToString();
                        dr["PR"] = dsData.Tables["service"].Rows[j]["pulse"].ToString();
                        dr["RR"] = dsData.Tables["service"].Rows[j]["respiration"].ToString();
                        dr["SBP"] = dsData.Tables["service"].Rows[j]["hpressure"].ToString();
                        dr["DBP"] = dsData.Tables["service"].Rows[j]["lpressure"].ToString();

                        // Joins sign and pi with a space. Pipes become colons and line breaks
                        // become spaces, so the value stays on one line. "\r\n" is replaced before
                        // the single characters so that a CRLF pair becomes one space rather than
                        // two.
                        dr["CHIEFCOMP"] = dsData.Tables["service"].Rows[j]["sign"].ToString().Replace("|", ":").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ") + " " + dsData.Tables["service"].Rows[j]["pi"].ToString().Replace("|", ":").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
                        // Removes '-' and ':' and keeps four characters. For example, "09:35:12"
                        // becomes "093512" and then "0935". A value shorter than four characters
                        // throws and drops the visit.
                        dr["time_serv"] = dsData.Tables["service"].Rows[j]["timereg"].ToString().Replace("-", "").Replace(":", "").Substring(0, 4);

                        // comein is converted through strtoint and stored as text. Any value above
                        // 3 is reset to "1", so "5" becomes "1" while "2" stays "2".
                        dr["typein"] = new butil1().strtoint(dsData.Tables["service"].Rows[j]["comein"].ToString()).ToString();
                        if (new butil1().strtoint(dr["typein"].ToString()) > 3) dr["typein"] = "1";

                        DateTime iDate = new butil1().myDateToEdate(dsData.Tables["service"].Rows[j]["s_regdate"].ToString());
                        // intime is "2" when chkdatevacation accepts the visit date or chktimeout
                        // accepts timereg. Otherwise it is "1".
                        if (new butil1().chkdatevacation(iDate) || new butil1().chktimeout(dsData.Tables["service"].Rows[j]["timereg"].ToString()))
                            dr["intime"] = "2";
                        else
                            dr["intime"] = "1";
                        // Two decimals, so 470.5 is stored as "470.50".
                        dr["price"] = currentPrice.ToString("0.00");
                        // Maps the result codes: RST1 to 1, RST2 to 2, RST3 to 3, RST5 to 4, RST4
                        // or RST6 to 5, and RST7 to 7. Any other value keeps the default "1".
                        string iresult = "1";
                        if (dsData.Tables["service"].Rows[j]["result"].ToString() == "RST1") iresult = "1";
                        if (dsData.Tables["service"].Rows[j]["result"].ToString() == "RST2") iresult = "2";
                        if (dsData.Tables["service"].Rows[j]["result"].ToString() == "RST3") iresult = "3";
                        if (dsData.Tables["service"].Rows[j]["result"].ToString() == "RST5") iresult = "4";
                        if (dsData.Tables["service"].Rows[j]["result"].ToString() == "RST4" || dsData.Tables["service"].Rows[j]["result"].ToString() == "RST6") iresult = "5";
                        if (dsData.Tables["service"].Rows[j]["result"].ToString() == "RST7") iresult = "7";
                        
                        // Checked after the result mapping, so a death value of "010" or "011"
                        // overrides it with "5" or "4".
                        if (dsData.Tables[0].Rows[j]["death"].ToString() == "010") iresult = "5";
                        if (dsData.Tables[0].Rows[j]["death"].ToString() == "011") iresult = "4";
                        dr["typeout"] = iresult;

                        //instype
                        dr["instype"] = new butil1().ptClass2stdcode43(dsData.Tables["service"].Rows[j]["ptclass"].ToString());
                        dr["insid"] = dsData.Tables["service"].Rows[j]["noptclass"].ToString();
                        dr["main"] = dsData.Tables["service"].Rows[j]["hospmain"].ToString();

                        //ptpaid
                        string strPaid = "select sum(cc.isum) as isum from (select sum(ptpaid) as isum from hos_bill.billopd where regdate='" + dsData.Tables[0].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables[0].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables[0].Rows[j]["frequency"].ToString() + " union all ";
                        strPaid = strPaid + "select sum(ptpaid) as isum from hos_bill.billpcu where regdate='" + dsData.Tables[0].Rows[j]["s_regdate"].ToString() + "' and hn='" + dsData.Tables[0].Rows[j]["hn"].ToString() + "' and frequency=" + dsData.Tables[0].Rows[j]["frequency"].ToString() + ") as cc ";
                        double dblPt = 0;
                        DataSet ds = new bsql().BdsHimproServer(strPaid, "s");
                        // If the query or the conversion fails, dblPt stays 0 and the row is still
                        // built.
                        try
                        {
                            dblPt = new butil1().strtonum(ds.Tables[0].Rows[0][0].ToString());
                        }
                        catch
                        {
                        }
                        // payprice and ACTUALPAY both receive the same paid total.
                        dr["payprice"] = dblPt.ToString("0.00");
                        dr["ACTUALPAY"] = dblPt.ToString("0.00");

                        // Outgoing referral fields are filled only when sendtohos is set and names
                        // a different unit than strPcuCode. causeout starts empty and stays empty
                        // for any reftype not listed. The listed codes map to groups 1 to 5, for
                        // example R010 to 2 and R009 to 4.
                        if (dsData.Tables["service"].Rows[j]["sendtohos"].ToString() != "" && dsData.Tables["service"].Rows[j]["sendtohos"].ToString() != strPcuCode)
                        {
                            dr["causeout"] = "";
                            if (dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R001" || dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R003" || dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R004" || dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R005" || dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R006" || dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R008")
                                dr["causeout"] = "1";
                            if (dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R010")
                                dr["causeout"] = "2";
                            if (dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R011" || dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R012")
                                dr["causeout"] = "3";
                            if (dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R009")
                                dr["causeout"] = "4";
                            if (dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R002" || dsData.Tables["service"].Rows[j]["reftype"].ToString() == "R007")
                                dr["causeout"] = "5";
                            dr["referouthosp"] = dsData.Tables["service"].Rows[j]["sendtohos"].ToString();

                        }

                        // Same mapping for incoming referrals, using hos and inreftype from
                        // hosdata.referin. It fills causein and REFERINHOSP only when hos is set
                        // and differs from strPcuCode.
                        if (dsData.Tables["service"].Rows[j]["hos"].ToString() != "" && dsData.Tables["service"].Rows[j]["hos"].ToString() != strPcuCode)
                        {
                            dr["causein"] = "";
                            if (dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R001" || dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R003" || dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R004" || dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R005" || dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R006" || dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R008")
                                dr["causein"] = "1";
                            if (dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R010")
                                dr["causein"] = "2";
                            if (dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R011" || dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R012")
                                dr["causein"] = "3";
                            if (dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R009")
                                dr["causein"] = "4";
                            if (dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R002" || dsData.Tables["service"].Rows[j]["inreftype"].ToString() == "R007")
                                dr["causein"] = "5";
                            dr["REFERINHOSP"] = dsData.Tables["service"].Rows[j]["hos"].ToString();

                        }

                        // d_update keeps the full a_regdate string, unlike date_serv, which takes
                        // only the first eight characters.
                        dr["d_update"] = dsData.Tables["service"].Rows[j]["a_regdate"].ToString();
                        // Removes dashes and underscores from the card number.
                        dr["cid"] = dsData.Tables["service"].Rows[j]["cardid"].ToString().Replace("-", "").Replace("_", "");

                        // cost is 70 percent of the charge total. For example, 470.50 minus 141.15
                        // gives 329.35.
                        double dc = currentPrice - ((currentPrice * 30) / 100);
                        dr["cost"] = dc.ToString("0.00");
                        dr["SERVPLACE"] = new butil1().chkcodeinouthos(dsData.Tables["service"].Rows[j]["comein"].ToString());
                        try
                        {
                            // Visits with no pcu_seq queue number have an empty seq. Their rows
                            // are built but never added or sent.
                            if (dsData.Tables["service"].Rows[j]["seq"].ToString() != "")
                            {
                                // If Add throws, the surrounding catch also skips the hdc send for
                                // this row.
                                ds_service.Tables[0].Rows.Add(dr);

                                if (chk_send2hdc.Checked)
                                {
                                    // Clone copies only the table schema, and ImportRow copies dr
                                    // into it, so savetoHimpro receives a one-row table for each
                                    // visit.
                                    DataTable dt = ds_service.Tables[0].Clone();
                                    dt.ImportRow(dr);
                                    new datacenter().savetoHimpro(dt, "hdc.service", "3", "1", 1);
                                }
                            }
                        }
                        catch { }
                    }
                    catch
                    {
                    }
                    //  ใส่ ProgressBar
                    i++;
                    try
                    {
                        // Invoke runs show_service on the UI thread and waits for it to finish.
                        // Exceptions, such as the form being gone, are swallowed.
                        Invoke(dlg_service, new object[] { i });
                    }
                    catch
                    {
                    }
                    // A 5 ms pause per row. For 10,000 rows this adds about 50 seconds.
                    Thread.Sleep(5);
                }
                try
                {
                    // The final call passes the total, so the text switches to the "= total" form.
                    Invoke(dlg_service, new object[] { intAmo_service });
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // With no rows, both i and the total are 0, so the text reads "= 0" and the
                    // bar's Maximum and Value are both 0.
                    Invoke(dlg_service, new object[] { 0 });
                }
                catch
                {
                }
            }

            // The worker ends by aborting its own thread after the last progress update.
            t_service.Abort();

        }

        /// <summary>
        /// Same start pattern as start_service, wired to show_diag and run_diag.
        /// </summary>
        private void start_diagopd()
        {

            dlg_diag = new DelegateSub(show_diag);

            try
            {
                t_diag = new Thread(new ThreadStart(run_diag));
            }
            catch { }
            try
            {
                t_diag.Start();
            }
            catch { }
        }
        /// <summary>
        /// UI-thread progress display for diagnoses. It uses the same "i / total" and "= total"
        /// formats, with intAmo_diag as both the total and the bar's Maximum.
        /// </summary>
        private void show_diag(int i)
        {
            if (i != intAmo_diag)
            {
                txt_diagnosis_opd.Text = i.ToString("#,##0") + " / " + intAmo_diag.ToString("#,##0");
            }
            else
            {
                txt_diagnosis_opd.Text = "= " + i.ToString("#,##0");

            }
            p_diagnosis_opd.Maximum = intAmo_diag;
            p_diagnosis_opd.Value = i;
        }
        /// <summary>
        /// Worker on t_diag. It gathers coded diagnoses from opd.odiag and pcu.pdiag, and also
        /// turns the pdx, sdx1, sdx2 and sdx3 columns of the opd and pcu ttm visit tables into one
        /// row each. Each row is normalised into ds_diagnosis_opd.
        /// </summary>
        private void run_diag()
        {
            // Holds the diagnosis type after it has been mapped into the range 1 to 5.
            String dxtype;
            String strSql = "";
            strSql = "select a.pcucode,a.regdate,a.hn,a.frequency,a.listdiag,a.dxtype,a.diag,a.descrip,c.cardid,d.clinic,d.doctor,d.timereg,b.pqueue seq," + new butil1().ToDataDate("a.regdate") + ",c.p_code  ";
            strSql = strSql + "from opd.odiag a  left join pcu.pcu_seq b using(regdate,hn,frequency) left join pt.pt c on a.hn=c.hn ";
            strSql = strSql + "left join opd.opd d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency  ";
            strSql = strSql + "where a.regdate between '" + strDate1 + "' and '" + strDate2 + "'  ";
            strSql = strSql + "union ";
            strSql = strSql + "select a.pcucode,a.regdate,a.hn,a.frequency,a.listdiag,a.dxtype,a.diag,a.descrip,c.cardid,d.clinic,d.doctor,d.timereg,b.pqueue seq," + new butil1().ToDataDate("a.regdate") + ",c.p_code  ";
            strSql = strSql + "from pcu.pdiag a  left join pcu.pcu_seq b using(regdate,hn,frequency) left join pt.pt c on a.hn=c.hn ";
            strSql = strSql + "left join pcu.pcu d on a.pcucode=d.pcucode and a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency  ";
            // Only the pcu.pdiag branch is filtered by strPcuCode. The opd.odiag branch is not.
            strSql = strSql + "where a.pcucode='" + strPcuCode + "' and  a.regdate between '" + strDate1 + "' and '" + strDate2 + "' ";
            strSql = strSql + "union ";
            // Rows from the ttm tables get fixed values. pdx gets listdiag '2', sdx1 gets '3', and
            // sdx2 and sdx3 get '4'. All of them get dxtype '2', which run_diag later turns into
            // diagtype "4".
            strSql = strSql + " select a.pcucode,b.regdate,b.hn,b.frequency,'2' listdiag,'2' dxtype,pdx diag,' 'descrip,c.cardid,d.clinic,d.doctor,d.timereg,b.pqueue seq,";
            // Builds a_regdate as the four-digit year followed by month and day digits, giving
            // eight characters.
            strSql = strSql + "cast(concat(left(a.regdate,4),DATE_FORMAT(a.regdate, '%m%d')) as char) a_regdate,c.p_code ";
            strSql = strSql + " from opd.ttm_opdvisit a  ";
            // The WHERE clause tests b.regdate, so ttm visits with no pcu_seq match have a null
            // regdate, fail BETWEEN and drop out despite the left join.
            strSql = strSql + "left join pcu.pcu_seq b on a.vid = b.pqueue  ";
            strSql = strSql + "left join pt.pt c on a.hn=c.hn left join opd.opd d on b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  ";
            // The opd pdx and sdx1 branches do not require a non-empty code. Empty codes are
            // screened out later, before a row is added.
            strSql = strSql + " where b.regdate  between '" + strDate1 + "' and '" + strDate2 + "'  ";
            strSql = strSql + "and left(a.hn,1)<>'x' ";
            strSql = strSql + "union ";
            strSql = strSql + " select a.pcucode,b.regdate,b.hn,b.frequency,'3' listdiag,'2' dxtype,sdx1 diag,' 'descrip,c.cardid,d.clinic,d.doctor,d.timereg,b.pqueue seq,";
            strSql = strSql + "cast(concat(left(a.regdate,4),DATE_FORMAT(a.regdate, '%m%d')) as char) a_regdate,c.p_code ";
            strSql = strSql + " from opd.ttm_opdvisit a  ";
            strSql = strSql + "left join pcu.pcu_seq b on a.vid = b.pqueue  ";
            strSql = strSql + "left join pt.pt c on a.hn=c.hn left join opd.opd d on b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  ";
            strSql = strSql + " where b.regdate  between '" + strDate1 + "' and '" + strDate2 + "' ";
            strSql = strSql + "and left(a.hn,1)<>'x' ";
            strSql = strSql + "union ";
            strSql = strSql + " select a.pcucode,b.regdate,b.hn,b.frequency,'4' listdiag,'2' dxtype,sdx2 diag,' 'descrip,c.cardid,d.clinic,d.doctor,d.timereg,b.pqueue seq,";
            strSql = strSql + "cast(concat(left(a.regdate,4),DATE_FORMAT(a.regdate, '%m%d')) as char) a_regdate,c.p_code ";
            strSql = strSql + " from opd.ttm_opdvisit a  ";
            strSql = strSql + "left join pcu.pcu_seq b on a.vid = b.pqueue  ";
            strSql = strSql + "left join pt.pt c on a.hn=c.hn left join opd.opd d on b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  ";
            // The sdx2 and sdx3 branches keep only non-empty codes.
            strSql = strSql + " where b.regdate  between '" + strDate1 + "' and '" + strDate2 + "' and sdx2<>'' ";
            strSql = strSql + "and left(a.hn,1)<>'x' ";
            strSql = strSql + "union ";
            strSql = strSql + " select a.pcucode,b.regdate,b.hn,b.frequency,'4' listdiag,'2' dxtype,sdx3 diag,' 'descrip,c.cardid,d.clinic,d.doctor,d.timereg,b.pqueue seq,";
            strSql = strSql + "cast(concat(left(a.regdate,4),DATE_FORMAT(a.regdate, '%m%d')) as char) a_regdate,c.p_code ";
            strSql = strSql + " from opd.ttm_opdvisit a  ";
            strSql = strSql + "left join pcu.pcu_seq b on a.vid = b.pqueue  ";
            strSql = strSql + "left join pt.pt c on a.hn=c.hn left join opd.opd d on b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  ";
            strSql = strSql + " where b.regdate  between '" + strDate1 + "' and '" + strDate2 + "' and sdx3<>'' ";
            strSql = strSql + "and left(a.hn,1)<>'x' ";
            strSql = strSql + "union ";
            strSql = strSql + " select a.pcucode,b.regdate,b.hn,b.frequency,'2' listdiag,'2' dxtype,pdx diag,' 'descrip,c.cardid,d.clinic,d.doctor,d.timereg,b.pqueue seq,";
            strSql = strSql + "cast(concat(left(a.regdate,4),DATE_FORMAT(a.regdate, '%m%d')) as char) a_regdate,c.p_code ";
            strSql = strSql + " from pcu.ttm_pcuvisit a  ";
            strSql = strSql + "left join pcu.pcu_seq b on a.vid = b.pqueue  ";
            strSql = strSql + "left join pt.pt c on a.hn=c.hn left join pcu.pcu d on b.pcucode=d.pcucode and b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  ";
            strSql = strSql + " where b.regdate  between '" + strDate1 + "' and '" + strDate2 + "' ";
            strSql = strSql + "and left(a.hn,1)<>'x' ";
            strSql = strSql + "union  ";
            strSql = strSql + " select a.pcucode,b.regdate,b.hn,b.frequency,'3' listdiag,'2' dxtype,sdx1 diag,' 'descrip,c.cardid,d.clinic,d.doctor,d.timereg,b.pqueue seq,";
            strSql = strSql + "cast(concat(left(a.regdate,4),DATE_FORMAT(a.regdate, '%m%d')) as char) a_regdate,c.p_code ";
            strSql = strSql + " from pcu.ttm_pcuvisit a  ";
            strSql = strSql + "left join pcu.pcu_seq b on a.vid = b.pqueue  ";
            strSql = strSql + "left join pt.pt c on a.hn=c.hn left join pcu.pcu d on b.pcucode=d.pcucode and b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  ";
            // In the pcu ttm branches, sdx1, sdx2 and sdx3 require a non-empty code, while pdx
            // does not.
            strSql = strSql + " where b.regdate  between '" + strDate1 + "' and '" + strDate2 + "' and sdx1<>'' ";
            strSql = strSql + "and left(a.hn,1)<>'x' ";
            strSql = strSql + "union ";
            strSql = strSql + " select a.pcucode,b.regdate,b.hn,b.frequency,'4' listdiag,'2' dxtype,sdx2 diag,' 'descrip,c.cardid,d.clinic,d.doctor,d.timereg,b.pqueue seq,";
            strSql = strSql + "cast(concat(left(a.regdate,4),DATE_FORMAT(a.regdate, '%m%d')) as char) a_regdate,c.p_code ";
            strSql = strSql + " from pcu.ttm_pcuvisit a  ";
            strSql = strSql + "left join pcu.pcu_seq b on a.vid = b.pqueue  ";
            strSql = strSql + "left join pt.pt c on a.hn=c.hn left join pcu.pcu d on b.pcucode=d.pcucode and b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  ";
            strSql = strSql + " where b.regdate  between '" + strDate1 + "' and '" + strDate2 + "' and sdx2<>'' ";
            strSql = strSql + "and left(a.hn,1)<>'x' ";
            strSql = strSql + "union ";
            strSql = strSql + " select a.pcucode,b.regdate,b.hn,b.frequency,'4' listdiag,'2' dxtype,sdx3 diag,' 'descrip,c.cardid,d.clinic,d.doctor,d.timereg,b.pqueue seq,";
            strSql = strSql + "cast(concat(left(a.regdate,4),DATE_FORMAT(a.regdate, '%m%d')) as char) a_regdate,c.p_code ";
            strSql = strSql + " from pcu.ttm_pcuvisit a  ";
            strSql = strSql + "left join pcu.pcu_seq b on a.vid = b.pqueue  ";
            strSql = strSql + "left join pt.pt c on a.hn=c.hn left join pcu.pcu d on b.pcucode=d.pcucode and b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  ";
            strSql = strSql + " where b.regdate  between '" + strDate1 + "' and '" + strDate2 + "' ";
            strSql = strSql + "and left(a.hn,1)<>'x' and sdx3<>'' ";


            // Writes the diagnosis query text to "1Diagnosis_opd.txt".
            new datacenter().CreateTextFile("1Diagnosis_opd.txt", strSql, "", true);


            DataSet d = new bsql().BdsHimproServer(strSql, "diagnosis_opd");
            // Set before the loop, because show_diag uses it as the bar's Maximum.
            intAmo_diag = d.Tables["diagnosis_opd"].Rows.Count;
            if (d.Tables["diagnosis_opd"].Rows.Count != 0)
            {
                for (int j = 0; j < d.Tables["diagnosis_opd"].Rows.Count; j++)
                {
                    // Skips rows with an empty seq or an hn that starts with "x". Skipped rows
                    // still count toward progress.
                    if (d.Tables["diagnosis_opd"].Rows[j]["seq"].ToString() != "" && d.Tables["diagnosis_opd"].Rows[j]["hn"].ToString().Substring(0, 1) != "x")
                    {
                        try
                        {
                            DataRow dr = ds_diagnosis_opd.Tables["diagnosis_opd"].NewRow();
                            dr["hospcode"] = strPcuCode;
                            dr["pid"] = d.Tables["diagnosis_opd"].Rows[j]["hn"].ToString();
                            dr["seq"] = d.Tables["diagnosis_opd"].Rows[j]["seq"].ToString();
                            dr["date_serv"] = d.Tables["diagnosis_opd"].Rows[j]["a_regdate"].ToString();
                            // A dxtype that converts to 0 or to more than 4 becomes "5". Values
                            // from 1 to 4 are kept as text, so "7" becomes "5" while "1" stays
                            // "1".
                            if (new butil1().strtonum(d.Tables["diagnosis_opd"].Rows[j]["dxtype"].ToString()) == 0 || new butil1().strtonum(d.Tables["diagnosis_opd"].Rows[j]["dxtype"].ToString()) > 4)
                            {
                                dxtype = "5";
                            }
                            else
                            {
                                dxtype = d.Tables["diagnosis_opd"].Rows[j]["dxtype"].ToString();
                            }
                            dr["diagtype"] = dxtype;
                            // Types 2 and 3 are then folded into 4. For example, an odiag dxtype
                            // of "3" ends up as diagtype "4".
                            if (dr["diagtype"].ToString() == "2" || dr["diagtype"].ToString() == "3") dr["diagtype"] = "4";
                            // Removes '.', '*' and ';' from the code, so "A09.9" becomes "A099".
                            dr["diagcode"] = d.Tables["diagnosis_opd"].Rows[j]["diag"].ToString().Replace(".", "").Replace("*", "").Replace(";", "");
                            // d_update is the eight-digit date plus timereg without colons plus
                            // "00". A timereg of "09:35" adds "093500".
                            dr["d_update"] = d.Tables["diagnosis_opd"].Rows[j]["a_regdate"].ToString() + d.Tables["diagnosis_opd"].Rows[j]["timereg"].ToString().Replace(":", "") + "00";
                            // strChkClinic chooses the clinic code. "0" uses "0" followed by
                            // clinic run through rpad with "0" and 4, and changes "00000" to
                            // "00100". "1" fixes "01500", "2" fixes "00000", and any other value
                            // leaves clinic unset.
                            if (strChkClinic == "0")
                            {
                                dr["clinic"] = "0" + new butil1().rpad(d.Tables["diagnosis_opd"].Rows[j]["clinic"].ToString(), "0", 4);
                                if (dr["clinic"].ToString() == "00000") dr["clinic"] = "00100";
                            }
                            else if (strChkClinic == "1")
                            {
                                dr["clinic"] = "01500";
                            }
                            else if (strChkClinic == "2")
                            {
                                dr["clinic"] = "00000";
                            }
                            // provider comes from user2userid applied to the doctor column.
                            dr["provider"] = new butil1().user2userid(d.Tables["diagnosis_opd"].Rows[j]["doctor"].ToString());
                            dr["cid"] = d.Tables["diagnosis_opd"].Rows[j]["cardid"].ToString().Replace("-", "").Replace("_", "");

                            try
                            {
                                // A row is kept only when the source clinic is non-empty and the
                                // cleaned diagnosis code is non-empty.
                                if (d.Tables["diagnosis_opd"].Rows[j]["clinic"].ToString() != "" && d.Tables["diagnosis_opd"].Rows[j]["diag"].ToString().Replace(".", "").Replace("*", "").Replace(";", "") != "")
                                {
                                    try
                                    {
                                        // Unlike run_service, a failed Add here is swallowed on
                                        // its own, so the row is still sent to hdc.diagnosis_opd
                                        // when chk_send2hdc is ticked.
                                        ds_diagnosis_opd.Tables[0].Rows.Add(dr);
                                    }
                                    catch { }

                                    if (chk_send2hdc.Checked)
                                    {
                                        DataTable dt = ds_diagnosis_opd.Tables[0].Clone();
                                        dt.ImportRow(dr);
                                        new datacenter().savetoHimpro(dt, "hdc.diagnosis_opd", "3", "1", 1);
                                    }
                                }

                            }
                            catch { }

                        }
                        catch
                        {
                        }

                    }
                    try
                    {
                        // Reports the zero-based index j, so the bar runs one step behind and
                        // shows total minus 1 after the last row.
                        Invoke(dlg_diag, new object[] { j });
                    }
                    catch
                    {
                    }
                    Thread.Sleep(5);
                }
                // When checkDup is ticked, an extra progress call repeats total minus 1 before the
                // final call.
                if (this.checkDup.Checked)
                {
                    try
                    {
                        Invoke(dlg_diag, new object[] {intAmo_diag - 1});
                    }
                    catch
                    {
                    }

                }
                try
                {
                    // The final call passes the total, which switches the text to "= total".
                    Invoke(dlg_diag, new object[] { intAmo_diag });
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // With no rows, the text reads "= 0" and the bar is set to 0 of 0.
                    Invoke(dlg_diag, new object[] { 0 });
                }
                catch
                {
                }

            }

            // The worker ends by aborting its own thread.
            t_diag.Abort();
        }

        /// <summary>
        /// Same start pattern for appointments: it stores show_appoint as dlg_appoint and starts
        /// t_appoint on run_appoint.
        /// </summary>
        private void start_appoint()
        {

            dlg_appoint = new DelegateSub(show_appoint);

            try
            {
                t_appoint = new Thread(new ThreadStart(run_appoint));
            }
            catch { }
            try
            {
                t_appoint.Start();
            }
            catch { }
        }
        /// <summary>
        /// UI-thread progress display for appointments, using intAmo_appoint as both the total and
        /// the bar's Maximum. It sets Maximum before Value, just as the other two display methods
        /// do.
        /// </summary>
        private void show_appoint(int i)
        {
            if (i != intAmo_appoint)
            {
                txt_appoint.Text = i.ToString("#,##0") + " / " + intAmo_appoint.ToString("#,##0");
            }
            else
            {
                txt_appoint.Text = "= " + i.ToString("#,##0");

            }
            p_appoint.Maximum = intAmo_appoint;
            p_appoint.Value = i;
        }
    }
}
