/*
 * Exports disability, drug allergy, inpatient admission, inpatient charge and inpatient diagnosis
 * records for the range strDate1..strDate2 into the form's ds_ DataSets. When chk_send2hdc is
 * checked, it also sends each row it builds to the data center. A start_ method runs a run_ method
 * on a worker thread. The run_ method writes its SQL to a text file with
 * datacenter.CreateTextFile, loads source rows with bsql.BdsHimproServer, maps each one into a new
 * row of the matching ds_ table, and saves that single row through savetoHimpro. Progress reaches
 * the UI thread by Invoke on a show_ method, which reads the intAmo_ total that the worker set
 * before its first call.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace chk_update_rep
{
    public partial class file43 : Form
    {
        /// <summary>
        /// Prepares a value for use inside a single-quoted SQL literal in the queries below. It
        /// doubles each backslash first and then each single quote, so O'Neil becomes O''Neil. The
        /// backslash pass must come first, or the quotes it adds would not be affected. A null
        /// input returns null, and concatenating null into the query string adds nothing.
        /// </summary>
        private static string sql_text(string s)
        {
            if (s == null) return null;
            return s.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// The delegate is created before the thread starts, because run_disability passes it to
        /// Invoke on every row. Errors from creating or starting the thread are swallowed, so a
        /// failed start leaves the counter text unchanged and shows no message.
        /// </summary>
        private void start_disability()
        {
            dlg_disability = new DelegateSub(show_disability);
            try
            {
                t_disability = new System.Threading.Thread(run_disability);
            }
            catch
            {
            }
            try
            {
                t_disability.Start();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Runs on the UI thread through Invoke. While i is below the total, the text reads
        /// progress such as "300 / 1,250". Once i equals intAmo_disability, it reads "= 1,250".
        /// Maximum is set on every call because the worker assigns the total only after the query
        /// returns. Value is assigned only when it fits under Maximum, since a ProgressBar rejects
        /// a value above its Maximum.
        /// </summary>
        private void show_disability(int i)
        {
            if (i != intAmo_disability)
            {
                txt_disability.Text = i.ToString("#,##0") + " / " + intAmo_disability.ToString("#,##0");
            }
            else
            {
                txt_disability.Text = "= " + i.ToString("#,##0");
            }
            p_disability.Maximum = intAmo_disability;
            if (i <= intAmo_disability) p_disability.Value = i;
        }
        /// <summary>
        /// Selects disability rows whose d_update lies in the range, with dashes stripped from the
        /// bounds to match the compact stored form. a_date_detect and a_DATE_DISAB are built in SQL
        /// as the year followed by month, day, hour, minute and second digits. cardid comes from
        /// the first pt.pt row for the same hn, with '-' and '_' removed.
        /// </summary>
        private void run_disability()
        {
            string sql = @"select concat(year(a.date_detect),date_format(a.date_detect,'%m%d%H%i%S')) a_date_detect,concat(year(a.DATE_DISAB),date_format(a.DATE_DISAB,'%m%d%H%i%S')) a_DATE_DISAB,a.*,(select replace(replace(cardid,'-',''),'_','')  from pt.pt where hn=a.hn limit 1) as cardid from pcu.disability a " +
                " where a.d_update between '" + sql_text(strDate1.Replace("-", "")) + "' and '" + sql_text(strDate2.Replace("-", "")) + "' ";
            datacenter dt = new datacenter();
            // Writes the generated SQL to a text file before the query runs. The text file
            // receives the query, not the exported data.
            dt.CreateTextFile("1disability.txt", sql, "", true);

            //disability
            int intAmo = 0;
            bsql sh = new bsql();
            DataSet dst = sh.BdsHimproServer(sql, "disability");
            // The total is stored in the shared field before any Invoke, so show_disability
            // already has the correct Maximum on its first call.
            intAmo_disability = dst.Tables["disability"].Rows.Count;
            if (dst.Tables["disability"].Rows.Count != 0)
            {
                // Each output field is set in its own try. A missing or unreadable column
                // therefore leaves only that field unset, and the row is still added and sent.
                for (int i = 0; i < intAmo_disability; i++)
                {
                    try
                    {
                        DataRow dr_ins = ds_disability.Tables["disability"].NewRow();
                        dr_ins["hospcode"] = strPcuCode;
                        dr_ins["pid"] = dst.Tables[0].Rows[i]["hn"].ToString(); //H
                        // Substring(0, 8) keeps only the yyyymmdd part of the 14-digit string
                        // built in SQL. For example, 20230115093000 becomes 20230115. A null date
                        // yields an empty string, so Substring throws and the field stays unset.
                        try { dr_ins["date_detect"] = dst.Tables[0].Rows[i]["a_date_detect"].ToString().Substring(0, 8).Replace("0000-00-00", "").Replace("-", ""); } catch { }//H
                        try { dr_ins["DATE_DISAB"] = dst.Tables[0].Rows[i]["a_DATE_DISAB"].ToString().Substring(0, 8).Replace("0000-00-00", "").Replace("-", ""); } catch { }//H
                        try { dr_ins["disabtype"] = dst.Tables[0].Rows[i]["disabtype"].ToString(); } catch { }//H
                        try { dr_ins["DISABCAUSE"] = dst.Tables[0].Rows[i]["DISABCAUSE"].ToString(); } catch { }//H
                        try { dr_ins["DISABID"] = dst.Tables[0].Rows[i]["DISABID"].ToString(); } catch { }//H
                        // Falls back to the card id from pt.pt when the record has no DISABID of
                        // its own. The dash and underscore removal repeats what the SQL subquery
                        // already did.
                        try { if (dr_ins["DISABID"].ToString() == "")dr_ins["DISABID"] = dst.Tables[0].Rows[i]["cardid"].ToString().Replace("-", "").Replace("_", ""); } catch { }//H
                        try { dr_ins["DIAGCODE"] = dst.Tables[0].Rows[i]["DIAGCODE"].ToString(); } catch { }//H
                        try { dr_ins["D_UPDATE"] = dst.Tables[0].Rows[i]["D_UPDATE"].ToString(); } catch { }//H
                        try { ds_disability.Tables[0].Rows.Add(dr_ins); } catch { }
                        // Sends one row at a time. The cloned table has the schema but no rows,
                        // and ImportRow copies just the current row into it, so savetoHimpro
                        // receives exactly this record.
                        if (chk_send2hdc.Checked)
                        {
                            DataTable dst2 = ds_disability.Tables[0].Clone();
                            dst2.ImportRow(dr_ins);
                            dt.savetoHimpro(dst2, "hdc.disability", "3", "1", 1);
                        }
                    }
                    catch { }
                    // The counter advances even when mapping or sending failed, so the display
                    // shows source rows processed, not rows exported. Sleep(1) briefly yields
                    // between rows.
                    intAmo++;
                    try { Invoke(dlg_disability, intAmo); } catch { }
                    System.Threading.Thread.Sleep(1);
                }
            }
            // The final report with the total makes the text read "= n" even when the query
            // returned no rows. This must come before the Abort call, which ends this thread.
            try { Invoke(dlg_disability, intAmo_disability); } catch { }
            t_disability.Abort();
        }
        /// <summary>
        /// Same start pattern as start_disability: the delegate is built first, then a thread
        /// running run_drugallergy is created and started, and startup errors are swallowed.
        /// </summary>
        private void start_drugallergy()
        {
            dlg_drugallergy = new DelegateSub(show_drugallergy);
            try
            {
                t_drugallergy = new System.Threading.Thread(run_drugallergy);
            }
            catch
            {
            }
            try
            {
                t_drugallergy.Start();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Same display rule as show_disability, applied to the drug allergy counter and progress
        /// bar.
        /// </summary>
        private void show_drugallergy(int i)
        {
            if (i != intAmo_drugallergy)
            {
                txt_drugallergy.Text = i.ToString("#,##0") + " / " + intAmo_drugallergy.ToString("#,##0");
            }
            else
            {
                txt_drugallergy.Text = "= " + i.ToString("#,##0");
            }
            p_drugallergy.Maximum = intAmo_drugallergy;
            if (i <= intAmo_drugallergy) p_drugallergy.Value = i;
        }
        /// <summary>
        /// Selects ptallergy rows recorded in the range whose typeallergy is 'ALG1' and whose
        /// chkstage evaluates above zero; the "+0" forces a numeric comparison. DRUGALLERGY is the
        /// std_24code of the first itemto24code row matching the item's listcode. a_daterecord is
        /// the year followed by the month and day digits.
        /// </summary>
        private void run_drugallergy()
        {
            string sql = @"select a.*,concat(year(a.daterecord),date_format(a.daterecord,'%m%d')) a_daterecord,(select std_24code from hos.itemto24code where drugcode = a.listcode limit 1) as DRUGALLERGY " +
                " from pt.ptallergy a where a.daterecord between '" + sql_text(strDate1) + "' and '" + sql_text(strDate2) + @"' " +
                " and a.typeallergy='ALG1' and a.chkstage+0>0 ";
            datacenter dt = new datacenter();
            dt.CreateTextFile("1drugallergy.txt", sql, "", true);

            //drugallergy
            int intAmo = 0;
            bsql sh = new bsql();
            DataSet dst = sh.BdsHimproServer(sql, "drugallergy");
            intAmo_drugallergy = dst.Tables["drugallergy"].Rows.Count;
            if (dst.Tables["drugallergy"].Rows.Count != 0)
            {
                for (int i = 0; i < intAmo_drugallergy; i++)
                {
                    // Unlike disability, the fields are not wrapped one by one. Any failing column
                    // skips the whole row through the outer catch, and the row is neither added
                    // nor sent.
                    try
                    {
                        DataRow dr_ins = ds_drugallergy.Tables["drugallergy"].NewRow();
                        dr_ins["hospcode"] = strPcuCode;
                        dr_ins["pid"] = dst.Tables[0].Rows[i]["hn"].ToString();
                        dr_ins["DATERECORD"] = dst.Tables[0].Rows[i]["a_daterecord"].ToString();
                        dr_ins["DRUGALLERGY"] = dst.Tables[0].Rows[i]["DRUGALLERGY"].ToString();
                        dr_ins["DNAME"] = dst.Tables[0].Rows[i]["listname"].ToString();
                        // TYPEDX and ALEVEL are copied directly from chkstage and typestage, with
                        // no code mapping.
                        dr_ins["TYPEDX"] = dst.Tables[0].Rows[i]["chkstage"].ToString();//H
                        dr_ins["ALEVEL"] = dst.Tables[0].Rows[i]["typestage"].ToString();//H
                        dr_ins["SYMPTOM"] = dst.Tables[0].Rows[i]["symptom"].ToString();//H
                        dr_ins["INFORMANT"] = dst.Tables[0].Rows[i]["informant"].ToString();//H
                        // The informing unit is always this unit's own code, not a value read from
                        // the record.
                        dr_ins["INFORMHOSP"] = strPcuCode;
                        // Appends the record time to the 8-digit date with colons removed and "00"
                        // added. For example, a date of 20230115 and a time of 14:25 give
                        // 20230115142500.
                        dr_ins["D_UPDATE"] = dst.Tables[0].Rows[i]["a_daterecord"].ToString()+dst.Tables[0].Rows[i]["timerecord"].ToString().Replace(":", "")+"00";
                        try { ds_drugallergy.Tables[0].Rows.Add(dr_ins); } catch { }
                        if (chk_send2hdc.Checked)
                        {
                            DataTable dst2 = ds_drugallergy.Tables[0].Clone();
                            dst2.ImportRow(dr_ins);
                            dt.savetoHimpro(dst2, "hdc.drugallergy", "3", "1", 1);
                        }
                    }
                    catch { }
                    intAmo++;
                    try { Invoke(dlg_drugallergy, intAmo); } catch { }
                    System.Threading.Thread.Sleep(1);
                }
            }
            // As in the other exports, the final total is reported before the thread aborts
            // itself.
            try { Invoke(dlg_drugallergy, intAmo_drugallergy); } catch { }
            t_drugallergy.Abort();
        }
        /// <summary>
        /// Same start pattern: the delegate for show_admission is created, then a thread running
        /// run_admission is started.
        /// </summary>
        private void start_admission()
        {
            dlg_admission = new DelegateSub(show_admission);
            try
            {
                t_admission = new System.Threading.Thread(run_admission);
            }
            catch
            {
            }
            try
            {
                t_admission.Start();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Same display rule as show_disability, applied to the admission counter and progress bar.
        /// </summary>
        private void show_admission(int i)
        {
            if (i != intAmo_admission)
            {
                txt_admission.Text = i.ToString("#,##0") + " / " + intAmo_admission.ToString("#,##0");
            }
            else
            {
                txt_admission.Text = "= " + i.ToString("#,##0");
            }
            p_admission.Maximum = intAmo_admission;
            if (i <= intAmo_admission) p_admission.Value = i;
        }
        /// <summary>
        /// Builds one query row per ipd stay discharged in the range. It left-joins the linked opd
        /// visit by regdate, hn and frequency for weight and height, pcu_seq for the visit
        /// sequence, sendrefer by hn and an for an outgoing referral, and referin by visit for an
        /// incoming one. Subqueries supply the follow-up clinic from a matching appointment, the
        /// patient's billed payments, the provider id by doctor username, the total cost, and the
        /// sum of the 16 paid groups.
        /// </summary>
        private void run_admission()
        {
            //ประเภทส่งตัว 1=วินิจฉัยโรค 2=รับส่งต่อ 3=หัตถการ 4=ตามหมายนัด 5=ส่งกลับ 6=ผ่าตัดฉุกเฉิน 9=อื่นๆ(ระบุ)
            string sql = @"select (select clinic from pt.ptappoint where hn=a.hn and (appointdate=a.regdate or comein =a.regdate) limit 1) chkfu," +
                "b.high ohigh,b.weight oweight," +
                "f.hos hosin,f.reftype reftypein,e.sendtohos,e.reftype," +
                " (select sum(ptpaid) from hos_bill.billipd where an=a.an and hn=a.hn) ptpaid," +
                "a.dsc_type,a.dsc_status,(select userid from hosdata.user where username=a.dsc_doctor) provider,(select cost_total from ipd_cost.cost where an=a.an and hn=a.hn) price," +
                "(select paid_gr1+paid_gr2+paid_gr3+paid_gr4+paid_gr5+paid_gr6+paid_gr7+paid_gr8+paid_gr9+paid_gr10+paid_gr11+paid_gr12+paid_gr13+paid_gr14+paid_gr15+paid_gr16  from ipd_cost.cost where an=a.an and hn=a.hn) as payprice," +
                "d.pqueue seq,a.hn pid,a.hn,a.ptclass,a.weight,a.an,a.depart,date_format(dateadm,'%Y%m%d') dateadm,date_format(datedsc,'%Y%m%d') datedsc,date_format(a.dsc_daterecord,'%Y%m%d') dsc_daterecord,dsc_timerecord," +
                "timesend,dsctime,rw,adjrw,error,drg,warning,actlos,grouper_version " +
                " from ipd.ipd a left join opd.opd b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency" +
                " left join pt.pt c on a.hn=c.hn " +
                " left join pcu.pcu_seq d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency " +
                " left join  hosdata.sendrefer e on a.hn=e.hn and a.an=e.an " +
                " left join  hosdata.referin f on a.regdate=f.regdate and a.hn=f.hn and a.frequency=f.frequency " +
                " where a.datedsc between '" + sql_text(strDate1) + "' and '" + sql_text(strDate2) + @"' ";
            datacenter dt = new datacenter();
            // Writes the admission SQL to its text file, passing false where the disability and
            // drug allergy exports pass true.
            dt.CreateTextFile("1admission.txt", sql, "", false);

            //admission
            int intAmo = 0;
            bsql sh = new bsql();
            DataSet dst = sh.BdsHimproServer(sql, "admission");
            intAmo_admission = dst.Tables["admission"].Rows.Count;
            if (dst.Tables["admission"].Rows.Count != 0)
            {
                for (int i = 0; i < intAmo_admission; i++)
                {
                    try
                    {
                        DataRow dr_ins = ds_admission.Tables["admission"].NewRow();
                        dr_ins["hospcode"] = strPcuCode;
                        dr_ins["pid"] = dst.Tables[0].Rows[i]["hn"].ToString(); //H
                        dr_ins["SEQ"] = dst.Tables[0].Rows[i]["seq"].ToString(); //H
                        dr_ins["AN"] = dst.Tables[0].Rows[i]["AN"].ToString(); //H
                        // Builds a 14-digit admit datetime. The time loses its colons, gets six
                        // zeros appended and is cut to six characters. For example, "09:05"
                        // becomes "090500000000" and then "090500". An empty time gives "000000".
                        dr_ins["DATETIME_ADMIT"] = dst.Tables[0].Rows[i]["dateadm"].ToString() + (dst.Tables[0].Rows[i]["timesend"].ToString().Replace(":", "") + "000000").Substring(0, 6).Replace("0000-00-00", "").Replace("-", ""); //H
                        // The ward code is "1" followed by the department, passed to butil1.rpad
                        // with "0" and length 5. WARDDISCH below uses the same department, so both
                        // ward codes are equal.
                        dr_ins["WARDADMIT"] = new butil1().rpad("1" + dst.Tables[0].Rows[i]["depart"].ToString(), "0", 5); //H
                        dr_ins["INSTYPE"] = new butil1().ptClass2stdcode43(dst.Tables[0].Rows[i]["ptclass"].ToString()); //H
                        // The admission weight is used first. If it formats as "0.0", the linked
                        // outpatient visit's weight replaces it. This fallback happens before the
                        // gram conversion below, so an outpatient weight above 200 is converted
                        // too.
                        dr_ins["ADMITWEIGHT"] = new butil1().strtonum(dst.Tables[0].Rows[i]["weight"].ToString()).ToString("0.0"); //H
                        if (dr_ins["ADMITWEIGHT"].ToString() == "0.0") dr_ins["ADMITWEIGHT"] = new butil1().strtonum(dst.Tables[0].Rows[i]["oweight"].ToString()).ToString("0.0"); //H
                        // Over 200 is read as grams and divided by 1000, so a weight of 3400
                        // becomes "3.4".
                        if (new butil1().strtonum(dr_ins["ADMITWEIGHT"].ToString()) > 200) dr_ins["ADMITWEIGHT"] = (new butil1().strtonum(dr_ins["ADMITWEIGHT"].ToString()) / 1000).ToString("0.0").Trim();
                        // A weight still zero after the fallback is exported as empty rather than
                        // "0.0".
                        if (dr_ins["ADMITWEIGHT"].ToString() == "0.0") dr_ins["ADMITWEIGHT"] = ""; //H
                        // Height comes only from the outpatient visit. It is formatted with the
                        // default number format, so a missing height formats as "0" and is then
                        // blanked.
                        dr_ins["ADMITHEIGHT"] = new butil1().strtonum(dst.Tables[0].Rows[i]["ohigh"].ToString()).ToString().Trim(); //H
                        if (dr_ins["ADMITHEIGHT"].ToString() == "0") dr_ins["ADMITHEIGHT"] = ""; //H
                        dr_ins["DRG"] = dst.Tables[0].Rows[i]["drg"].ToString(); //H
                        // rw and adjrw are written with four decimals. For example, 1.2 becomes
                        // "1.2000".
                        dr_ins["rw"] = new butil1().strtonum(dst.Tables[0].Rows[i]["rw"].ToString()).ToString("0.0000"); //H
                        dr_ins["adjrw"] = new butil1().strtonum(dst.Tables[0].Rows[i]["adjrw"].ToString()).ToString("0.0000"); //H
                        dr_ins["error"] = dst.Tables[0].Rows[i]["error"].ToString(); //H
                        dr_ins["warning"] = dst.Tables[0].Rows[i]["warning"].ToString(); //H
                        dr_ins["actlos"] = dst.Tables[0].Rows[i]["actlos"].ToString(); //H
                        dr_ins["grouper_version"] = dst.Tables[0].Rows[i]["grouper_version"].ToString(); //H
                        dr_ins["WARDDISCH"] = new butil1().rpad("1" + dst.Tables[0].Rows[i]["depart"].ToString(), "0", 5); ; //H
                        // COST is 70 percent of the total price. For example, a price of 1000
                        // gives 1000 - 300, which is "700.00".
                        double dpr = new butil1().strtonum(dst.Tables[0].Rows[i]["price"].ToString()); //H
                        dr_ins["price"] = dpr.ToString("0.00"); //H
                        double dprc = dpr - ((dpr * 30) / 100);
                        dr_ins["COST"] = dprc.ToString("0.00"); //H
                        dr_ins["PAYPRICE"] = new butil1().strtonum(dst.Tables[0].Rows[i]["payprice"].ToString()).ToString("0.00"); //H
                        dr_ins["PROVIDER"] = dst.Tables[0].Rows[i]["provider"].ToString(); //H
                        // d_update uses the discharge record's date and time, padded to six time
                        // digits the same way as the admit time.
                        dr_ins["d_update"] = dst.Tables[0].Rows[i]["dsc_daterecord"].ToString() + (dst.Tables[0].Rows[i]["dsc_timerecord"].ToString().Replace(":", "") + "000000").Substring(0, 6).Replace("0000-00-00", "").Replace("-", ""); //H
                        dr_ins["datetime_disch"] = dst.Tables[0].Rows[i]["datedsc"].ToString() + (dst.Tables[0].Rows[i]["dsctime"].ToString().Replace(":", "") + "000000").Substring(0, 6).Replace("0000-00-00", "").Replace("-", ""); //H
                        // Discharge status and type are converted to integers by butil1.strtoint,
                        // not kept as text.
                        dr_ins["DISCHSTATUS"] = new butil1().strtoint(dst.Tables[0].Rows[i]["dsc_status"].ToString()); //H
                        dr_ins["DISCHTYPE"] = new butil1().strtoint(dst.Tables[0].Rows[i]["dsc_type"].ToString()); //H
                        dr_ins["ACTUALPAY"] = new butil1().strtonum(dst.Tables[0].Rows[i]["ptpaid"].ToString()).ToString("0.00"); //H
                        dr_ins["REFEROUTHOSP"] = dst.Tables[0].Rows[i]["sendtohos"].ToString(); //H
                        // A referral cause is set only when a referral-out hospital exists. It
                        // starts empty, so a reftype outside the listed codes leaves causeout
                        // blank. The groups map to "1" through "5".
                        if (dr_ins["REFEROUTHOSP"].ToString() != "")
                        {
                            dr_ins["causeout"] = "";
                            if (dst.Tables[0].Rows[i]["reftype"].ToString() == "R001" || dst.Tables[0].Rows[i]["reftype"].ToString() == "R003" || dst.Tables[0].Rows[i]["reftype"].ToString() == "R004" || dst.Tables[0].Rows[i]["reftype"].ToString() == "R005" || dst.Tables[0].Rows[i]["reftype"].ToString() == "R006" || dst.Tables[0].Rows[i]["reftype"].ToString() == "R008") dr_ins["causeout"] = "1";
                            if (dst.Tables[0].Rows[i]["reftype"].ToString() == "R010") dr_ins["causeout"] = "2";
                            if (dst.Tables[0].Rows[i]["reftype"].ToString() == "R011" || dst.Tables[0].Rows[i]["reftype"].ToString() == "R012") dr_ins["causeout"] = "3";
                            if (dst.Tables[0].Rows[i]["reftype"].ToString() == "R009") dr_ins["causeout"] = "4";
                            if (dst.Tables[0].Rows[i]["reftype"].ToString() == "R002" || dst.Tables[0].Rows[i]["reftype"].ToString() == "R007") dr_ins["causeout"] = "5";
                        }
                        dr_ins["REFERINHOSP"] = dst.Tables[0].Rows[i]["hosin"].ToString(); //H
                        // Mirrors the referral-out mapping for incoming referrals, using reftypein
                        // from referin. It runs only when a referring hospital is present.
                        if (dr_ins["REFERINHOSP"].ToString() != "")
                        {
                            dr_ins["causein"] = "";
                            if (dst.Tables[0].Rows[i]["reftypein"].ToString() == "R001" || dst.Tables[0].Rows[i]["reftypein"].ToString() == "R003" || dst.Tables[0].Rows[i]["reftypein"].ToString() == "R004" || dst.Tables[0].Rows[i]["reftypein"].ToString() == "R005" || dst.Tables[0].Rows[i]["reftypein"].ToString() == "R006" || dst.Tables[0].Rows[i]["reftypein"].ToString() == "R008") dr_ins["causein"] = "1";
                            if (dst.Tables[0].Rows[i]["reftypein"].ToString() == "R010") dr_ins["causein"] = "2";
                            if (dst.Tables[0].Rows[i]["reftypein"].ToString() == "R011" || dst.Tables[0].Rows[i]["reftypein"].ToString() == "R012") dr_ins["causein"] = "3";
                            if (dst.Tables[0].Rows[i]["reftypein"].ToString() == "R009") dr_ins["causein"] = "4";
                            if (dst.Tables[0].Rows[i]["reftypein"].ToString() == "R002" || dst.Tables[0].Rows[i]["reftypein"].ToString() == "R007") dr_ins["causein"] = "5";
                        }
                        // TYPEIN defaults to "1". A referring hospital makes it "3", and a
                        // matching appointment makes it "2". The appointment check runs last, so a
                        // stay with both a referral and an appointment ends up as "2".
                        dr_ins["TYPEIN"] = "1"; //H
                        if (dr_ins["REFERINHOSP"].ToString() != "") dr_ins["TYPEIN"] = "3"; //H
                        if (dst.Tables[0].Rows[i]["chkfu"].ToString() != "") dr_ins["TYPEIN"] = "2";//H
                        try { ds_admission.Tables[0].Rows.Add(dr_ins); } catch { }
                        if (chk_send2hdc.Checked)
                        {
                            DataTable dst2 = ds_admission.Tables[0].Clone();
                            dst2.ImportRow(dr_ins);
                            dt.savetoHimpro(dst2, "hdc.admission", "3", "1", 1);
                        }
                    }
                    catch { }
                    intAmo++;
                    try { Invoke(dlg_admission, intAmo); } catch { }
                    System.Threading.Thread.Sleep(1);
                }
            }
            // The final total is reported before the admission thread aborts itself.
            try { Invoke(dlg_admission, intAmo_admission); } catch { }
            t_admission.Abort();
        }
        /// <summary>
        /// Same start pattern: the delegate for show_charge_ipd is created, then a thread running
        /// run_charge_ipd is started.
        /// </summary>
        private void start_charge_ipd()
        {
            dlg_charge_ipd = new DelegateSub(show_charge_ipd);
            try
            {
                t_charge_ipd = new System.Threading.Thread(run_charge_ipd);
            }
            catch
            {
            }
            try
            {
                t_charge_ipd.Start();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Same display rule as show_disability, applied to the inpatient charge counter and
        /// progress bar.
        /// </summary>
        private void show_charge_ipd(int i)
        {
            if (i != intAmo_charge_ipd)
            {
                txt_charge_ipd.Text = i.ToString("#,##0") + " / " + intAmo_charge_ipd.ToString("#,##0");
            }
            else
            {
                txt_charge_ipd.Text = "= " + i.ToString("#,##0");
            }
            p_charge_ipd.Maximum = intAmo_charge_ipd;
            if (i <= intAmo_charge_ipd) p_charge_ipd.Value = i;
        }
        /// <summary>
        /// The delete runs before the query. The rows it targets are matched by an from ipd stays
        /// discharged in the range, which is the same set the export then rebuilds.
        /// </summary>
        private void run_charge_ipd()
        {
            try
            {
                if (chk_send2hdc.Checked)
                {
                    // When sending, this unit's rows at the data center for admissions discharged in
                    // this range are deleted first, so a rerun of the same range replaces them
                    // instead of adding duplicates. If the delete fails, the export still runs.
                    new bsql().mycmdhimpro("delete from hdc.charge_ipd where hospcode='" + sql_text(strPcuCode) + "' and an in (select an from ipd.ipd where datedsc between '" + sql_text(strDate1) + "' and '" + sql_text(strDate2) + "') ;");
                }
            }
            catch { }

            // Selects each ipd stay discharged in the range together with every column of its
            // ipd_cost.cost row, including the numbered gr and paid_gr group columns read below. A
            // stay with no cost row still appears, with those columns null.
            string sql = "select a.ptclass,a.depart,a.hn pid,date_format(a.dateadm,'%Y%m%d') dateadm,a.timesend,date_format(a.datedsc,'%Y%m%d') datedsc,date_format(b.daterec,'%Y%m%d') daterec,b.* " +
                " from ipd.ipd a left join ipd_cost.cost b on a.an=b.an and a.hn=b.hn " +
                "left join pt.pt c on a.hn=c.hn where a.datedsc between '" + sql_text(strDate1) + "' and '" + sql_text(strDate2) + @"' ";
            datacenter dt = new datacenter();
            dt.CreateTextFile("1charge_ipd.txt", sql, "", false);

            //charge_ipd
            int intAmo = 0;
            bsql sh = new bsql();
            DataSet dst = sh.BdsHimproServer(sql, "charge_ipd");
            intAmo_charge_ipd = dst.Tables["charge_ipd"].Rows.Count;
            if (dst.Tables["charge_ipd"].Rows.Count != 0)
            {
                for (int i = 0; i < intAmo_charge_ipd; i++)
                {
                    try
                    {
                        // Expands one stay into up to 16 charge rows, one for each group column
                        // gr1..gr16 that butil1.strtoint reads as non-zero. For example, a stay
                        // with only gr3 and gr12 set yields two rows, with CHARGEITEM "03" and
                        // "12".
                        for (int t = 1; t < 17; t++)
                        {
                            if (new butil1().strtoint(dst.Tables[0].Rows[i]["gr" + t.ToString()].ToString()) != 0)
                            {
                                // Each group has its own try, so a failure in one group does not
                                // stop the remaining groups of the same stay.
                                try
                                {
                                    DataRow dr_ins = ds_charge_ipd.Tables[0].NewRow();
                                    dr_ins["hospcode"] = strPcuCode;
                                    dr_ins["pid"] = dst.Tables[0].Rows[i]["hn"].ToString();//H
                                    dr_ins["an"] = dst.Tables[0].Rows[i]["an"].ToString();//H
                                    dr_ins["DATETIME_ADMIT"] = dst.Tables[0].Rows[i]["dateadm"].ToString() + (dst.Tables[0].Rows[i]["timesend"].ToString().Replace(":", "") + "000000").Substring(0, 6).Replace("0000-00-00", "").Replace("-", ""); ;//H
                                    dr_ins["WARDSTAY"] = new butil1().rpad("1" + dst.Tables[0].Rows[i]["depart"].ToString(), "0", 5);//H
                                    // The group number becomes the charge item code, padded with
                                    // butil1.lpad to two characters, for example 7 to "07".
                                    dr_ins["CHARGEITEM"] = new butil1().lpad(t.ToString(), "0", 2);//H
                                    double dc = new butil1().strtonum(dst.Tables[0].Rows[i]["gr" + t.ToString()].ToString());//H
                                    dr_ins["price"] = dc.ToString("0.00");//H
                                    // As in admissions, COST is 70 percent of the group's price.
                                    // For example, 250 gives "175.00". payprice comes from the
                                    // paid_gr column with the same number.
                                    double dcc = dc - ((dc * 30) / 100);
                                    dr_ins["COST"] = dcc.ToString("0.00");
                                    dr_ins["payprice"] = new butil1().strtonum(dst.Tables[0].Rows[i]["paid_gr" + t.ToString()].ToString()).ToString("0.00");//H
                                    dr_ins["CHARGELIST"] = "000000";//H
                                    dr_ins["QUANTITY"] = "1";//H
                                    dr_ins["INSTYPE"] = new butil1().ptClass2stdcode43(dst.Tables[0].Rows[i]["ptclass"].ToString());//H
                                    // d_update is the cost record's date followed by the fixed
                                    // time 123000, not a recorded time.
                                    dr_ins["d_update"] = dst.Tables[0].Rows[i]["daterec"].ToString()+"123000";//H
                                    try { ds_charge_ipd.Tables[0].Rows.Add(dr_ins); } catch { }
                                    if (chk_send2hdc.Checked)
                                    {
                                        DataTable dst2 = ds_charge_ipd.Tables[0].Clone();
                                        dst2.ImportRow(dr_ins);
                                        dt.savetoHimpro(dst2, "hdc.charge_ipd", "3", "1", 1);
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }
                    // Progress counts stays, not the charge rows produced, so its total matches
                    // the query's row count.
                    intAmo++;
                    try { Invoke(dlg_charge_ipd, intAmo); } catch { }
                    System.Threading.Thread.Sleep(1);
                }
            }
            try { Invoke(dlg_charge_ipd, intAmo_charge_ipd); } catch { }
            t_charge_ipd.Abort();
        }
        /// <summary>
        /// Same start pattern: the delegate for show_diagnosis_ipd is created, then a thread
        /// running run_diagnosis_ipd is started.
        /// </summary>
        private void start_diagnosis_ipd()
        {
            dlg_diagnosis_ipd = new DelegateSub(show_diagnosis_ipd);
            try
            {
                t_diagnosis_ipd = new System.Threading.Thread(run_diagnosis_ipd);
            }
            catch
            {
            }
            try
            {
                t_diagnosis_ipd.Start();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Same display rule as show_disability, applied to the inpatient diagnosis counter and
        /// progress bar.
        /// </summary>
        private void show_diagnosis_ipd(int i)
        {
            if (i != intAmo_diagnosis_ipd)
            {
                txt_diagnosis_ipd.Text = i.ToString("#,##0") + " / " + intAmo_diagnosis_ipd.ToString("#,##0");
            }
            else
            {
                txt_diagnosis_ipd.Text = "= " + i.ToString("#,##0");
            }
            p_diagnosis_ipd.Maximum = intAmo_diagnosis_ipd;
            if (i <= intAmo_diagnosis_ipd) p_diagnosis_ipd.Value = i;
        }
        /// <summary>
        /// Starts from ipd.idiag rows whose dsc_date lies in the range, so each diagnosis gives one
        /// output row. The stay's admit and discharge dates, department and discharge doctor come
        /// from the joined ipd row. The provider id is looked up by that doctor's username.
        /// </summary>
        private void run_diagnosis_ipd()
        {
            string sql = "select b.hn,a.an,date_format(b.dateadm,'%Y%m%d') dateadm,b.timesend,date_format(b.datedsc,'%Y%m%d') datedsc,b.hn pid,a.diag,a.dxtype,b.depart,(select userid from hosdata.user where username=b.dsc_doctor) provider from ipd.idiag a left join ipd.ipd b on a.an=b.an and a.hn=b.hn left join pt.pt c on a.hn=c.hn where a.dsc_date between '" + sql_text(strDate1) + "' and '" + sql_text(strDate2) + @"' ";
            datacenter dt = new datacenter();
            dt.CreateTextFile("1diagnosis_ipd.txt", sql, "", false);

            //diagnosis_ipd
            int intAmo = 0;
            bsql sh = new bsql();
            DataSet dst = sh.BdsHimproServer(sql, "diagnosis_ipd");
            intAmo_diagnosis_ipd = dst.Tables["diagnosis_ipd"].Rows.Count;
            if (dst.Tables["diagnosis_ipd"].Rows.Count != 0)
            {
                for (int i = 0; i < intAmo_diagnosis_ipd; i++)
                {
                    try
                    {
                        DataRow dr_ins = ds_diagnosis_ipd.Tables["diagnosis_ipd"].NewRow();
                        dr_ins["hospcode"] = strPcuCode;
                        dr_ins["pid"] = dst.Tables[0].Rows[i]["hn"].ToString();//H
                        dr_ins["DIAGCODE"] = dst.Tables[0].Rows[i]["diag"].ToString();//H
                        dr_ins["an"] = dst.Tables[0].Rows[i]["an"].ToString();//H
                        // The admit datetime is built the same way as in the admission export, so
                        // the rows can be matched to it by an and admit time.
                        dr_ins["DATETIME_ADMIT"] = dst.Tables[0].Rows[i]["dateadm"].ToString() + (dst.Tables[0].Rows[i]["timesend"].ToString().Replace(":", "") + "000000").Substring(0, 6).Replace("0000-00-00", "").Replace("-", ""); //H
                        dr_ins["DIAGTYPE"] = dst.Tables[0].Rows[i]["dxtype"].ToString();//H
                        dr_ins["provider"] = dst.Tables[0].Rows[i]["provider"].ToString();//H
                        dr_ins["WARDDIAG"] = new butil1().rpad("1" + dst.Tables[0].Rows[i]["depart"].ToString(), "0", 5);//H
                        // d_update is the discharge date followed by the fixed time 123000.
                        dr_ins["d_update"] = dst.Tables[0].Rows[i]["datedsc"].ToString()+"123000";//H
                        try { ds_diagnosis_ipd.Tables[0].Rows.Add(dr_ins); } catch { }
                        if (chk_send2hdc.Checked)
                        {
                            DataTable dst2 = ds_diagnosis_ipd.Tables[0].Clone();
                            dst2.ImportRow(dr_ins);
                            dt.savetoHimpro(dst2, "hdc.diagnosis_ipd", "3", "1", 1);
                        }
                    }
                    catch { }
                    intAmo++;
                    try { Invoke(dlg_diagnosis_ipd, intAmo); } catch { }
                    System.Threading.Thread.Sleep(1);
                }
            }
            // The final total is reported before the diagnosis thread aborts itself.
            try { Invoke(dlg_diagnosis_ipd, intAmo_diagnosis_ipd); } catch { }
            t_diagnosis_ipd.Abort();
        }
        /// <summary>
        /// Same start pattern: the delegate for show_drug_ipd is created, then a thread running
        /// run_drug_ipd is started. Startup errors are swallowed.
        /// </summary>
        private void start_drug_ipd()
        {
            dlg_drug_ipd = new DelegateSub(show_drug_ipd);
            try
            {
                t_drug_ipd = new System.Threading.Thread(run_drug_ipd);
            }
            catch
            {
            }
            try
            {
                t_drug_ipd.Start();
            }
            catch
            {
            }

        }
        /// <summary>
        /// Same display rule as show_disability, applied to the inpatient drug counter and progress
        /// bar using intAmo_drug_ipd.
        /// </summary>
        private void show_drug_ipd(int i)
        {
            if (i != intAmo_drug_ipd)
            {
                txt_drug_ipd.Text = i.ToString("#,##0") + " / " + intAmo_drug_ipd.ToString("#,##0");
            }
            else
            {
                txt_drug_ipd.Text = "= " + i.ToString("#,##0");
            }
            p_drug_ipd.Maximum = intAmo_drug_ipd;
            if (i <= intAmo_drug_ipd) p_drug_ipd.Value = i;
        }

    }
}
