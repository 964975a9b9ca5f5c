/*
 * Exports one date range of clinic records into per-topic DataSet tables on a Windows Forms
 * screen, one topic per run method: appointments, notifiable-disease surveillance, OPD drug orders
 * and OPD procedures. Each run method builds a MySQL query between strDate1 and strDate2, runs it
 * through bsql().BdsHimproServer and maps every result row into a new row of its own shared table
 * (ds_appoint, ds_surveil, ds_drug, ds_proced). When chk_send2hdc is checked, each kept row is
 * also sent on its own to an hdc.* table through datacenter().savetoHimpro. The start methods
 * assign the progress delegate, then create and start a worker thread, and the worker reports
 * counts back with Invoke so that the show methods update the text box and progress bar on the UI
 * thread. The workers write the row totals intAmo_* before any progress call, and the show methods
 * read them; strPcuCode and strChkClinic steer what goes into each row.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;
using ICSharpCode.SharpZipLib.Zip;
using Stimulsoft.Report;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace chk_update_rep
{
    public partial class file43 : Form
    { 
        /// <summary>
        /// Runs on a worker thread and turns each appointment registered in the date range into one
        /// row of ds_appoint's "appoint" table. intAmo_appoint is set from the result count before
        /// the first progress call, so every later call can be measured against it.
        /// </summary>
        void run_appoint()
        {
            // apdiag comes from the first odiag row with dxtype 1 for the same regdate and hn;
            // with "limit 1" and no ordering, MySQL decides which row that is when there are
            // several. The loop reads the converted dates back as a_regdate and a_appointdate.
            string strSql2 = "select a.hn,a.an,c.cardid,c.p_code,b.pqueue seq," + new butil1().ToDataDate("a.regdate") + "," + new butil1().ToDataDate("a.appointdate") + ",d.clinic,p.clinic pclinic,(select diag from opd.odiag where regdate=a.regdate and hn=a.hn and dxtype=1 limit 1) diag ";
            // Every join is a left join, so an appointment still comes back when it has no queue,
            // patient or visit row, and those columns are null; ToString on such a value gives "".
            // Because d is matched on b.frequency and p on d.frequency, an appointment without a
            // pcu_seq row can match neither visit table.
            strSql2 += "   from pt.ptappoint a " +
                                " left join pcu.pcu_seq b using(regdate,hn) " +
                                " left join pt.pt c on a.hn=c.hn " +
                                " left join opd.opd d on a.regdate=d.regdate and a.hn=d.hn and b.frequency=d.frequency " +
                                " left join pcu.pcu p on a.regdate=p.regdate and a.hn=p.hn and d.frequency=p.frequency ";
            // The dates go into the text as quoted literals, and BETWEEN includes both ends of the
            // range.
            strSql2 += " where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' ";
            // The finished statement text goes to CreateTextFile under the name "1appoint.txt"
            // before the query runs.
            new datacenter().CreateTextFile("1appoint.txt", strSql2,"",true);
            DataSet ds2 = new DataSet();
            int int2 = 0;
            // The whole statement is lowercased before it runs, the date literals included.
            ds2 = new bsql().BdsHimproServer(strSql2.ToLower(), "appoint");
            intAmo_appoint = ds2.Tables["appoint"].Rows.Count;
            // With no rows, the else branch makes a single progress call with 0.
            if (ds2.Tables["appoint"].Rows.Count != 0)
            {
                for (int i = 0; i < ds2.Tables["appoint"].Rows.Count; i++)
                {
                    // Any exception while one row is built is swallowed, so that row is skipped.
                    // The counter below sits outside this try and still advances.
                    try
                    {
                        DataRow dr = ds_appoint.Tables["appoint"].NewRow();
                        dr["hospcode"] = strPcuCode;
                        dr["pid"] = ds2.Tables["appoint"].Rows[i]["hn"].ToString();
                        dr["seq"] = ds2.Tables["appoint"].Rows[i]["seq"].ToString();
                        // A "yyyy-mm-dd" value loses its dashes and becomes "yyyymmdd". An
                        // all-zero date becomes "", because it is blanked before the dashes are
                        // removed.
                        dr["date_serv"] = ds2.Tables["appoint"].Rows[i]["a_regdate"].ToString().Replace("0000-00-00", "").Replace("-", "");
                        dr["apdate"] = ds2.Tables["appoint"].Rows[i]["a_appointdate"].ToString().Replace("0000-00-00", "").Replace("-", "");
                        dr["aptype"] = "181";
                        // Unlike date_serv, d_update keeps the raw a_regdate text, dashes
                        // included.
                        dr["d_update"] = ds2.Tables["appoint"].Rows[i]["a_regdate"].ToString();
                        dr["apdiag"] = ds2.Tables["appoint"].Rows[i]["diag"].ToString();

                        dr["an"] = ds2.Tables["appoint"].Rows[i]["an"].ToString();
                        // strChkClinic chooses the clinic. "0" takes it from the visit, "1" and
                        // "2" set fixed codes, and any other value leaves clinic unset.
                        if (strChkClinic == "0")
                        {
                            // The opd clinic is used when it is present, and the pcu clinic
                            // otherwise. The stored value is "0" followed by whatever rpad
                            // returns, and a combined result of "00000" is replaced just below.
                            if (ds2.Tables["appoint"].Rows[i]["clinic"].ToString() != "")
                                dr["clinic"] = "0" + new butil1().rpad(ds2.Tables["appoint"].Rows[i]["clinic"].ToString(), "0", 4);
                            else
                                dr["clinic"] = "0" + new butil1().rpad(ds2.Tables["appoint"].Rows[i]["pclinic"].ToString(), "0", 4);

                            if (dr["clinic"].ToString() == "00000") dr["clinic"] = "00100";
                        }
                        else
                        if (strChkClinic == "1")
                        {
                            dr["clinic"] = "01500";
                        }
                        else
                        if (strChkClinic == "2")
                        {
                            dr["clinic"] = "00000";
                        }

                        // When the table rejects the Add, the row is silently left out of
                        // ds_appoint. The HDC send below sits outside this try and works from dr
                        // itself, so it does not depend on the Add succeeding.
                        try
                        {
                            ds_appoint.Tables[0].Rows.Add(dr);
                        }
                        catch
                        {
                        }
                        if (chk_send2hdc.Checked)
                        {
                            // Clone copies only the schema, so dt holds just this one imported
                            // row, and each row is sent on its own call.
                            DataTable dt = ds_appoint.Tables[0].Clone();
                            dt.ImportRow(dr);
                            new datacenter().savetoHimpro(dt, "hdc.appoint", "3", "1", 1);
                        }
                    }
                    catch
                    {
                    }
                    // int2 counts every query row, skipped or not, so after the last pass it
                    // equals intAmo_appoint.
                    int2 = int2 + 1;
                    try
                    {
                        // Invoke runs the delegate on the UI thread and waits for it. If the form
                        // can no longer take the call, Invoke throws, and the empty catch lets the
                        // export go on without a display.
                        this.Invoke(dlg_appoint, new object[] { int2 });
                    }
                    catch
                    {

                    }
                    // The pause is added per row: 10,000 rows add at least 50 seconds to the run.
                    Thread.Sleep(5);
                }
                try
                {
                    // Repeats the total once more after the loop; the last loop pass has already
                    // sent the same value.
                    this.Invoke(dlg_appoint, new object[] { intAmo_appoint });
                }
                catch
                {

                }
            }
            else
            {
                int2 = 0;
                try
                {
                    this.Invoke(dlg_appoint, new object[] { int2 });
                }
                catch
                {

                }
            }
            t_appoint.Abort();

        }

        /// <summary>
        /// dlg_surveil must be assigned before the thread starts, because run_surveil invokes it.
        /// The thread is kept in t_surveil, which run_surveil aborts at its end. A failure to
        /// create or start the thread is swallowed, so the export does not run and nothing is
        /// reported.
        /// </summary>
        void start_surveil()
        {

            dlg_surveil = new DelegateSub(show_surveil);

            try
            {
                t_surveil = new Thread(new ThreadStart(run_surveil));
            }
            catch
            {
            }
            try
            {
                t_surveil.Start();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs on the UI thread. For example, i = 1234 with a total of 5000 shows "1,234 / 5,000",
        /// and i equal to the total shows "= 5,000". Maximum is set before Value so that the bar
        /// accepts a value equal to a new total. A value above Maximum throws, and Invoke carries
        /// that exception back to the worker, where its catch swallows it.
        /// </summary>
        void show_surveil(int i)
        {
            if (i != intAmo_surveil)
            {
                txt_surveil.Text = i.ToString("#,##0") + " / " + intAmo_surveil.ToString("#,##0");
            }
            else
            {
                txt_surveil.Text = "= " + i.ToString("#,##0");
            }
            p_surveil.Maximum = intAmo_surveil;
            p_surveil.Value = i;
        }

        /// <summary>
        /// Runs on a worker thread. Collects diagnoses in the date range whose codes fall in a
        /// code506 range, tags each one with its range's code and fills ds_surveil's "surveil"
        /// table.
        /// </summary>
        void run_surveil()
        {

            string strSql2;
            string strSql1 = "";
            string str506 = "";
            DataSet ds1 = new DataSet();
            // Each hos.code506 row supplies min, max and code. At least one row is needed: with
            // none, strSql1 stays "" and Substring(2) below throws on this thread, where nothing
            // catches it.
            ds1 = new bsql().BdsHimproServer("select * from hos.code506 ", "c506");
            str506 = "CASE  ";
            // Both pieces are built from the same rows. strSql1 ORs every range together, so the
            // WHERE keeps only diagnoses inside some range. str506 becomes a CASE that returns the
            // code of the first range in table order that holds the diagnosis, or a single space
            // when none does. These are string comparisons on the diag text.
            for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
            {
                strSql1 += "or (a.diag>='" + ds1.Tables[0].Rows[i]["min"].ToString() + "' and a.diag <='" + ds1.Tables[0].Rows[i]["max"].ToString() + "' ) ";
                str506 += " when (a.diag>='" + ds1.Tables[0].Rows[i]["min"].ToString() + "' and a.diag<='" + ds1.Tables[0].Rows[i]["max"].ToString() + "') then '" + ds1.Tables[0].Rows[i]["code"].ToString() + "' ";
            }
            str506 += "else ' '  end as c506 ";
            // Drops the "or" in front of the first range term, so the text can sit inside "and (
            // ... )".
            strSql1 = strSql1.Substring(2);

            // Two selects, over opd.odiag and pcu.pdiag, share the same columns and filter. UNION
            // merges them and drops rows that are identical in every column. an comes from a
            // correlated lookup in ipd.ipd. d_update is the year followed by month, day, hour,
            // minute and second, fourteen digits in all.
            strSql2 = "(select (select an from ipd.ipd d where a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency) an,a.*,c.cardid,c.ptaddress,c.pttambon,c.ptamphur,c.ptprovince,d.result,d.clinic,b.pqueue seq,concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) d_update,c.p_code," + new butil1().ToDataDate("a.regdate") + "," + str506 + "  from opd.odiag a " +
                    " left join pcu.pcu_seq b using(regdate,hn,frequency) " +
                    " left join pt.pt c on a.hn=c.hn " +
                    " left join opd.opd d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency " +
                    " where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and (" + strSql1 + "))   union ";
            strSql2 += "(select (select an from ipd.ipd d where a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency) an,a.*,c.cardid,c.ptaddress,c.pttambon,c.ptamphur,c.ptprovince,d.result,d.clinic,b.pqueue seq,concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) d_update,c.p_code," + new butil1().ToDataDate("a.regdate") + "," + str506 + "  from pcu.pdiag a " +
                " left join pcu.pcu_seq b using(regdate,hn,frequency) " +
                " left join pt.pt c on a.hn=c.hn " +
                " left join pcu.pcu d on a.pcucode=d.pcucode and a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency " +
                  " where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and (" + strSql1 + ") )";

            // The statement text goes to CreateTextFile as "1surveil.txt" before it runs.
            new datacenter().CreateTextFile("1surveil.txt", strSql2,"",true);

            DataSet ds2 = new DataSet();
            int int2 = 0;

            // Lowercasing covers the whole statement, including the range bounds and codes copied
            // in from code506.
            ds2 = new bsql().BdsHimproServer(strSql2.ToLower(), "surveil");
            intAmo_surveil = ds2.Tables["surveil"].Rows.Count;
            if (ds2.Tables["surveil"].Rows.Count != 0)
            {
                for (int i = 0; i < ds2.Tables["surveil"].Rows.Count; i++)
                {
                    // Any error while a row is built jumps to the catch, which also increments
                    // int2. Each query row therefore advances the count once, but a failed row
                    // makes no progress call.
                    try
                    {
                        string st = "";
                        DataRow dr = ds_surveil.Tables["surveil"].NewRow();
                        dr["hospcode"] = strPcuCode;
                        dr["pid"] = ds2.Tables["surveil"].Rows[i]["hn"].ToString();
                        // cid drops every "-" and "_", so "1-23_4" becomes "1234".
                        dr["cid"] = ds2.Tables["surveil"].Rows[i]["cardid"].ToString().Replace("-", "").Replace("_", "");
                        dr["an"] = ds2.Tables["surveil"].Rows[i]["an"].ToString().Replace("-", "").Replace("_", "");
                        dr["seq"] = ds2.Tables["surveil"].Rows[i]["seq"].ToString();
                        dr["date_serv"] = ds2.Tables["surveil"].Rows[i]["a_regdate"].ToString().Replace("0000-00-00", "").Replace("-", "");
                        dr["diagcode"] = ds2.Tables["surveil"].Rows[i]["diag"].ToString();
                        dr["code506"] = ds2.Tables["surveil"].Rows[i]["c506"].ToString();
                        // illdate repeats date_serv. The illness place is copied from the
                        // patient's address tambon, amphur and province, while house, village,
                        // death date, complication and organism stay "".
                        dr["illdate"] = ds2.Tables["surveil"].Rows[i]["a_regdate"].ToString().Replace("0000-00-00", "").Replace("-", "");
                        dr["illhouse"] = "";
                        dr["ILLVILLAGE"] = "";
                        dr["ILLTAMBON"] = ds2.Tables["surveil"].Rows[i]["pttambon"].ToString();
                        dr["ILLamphur"] = ds2.Tables["surveil"].Rows[i]["ptamphur"].ToString();
                        dr["ILLCHANGWAT"] = ds2.Tables["surveil"].Rows[i]["ptprovince"].ToString();
                        dr["date_death"] = "";
                        dr["COMPLICATION"] = "";
                        dr["ORGANISM"] = "";
                        dr["d_update"] = ds2.Tables["surveil"].Rows[i]["d_update"].ToString();

                        // PTSTATUS comes from the visit result: RST1 gives "1", RST4 and RST5 give
                        // "2", and RST0, RST2 and RST3 give "3". Any other value, empty included,
                        // leaves st as "".
                        if (ds2.Tables["surveil"].Rows[i]["result"].ToString() == "RST0") st = "3";
                        if (ds2.Tables["surveil"].Rows[i]["result"].ToString() == "RST1") st = "1";
                        if (ds2.Tables["surveil"].Rows[i]["result"].ToString() == "RST2") st = "3";
                        if (ds2.Tables["surveil"].Rows[i]["result"].ToString() == "RST3") st = "3";
                        if (ds2.Tables["surveil"].Rows[i]["result"].ToString() == "RST4") st = "2";
                        if (ds2.Tables["surveil"].Rows[i]["result"].ToString() == "RST5") st = "2";
                        dr["PTSTATUS"] = st;

                        try
                        {
                            // A row the table rejects is dropped here, but it is still sent below
                            // when chk_send2hdc is checked.
                            ds_surveil.Tables[0].Rows.Add(dr);
                        }
                        catch
                        {
                        }
                        if (chk_send2hdc.Checked)
                        {
                            DataTable dt = ds_surveil.Tables[0].Clone();
                            dt.ImportRow(dr);
                            new datacenter().savetoHimpro(dt, "hdc.surveillance", "3", "1", 1);
                        }
                        int2 = int2 + 1;
                        try
                        {
                            this.Invoke(dlg_surveil, new object[] { int2 });
                        }
                        catch
                        {
                        }
                        Thread.Sleep(5);
                    }
                    catch
                    {
                        int2 = int2 + 1;
                    }
                }
                try
                {
                    this.Invoke(dlg_surveil, new object[] { intAmo_surveil });
                }
                catch
                {

                }

            }
            else
            {
                int2 = 0;
                try
                {
                    this.Invoke(dlg_surveil, new object[] { int2 });
                }
                catch
                {

                }
            }
            // This must stay last. t_surveil is the thread that start_surveil created for this
            // method, and Abort on the current thread raises ThreadAbortException, so nothing
            // placed after it would run.
            t_surveil.Abort();
        }

        /// <summary>
        /// Same order as start_surveil: dlg_drug is assigned before t_drug starts, because run_drug
        /// invokes it and aborts t_drug at its end.
        /// </summary>
        void start_drugopd()
        {

            dlg_drug = new DelegateSub(show_drug);

            try
            {
                t_drug = new Thread(new ThreadStart(run_drug));
            }
            catch
            {
            }
            try
            {
                t_drug.Start();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same display rules as show_surveil, against intAmo_drug.
        /// </summary>
        void show_drug(int i)
        {
            if (i != intAmo_drug)
            {
                txt_drug.Text = i.ToString("#,##0") + " / " + intAmo_drug.ToString("#,##0");
            }
            else
            {
                txt_drug.Text = "= " + i.ToString("#,##0");
            }
            p_drug.Maximum = intAmo_drug;
            p_drug.Value = i;
        }

        /// <summary>
        /// Runs on a worker thread. Totals drug order lines per visit and drug and fills ds_drug's
        /// "drug" table with unit price, cost, unit and provider.
        /// </summary>
        void run_drug()
        {

            string strSql2;
            // The inner part unions opd.drug_order_opd and pcu.drug_order_pcu. The outer part
            // groups by visit key, seq and drug code and sums amount, price, support and
            // nonsupport, so several lines for one drug in one visit become one row. unit is the
            // std_code of the first codeinhos row whose name equals the item's unitname.
            strSql2 = "select pcucode,regdate,hn,frequency,seq,codedrug,namedrug,item_usage,sum(amount) as amount,sum(price) as price,sum(support) as support,sum(nonsupport) as nonsupport,doctor,room_order,recorder,time_order,status_drug,drug_user,timeout_drug,orderno,to_grprice,encrypted,sendamp,d_sendamp,sendpro,d_sendpro,date_update,cardid,clinic,pqueue,a_regdate,didstd,p_code,model,unitname,unit,unitprice from (";
            strSql2 += "select a.*,c.cardid,d.clinic,b.pqueue," + new butil1().ToDataDate("a.regdate") + ",e.std_24code didstd,c.p_code,f.model,f.unitname,(select std_code from hos.codeinhos where name=f.unitname limit 1) unit,f.unitprice  from opd.drug_order_opd a " +
                            " left join pcu.pcu_seq b using(regdate,hn,frequency) " +
                            " left join pt.pt c on a.hn=c.hn " +
                            " left join opd.opd d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency " +
                            " left join hos.itemto24code e on a.codedrug=e.drugcode " +
                            " left join hos.itemlist f on a.codedrug=f.itemcode " +
                            " where a.regdate between '" + strDate1 + "' and '" + strDate2 + "'    and left(a.hn,1)<>'x' union ";
            // Only this pcu half filters on strPcuCode. Both halves drop patients whose hn starts
            // with 'x'.
            strSql2 += " select a.*,c.cardid,d.clinic,b.pqueue," + new butil1().ToDataDate("a.regdate") + ",e.std_24code didstd,c.p_code,f.model,f.unitname,(select std_code from hos.codeinhos where name=f.unitname limit 1) unit,f.unitprice  from pcu.drug_order_pcu a " +
                " left join pcu.pcu_seq b using(regdate,hn,frequency) " +
                " left join pt.pt c on a.hn=c.hn " +
                " left join pcu.pcu d on a.pcucode=d.pcucode and a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency " +
                " left join hos.itemto24code e on a.codedrug=e.drugcode " +
                        " left join hos.itemlist f on a.codedrug=f.itemcode " +
                "where a.pcucode='" + strPcuCode + "' and  a.regdate between '" + strDate1 + "' and '" + strDate2 + "'  and left(a.hn,1)<>'x' ) as cc  ";
            strSql2 += " group by pcucode,regdate,hn,frequency,seq,codedrug";
            new datacenter().CreateTextFile("1drug.txt", strSql2,"",true);

            int int2 = 0;
            Double dd1 = 0, dd2 = 0, dd3 = 0;
            // Unlike the appointment and surveillance queries, this one runs without lowercasing.
            DataSet ds1 = new bsql().BdsHimproServer(strSql2, "drug");
            intAmo_drug = ds1.Tables["drug"].Rows.Count;

            if (ds1.Tables["drug"].Rows.Count != 0)
            {
                for (int i = 0; i < ds1.Tables["drug"].Rows.Count; i++)
                {
                    // A row is mapped only when it has a didstd and a cardid that is not empty
                    // after trimming and removing "-" and "_". A skipped row still moves the
                    // progress bar, because progress uses i.
                    if (ds1.Tables["drug"].Rows[i]["didstd"].ToString() != "" && ds1.Tables["drug"].Rows[i]["cardid"].ToString().Trim().Replace("-", "").Replace("_", "") != "")
                    {
                        try
                        {

                            DataRow dr = ds_drug.Tables["drug"].NewRow();
                            dr["hospcode"] = strPcuCode;
                            dr["pid"] = ds1.Tables["drug"].Rows[i]["hn"].ToString();
                            dr["seq"] = ds1.Tables["drug"].Rows[i]["pqueue"].ToString();
                            dr["date_serv"] = ds1.Tables["drug"].Rows[i]["a_regdate"].ToString().Replace("0000-00-00", "").Replace("-", "");
                            dr["cid"] = ds1.Tables["drug"].Rows[i]["cardid"].ToString().Replace("-", "").Replace("_", "");
                            // drugprice is the summed price divided by the summed amount, and
                            // drugcost is 70% of that. For example, price 100 and amount 4 give
                            // "25.00" and "17.50".
                            dd2 = new butil1().strtonum(ds1.Tables["drug"].Rows[i]["amount"].ToString());
                            dr["amount"] = dd2.ToString();
                            dd1 = new butil1().strtonum(ds1.Tables["drug"].Rows[i]["price"].ToString());
                            dr["drugprice"] = (dd1 / dd2).ToString("0.00");
                            dr["drugcost"] = ((dd1 / dd2) * 0.7).ToString("0.00");
                            dr["dname"] = ds1.Tables["drug"].Rows[i]["namedrug"].ToString();


                            if (ds1.Tables[0].Rows[i]["unit"].ToString() == "")
                            {
                                dr["unit"] = ds1.Tables[0].Rows[i]["unitname"].ToString();
                                // Matching is on the first three characters of the unit name. A
                                // name shorter than three characters matches nothing and is kept
                                // as it is. Once a code such as "027" is
                                // assigned, the later checks see those three digits and match
                                // nothing.
                                if (dr["unit"].ToString().StartsWith("TAB", StringComparison.Ordinal)) dr["unit"] = "027";
                                if (dr["unit"].ToString().StartsWith("AMP", StringComparison.Ordinal)) dr["unit"] = "035";
                                if (dr["unit"].ToString().StartsWith("ขวด", StringComparison.Ordinal)) dr["unit"] = "006";
                                if (dr["unit"].ToString().StartsWith("BOT", StringComparison.Ordinal)) dr["unit"] = "006";
                                if (dr["unit"].ToString().StartsWith("CAP", StringComparison.Ordinal)) dr["unit"] = "009";
                                if (dr["unit"].ToString().StartsWith("ซอง", StringComparison.Ordinal)) dr["unit"] = "013";
                                if (dr["unit"].ToString().StartsWith("แคป", StringComparison.Ordinal)) dr["unit"] = "009";
                                if (dr["unit"].ToString().StartsWith("แผง", StringComparison.Ordinal)) dr["unit"] = "024";
                                if (dr["unit"].ToString().StartsWith("ตลั", StringComparison.Ordinal)) dr["unit"] = "015";
                                if (dr["unit"].ToString().StartsWith("เม็", StringComparison.Ordinal)) dr["unit"] = "027";
                            }
                            else
                            {
                                dr["unit"] = ds1.Tables[0].Rows[i]["unit"].ToString();
                            }

                            dr["unit_packing"] = ds1.Tables["drug"].Rows[i]["model"].ToString();
                            // This recomputes drugcost as (unit price less 30%) times amount,
                            // divided by amount again, which is the same 0.7 × unit price. In the
                            // example, dd3 = 17.5 × 4 = 70 and 70 / 4 gives "17.50". An amount of
                            // 0 makes these divisions non-finite rather than throwing, and such a
                            // row is never added, because its amount is "0".
                            dd3 = (dd1 / dd2 - (((dd1 / dd2) * 30) / 100)) * dd2;
                            dr["drugcost"] = (dd3 / dd2).ToString("0.00");
                            dr["provider"] = new butil1().user2userid(ds1.Tables["drug"].Rows[i]["doctor"].ToString());
                            // d_update is the a_regdate text followed by time_order with its
                            // colons removed.
                            dr["d_update"] = ds1.Tables["drug"].Rows[i]["a_regdate"].ToString() + ds1.Tables["drug"].Rows[i]["time_order"].ToString().Replace(":", "");

                            dr["didstd"] = ds1.Tables["drug"].Rows[i]["didstd"].ToString();

                            // Same clinic modes as the appointment export, but with no pcu
                            // fallback when the clinic is empty.
                            if (strChkClinic == "0")
                            {
                                dr["clinic"] = "0" + new butil1().rpad(ds1.Tables["drug"].Rows[i]["clinic"].ToString(), "0", 4);
                                if (dr["clinic"].ToString() == "00000") dr["clinic"] = "00100";
                            }
                            else
                            if (strChkClinic == "1")
                            {
                                dr["clinic"] = "01500";
                            }
                            else
                            if (strChkClinic == "2")
                            {
                                dr["clinic"] = "00000";
                            }

                            try
                            {
                                // The amount is compared as text. The send sits inside the same
                                // try as the Add, so a row the table rejects is not sent either.
                                if (dr["amount"].ToString() != "0")
                                {
                                    ds_drug.Tables[0].Rows.Add(dr);
                                    if (chk_send2hdc.Checked)
                                    {
                                        DataTable dt = ds_drug.Tables[0].Clone();
                                        dt.ImportRow(dr);
                                        new datacenter().savetoHimpro(dt, "hdc.drug_opd", "3", "1", 1);
                                    }
                                }
                            }
                            catch
                            {
                            }
                            int2 = int2 + 1;
                        }
                        catch
                        {
                        }
                    }

                    try
                    {
                        // Progress uses the 0-based index, so the last row shows N-1 / N. The call
                        // after the loop with intAmo_drug then shows "= N"; when checkDup is
                        // checked, an extra N-1 call comes first.
                        this.Invoke(dlg_drug, new object[] { i });
                    }
                    catch
                    {

                    }
                    Thread.Sleep(5);
                }
                if (checkDup.Checked)
                {
                    try
                    {
                        this.Invoke(dlg_drug, new object[] { intAmo_drug - 1 });
                    }
                    catch
                    {

                    }
                }
                try
                {
                    this.Invoke(dlg_drug, new object[] { intAmo_drug });
                }
                catch
                {

                }
            }
            else
            {
                try
                {
                    this.Invoke(dlg_drug, new object[] { 0 });
                }
                catch
                {

                }
            }
            // Must remain the final statement: t_drug is the thread start_drugopd created for this
            // method, and aborting it ends the method here.
            t_drug.Abort();
        }

        /// <summary>
        /// Assigns dlg_proced before t_proced starts, since run_proced invokes it and aborts
        /// t_proced when done.
        /// </summary>
        void start_proceopd()
        {

            dlg_proced = new DelegateSub(show_proced);

            try
            {
                t_proced = new Thread(new ThreadStart(run_proced));
            }
            catch
            {
            }
            try
            {
                t_proced.Start();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same display rules as show_surveil, against intAmo_proced.
        /// </summary>
        void show_proced(int i)
        {
            if (i != intAmo_proced)
            {
                txt_proced.Text = i.ToString("#,##0") + " / " + intAmo_proced.ToString("#,##0");
            }
            else
            {
                txt_proced.Text = "= " + i.ToString("#,##0");
            }
            p_proced.Maximum = intAmo_proced;
            p_proced.Value = i;
        }

        /// <summary>
        /// Runs on a worker thread. Gathers OPD procedures from four sources, cleans each procedure
        /// code and fills ds_proced's "proced" table.
        /// </summary>
        void run_proced()
        {

            string strSql2;
            // In the two ttm parts, optype is always '2' and officer is twenty spaces, which
            // trims to "", so these rows take the doctor lookup for provider. Their a_regdate is
            // built here as year plus month and day, eight digits with no dashes.
            strSql2 = "  select b.pcucode,b.regdate,b.hn,b.frequency,a.position listoper,'2' optype,a.ttmoper oper,'' descrip,c.cardid,d.clinic,a.vid seq,space(20) as officer, " +
                " cast(concat(left(b.regdate,4),DATE_FORMAT(b.regdate, '%m%d')) as char) a_regdate,c.p_code,f.pid ucid,f.pid ucid2,a.useroper doctor " +
              " from opd.ttm_opddiag a " +
              " inner join pcu.pcu_seq b on a.vid=b.pqueue " +
              " inner join pt.pt c on b.hn=c.hn " +
              " inner join opd.opd d on b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  left join hosdata.ttm_doctor f on a.useroper  = f.id " +
              " where  b.regdate between '" + strDate1 + "' and '" + strDate2 + "'  and left(b.hn,1)<>'x' union " +
              "  select b.pcucode,b.regdate,b.hn,b.frequency,a.position listoper,'2' optype,a.ttmoper oper,'' descrip,c.cardid,d.clinic,a.vid seq,space(20) as officer, " +
              " cast(concat(left(b.regdate,4),DATE_FORMAT(b.regdate, '%m%d')) as char) a_regdate,c.p_code,f.pid ucid,f.pid ucid2,a.useroper doctor " +
              " from pcu.ttm_pcudiag a " +
              " inner join pcu.pcu_seq b on a.vid=b.pqueue " +
              " inner join pt.pt c on b.hn=c.hn " +
              " inner join pcu.pcu d on b.pcucode=d.pcucode and  b.regdate=d.regdate and b.hn=d.hn and b.frequency=d.frequency  left join hosdata.ttm_doctor f on a.useroper  = f.id " +
              " where  b.regdate between '" + strDate1 + "' and '" + strDate2 + "'  and left(b.hn,1)<>'x' union ";

            // In the ooper part, officer is the userid whose username equals a.officer. When there
            // is no match it is null, reads as "", and the row falls back to the doctor below.
            strSql2 += " select a.pcucode,a.regdate,a.hn,a.frequency,a.listoper,a.optype,a.oper,a.descrip,c.cardid,d.clinic,b.pqueue seq,(select userid from hosdata.user where username=a.officer) as officer," + new butil1().ToDataDate("a.regdate") + ",c.p_code,u.cid ucid,upt.cid ucid2,d.doctor from opd.ooper a " +
                " left join pcu.pcu_seq b using(regdate,hn,frequency) " +
                " left join pt.pt c on a.hn=c.hn " +
                " left join opd.opd d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency " +
                " left join hosdata.user u on d.doctor=u.username " +
                " left join hosdata.user upt on d.recorder=upt.username " +
                " where a.regdate between '" + strDate1 + "' and '" + strDate2 + "'  and left(a.hn,1)<>'x'   union ";
            // The poper part, like the drug export's pcu half, is limited to strPcuCode. The four
            // selects are joined by UNION, so identical rows appear once.
            strSql2 += " select a.pcucode,a.regdate,a.hn,a.frequency,a.listoper,a.optype,a.oper,a.descrip,c.cardid,d.clinic,b.pqueue seq,(select userid from hosdata.user where username=a.officer) as officer," + new butil1().ToDataDate("a.regdate") + ",c.p_code,u.cid ucid,upt.cid ucid2,d.doctor from pcu.poper a " +
               " left join pcu.pcu_seq b using(regdate,hn,frequency) " +
               " left join pt.pt c on a.hn=c.hn " +
               " left join pcu.pcu d on a.pcucode=d.pcucode and a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency " +
               " left join hosdata.user u on d.doctor=u.username " +
                " left join hosdata.user upt on d.recorder=upt.username " +
               "where a.pcucode='" + strPcuCode + "' and  a.regdate between '" + strDate1 + "' and '" + strDate2 + "'  and left(a.hn,1)<>'x'    ";

            // The statement text goes to CreateTextFile as "1proced.txt" before it runs.
            new datacenter().CreateTextFile("1proced.txt", strSql2,"",true);
            DataSet ds2 = new DataSet();
            int int2 = 0;
            int int3 = 0;
            ds2 = new bsql().BdsHimproServer(strSql2, "proced");
            intAmo_proced = ds2.Tables["proced"].Rows.Count;

            if (ds2.Tables["proced"].Rows.Count != 0)
            {
                for (int i = 0; i < ds2.Tables["proced"].Rows.Count; i++)
                {
                    // Rows with an empty seq are skipped entirely but still counted in int2.
                    if (ds2.Tables["proced"].Rows[i]["seq"].ToString() != "")
                    {
                        try
                        {
                            DataRow dr = ds_proced.Tables["proced"].NewRow();
                            dr["hospcode"] = strPcuCode;
                            dr["pid"] = ds2.Tables["proced"].Rows[i]["hn"].ToString();
                            dr["seq"] = ds2.Tables["proced"].Rows[i]["seq"].ToString();
                            // Substring(0, 8) runs first, and an a_regdate shorter than eight
                            // characters throws into the outer catch, which drops the row. The ttm
                            // rows already carry eight digits and pass through unchanged.
                            dr["date_serv"] = ds2.Tables["proced"].Rows[i]["a_regdate"].ToString().Substring(0, 8).Replace("0000-00-00", "").Replace("-", "");
                            // ".", "*", ";" and "-" are all removed, so "12.3-4" becomes "1234".
                            dr["procedcode"] = ds2.Tables["proced"].Rows[i]["oper"].ToString().Replace(".", "").Replace("*", "").Replace(";", "").Replace("-", "");
                            dr["serviceprice"] = "1.00";
                            // The time part is the clock at export time, not the visit time, so
                            // d_update differs from one run to the next for the same row.
                            dr["d_update"] = ds2.Tables["proced"].Rows[i]["a_regdate"].ToString() + DateTime.Now.ToString("HHmmss");

                            if (strChkClinic == "0")
                            {
                                dr["clinic"] = "0" + new butil1().rpad(ds2.Tables["proced"].Rows[i]["clinic"].ToString(), "0", 4);
                                if (dr["clinic"].ToString() == "00000") dr["clinic"] = "00100";
                            }
                            else
                            if (strChkClinic == "1")
                            {
                                try
                                {
                                    dr["clinic"] = "01500";
                                }
                                catch
                                {
                                }
                            }
                            else
                            if (strChkClinic == "2")
                            {
                                try
                                {
                                    dr["clinic"] = "00000";
                                }
                                catch
                                {
                                }
                            }

                            // The officer wins when it is non-empty after trimming, with dashes
                            // removed. Otherwise the doctor name, without dashes, is converted
                            // through user2userid.
                            if (ds2.Tables["proced"].Rows[i]["officer"].ToString().Trim() == "")
                            {
                                try
                                {
                                    dr["provider"] = new butil1().user2userid(ds2.Tables["proced"].Rows[i]["doctor"].ToString().Replace("-", ""));
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                try
                                {
                                    dr["provider"] = ds2.Tables["proced"].Rows[i]["officer"].ToString().Replace("-", "");
                                }
                                catch
                                {
                                }

                            }

                            dr["cid"] = ds2.Tables["proced"].Rows[i]["cardid"].ToString().Replace("-", "").Replace("_", "");

                            try
                            {
                                // A row is kept only if the query's own clinic is non-empty, the
                                // cleaned code is non-empty, and the code does not start with
                                // "9999". This check uses the source clinic, not dr["clinic"], so
                                // modes "1" and "2" still need one. A cleaned code shorter than
                                // four characters cannot start with "9999" and is kept.
                                if (ds2.Tables["proced"].Rows[i]["clinic"].ToString() != "" && ds2.Tables["proced"].Rows[i]["oper"].ToString().Replace(".", "").Replace("*", "").Replace(";", "").Replace("-", "") != "" && !ds2.Tables["proced"].Rows[i]["oper"].ToString().Replace(".", "").Replace("*", "").Replace(";", "").Replace("-", "").StartsWith("9999", StringComparison.Ordinal))
                                {
                                    ds_proced.Tables[0].Rows.Add(dr);
                                    if (chk_send2hdc.Checked)
                                    {
                                        DataTable dt = ds_proced.Tables[0].Clone();
                                        dt.ImportRow(dr);
                                        new datacenter().savetoHimpro(dt, "hdc.procedure_opd", "3", "1", 1);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        catch
                        {
                        }
                        // int3 counts only rows that had a seq. int2 counts every row, so int2 - 1
                        // sent below equals the loop index i.
                        int3 = int3 + 1;
                    }
                    int2 = int2 + 1;
                    try
                    {
                        this.Invoke(dlg_proced, new object[] { int2 - 1 });
                    }
                    catch
                    {
                    }
                    Thread.Sleep(5);

                }
                // As in run_drug, checkDup adds one N-1 call before the final "= N".
                if (checkDup.Checked)
                {
                    try
                    {
                        this.Invoke(dlg_proced, new object[] { intAmo_proced - 1 });
                    }
                    catch
                    {
                    }
                }
                try
                {
                    this.Invoke(dlg_proced, new object[] { intAmo_proced });
                }
                catch
                {

                }
            }
            else
            {
                try
                {
                    this.Invoke(dlg_proced, new object[] { 0 });
                }
                catch
                {

                }
            }
            // Last statement: this aborts t_proced, the thread start_proceopd created for this
            // method.
            t_proced.Abort();

        }

        /// <summary>
        /// Same pattern as the other start methods: dlg_epi is assigned first, then t_epi is
        /// created for run_epi and started, and failures are swallowed.
        /// </summary>
        void start_epi()
        {

            dlg_epi = new DelegateSub(show_epi);

            try
            {
                t_epi = new Thread(new ThreadStart(run_epi));
            }
            catch
            {
            }
            try
            {
                t_epi.Start();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same display rules as show_surveil, against intAmo_epi, with Maximum set before Value.
        /// </summary>
        void show_epi(int i)
        {
            if (i != intAmo_epi)
            {
                txt_epi.Text = i.ToString("#,##0") + " / " + intAmo_epi.ToString("#,##0");
            }
            else
            {
                txt_epi.Text = "= " + i.ToString("#,##0");
            }
            p_epi.Maximum = intAmo_epi;
            p_epi.Value = i;
        }

    }
}
