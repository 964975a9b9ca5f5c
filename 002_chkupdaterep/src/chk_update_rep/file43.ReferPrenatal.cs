/*
 * Builds export rows for several tables (icf, the refer tables, specialpp, rehabilitation,
 * prenatal) from MySQL queries, and shows the progress of each table on the form. Each table
 * follows one pattern: start_X stores show_X in dlg_X and starts thread t_X on run_X. run_X runs
 * its query through bsql, copies result columns into new rows of the form-level ds_X, and, when
 * chk_send2hdc is checked, passes each row to datacenter.savetoHimpro. After every row it marshals
 * progress to show_X on the UI thread, and at the end it reports the total and aborts its thread.
 * The workers share strDate1/strDate2 (the regdate range), strPcuCode (written into hospcode) and
 * the intAmo_X totals, which each worker writes and show_X reads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.Net.Mail;
using System.Net.Mime;

using MySql.Data.MySqlClient;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Spreadsheet;
using WPG = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using WPS = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

namespace chk_update_rep
{
    public partial class file43 : Form
    {
        //---icf
        void show_icf(int i)
        {
            // Runs on the UI thread through dlg_icf. Counts use a thousands separator: i = 1234
            // with intAmo_icf = 5000 shows "1,234 / 5,000", and once i equals the total the text
            // becomes "= 5,000".
            if (i != intAmo_icf)
            {
                txt_icf.Text = i.ToString("#,##0") + " / " + intAmo_icf.ToString("#,##0");
            }
            else
                txt_icf.Text = "= " + i.ToString("#,##0");

            // Maximum is reset on every call because the total is only known after the worker's
            // query. The i <= total guard keeps Value within range, since a ProgressBar throws
            // ArgumentOutOfRangeException for a value above Maximum.
            p_icf.Maximum = intAmo_icf;
            if (i <= intAmo_icf) p_icf.Value = i;
        }
        void run_icf()
        {
                // Worker body for icf. It queries both pticf tables, turns each result row into a
                // row of ds_icf, optionally sends it on, reports progress after every row, and
                // finally ends t_icf.
                DataSet ds = new DataSet();
                // a_regdate joins the four-digit year with month, day, hour, minute and second
                // into 14-digit yyyyMMddHHmmss text. Its first 8 digits later become date_serv and
                // the whole string becomes d_update.
                string ss = "select concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) a_regdate,a.*";
                       // strDate1 and strDate2 are pasted in as quoted literals, so they must
                       // already be text MySQL can compare with regdate. BETWEEN includes both
                       // ends of the range.
                       ss += "  from opd.pticf a where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' union ";
                       ss += "select concat(year(a.regdate),date_format(a.regdate,'%m%d%H%i%S')) a_regdate,a.*";
                       // UNION without ALL merges opd.pticf and pcu.pticf and drops rows that are
                       // identical in every selected column.
                       ss += " from pcu.pticf a  where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' ";
                       // The exact query text is handed to CreateTextFile under the name 1icf.txt
                       // before it is run.
                       new datacenter().CreateTextFile("1icf.txt", ss, "", true);

                    DataSet u = new DataSet();

                    int i0 = 0;
                    // The second argument names the result table, and the next line looks it up by
                    // that name. The loop reads Tables[0], so that table must be the first one in
                    // the DataSet.
                    DataSet d = new bsql().BdsHimproServer(ss, "icf");
                    // The total is stored before any Invoke, so show_icf already knows it when the
                    // first progress call arrives.
                    intAmo_icf = d.Tables["icf"].Rows.Count;
                    if (d.Tables["icf"].Rows.Count > 0)
                    {
                        for (int i = 0; i < intAmo_icf; i++)
                        {
                            // A failure anywhere in one row is swallowed, for example a missing
                            // column or a short a_regdate. That row is skipped, but i0 still
                            // advances below, so progress always reaches the total.
                            try
                            {
                                DataRow dr = ds_icf.Tables["icf"].NewRow();
                                dr["hospcode"] = strPcuCode;
                                dr["pid"] = d.Tables[0].Rows[i]["hn"].ToString();
                                dr["DISABID"] = d.Tables[0].Rows[i]["DISABLEID"].ToString();
                                dr["seq"] = d.Tables[0].Rows[i]["seq"].ToString();
                                // If regdate is NULL, concat returns NULL and ToString gives an
                                // empty string. Substring(0, 8) then throws, and the outer catch
                                // skips the row.
                                dr["date_serv"] = d.Tables[0].Rows[i]["a_regdate"].ToString().Substring(0, 8);
                                dr["icf"] = d.Tables[0].Rows[i]["icfwithlevel"].ToString();
                                dr["QUALIFIER"] = d.Tables[0].Rows[i]["icflevel"].ToString();
                                // recorder goes through user2userid, and the value it returns is
                                // what is stored as PROVIDER.
                                dr["PROVIDER"] = new butil1().user2userid(d.Tables[0].Rows[i]["recorder"].ToString());
                                dr["d_update"] = d.Tables[0].Rows[i]["a_regdate"].ToString();
                                // Adding has its own try, so a row the table rejects still reaches
                                // the send step below.
                                try
                                {
                                    ds_icf.Tables[0].Rows.Add(dr);

                                }
                                catch { }


                                // chk_send2hdc is read again for each row, so changing the box
                                // during a run affects only the rows after the change.
                                if (chk_send2hdc.Checked)
                                {
                                    // Clone copies only the table's schema, not its rows. dtsent
                                    // therefore carries just this one row, and rows are sent one
                                    // call at a time rather than as a batch.
                                    DataTable dtsent = ds_icf.Tables[0].Clone();
                                    dtsent.ImportRow(dr);

                                    new datacenter().savetoHimpro(dtsent, "hdc.icf", "3", "1", 1);

                                }

                            }
                            catch { }

                            // i0 counts rows attempted, whether they succeeded or not, so here it
                            // equals i + 1.
                            i0++;
                            try
                            {
                                // Invoke runs show_icf on the UI thread, because WinForms controls
                                // may only be changed by the thread that created them. It blocks
                                // this worker until the update finishes, and any failure, such as
                                // a form already closed, is swallowed.
                                this.Invoke(dlg_icf, new Object[] { i0 });
                            }
                            catch { }
                            // The 1 ms sleep gives up the rest of the time slice on each row, so N
                            // rows take at least N milliseconds.
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    try
                    {
                        // The closing call with the total always leaves the "= total" text, even
                        // when no rows came back or a per-row call failed. With zero rows show_icf
                        // receives 0, which equals the total, and shows "= 0".
                        this.Invoke(dlg_icf, new Object[] { intAmo_icf });
                    }
                    catch { }
                    // Ends the worker thread held in t_icf. Any code placed after this call would
                    // not run.
                    t_icf.Abort();
        }
        //---

        //---care_refer
        void start_care_refer()
        {
            // The delegate has to exist before the thread starts, because run_care_refer passes
            // dlg_care_refer to Invoke.
            dlg_care_refer = new DelegateSub(show_care_refer);

            try
            {
                // The thread is created here but not started, and a failure to create it is
                // swallowed.
                t_care_refer = new System.Threading.Thread(new System.Threading.ThreadStart(run_care_refer));
            }
            catch { }
            finally
            {
                // Start sits in finally, so it is attempted even if creation threw. If it fails,
                // the exception is swallowed and the progress display for care_refer never
                // changes.
                try
                {
                    t_care_refer.Start();
                }
                catch { }
            }

        }
        void show_care_refer(int i)
        {
            // Same display rule as show_icf, driven by intAmo_care_refer: "done / total" while
            // running, and "= total" once the two match.
            if (i != intAmo_care_refer)
            {
                txt_care_refer.Text = i.ToString("#,##0") + " / " + intAmo_care_refer.ToString("#,##0");
            }
            else
                txt_care_refer.Text = "= " + i.ToString("#,##0");

            // Maximum is set before Value, so the guarded assignment always stays inside the bar's
            // range.
            p_care_refer.Maximum = intAmo_care_refer;
            if (i <= intAmo_care_refer) p_care_refer.Value = i;
        }
        void run_care_refer()
        {
            // Worker body for care_refer, run on t_care_refer. Rows are collected into
            // ds_care_refer and are not sent to hdc.
            DataSet ds = new DataSet();
            // LIMIT 0 makes MySQL return the column list with no rows. intAmo_care_refer therefore
            // becomes 0, the loop is skipped, and only the final Invoke runs, showing "= 0".
            string ss = "select a.p_code,b.*,if(a.d_update ='' or a.d_update is null,date_format(now(),'%Y%m%d%H%i%S'),date_format(a.d_update,'%Y%m%d%H%i%S')) a_d_update from pcu.person a left join pcu.house b on a.villcode=b.villcode and a.h_code=b.h_code limit 0";

                       new datacenter().CreateTextFile("1care_refer.txt", ss, "", true);

                    DataSet u = new DataSet();

                    int i0 = 0;
                    // The table is named care_refer, which must match the name read on the next
                    // two lines.
                    DataSet d = new bsql().BdsHimproServer(ss, "care_refer");
                    intAmo_care_refer = d.Tables["care_refer"].Rows.Count;
                    if (d.Tables["care_refer"].Rows.Count > 0)
                    {
                        for (int i = 0; i < intAmo_care_refer; i++)
                        {
                            try
                            {
                                // Only hospcode and pid are filled, and every other column keeps
                                // the default of ds_care_refer's table.
                                DataRow dr = ds_care_refer.Tables["care_refer"].NewRow();
                                dr["hospcode"] = strPcuCode;
                                dr["pid"] = d.Tables[0].Rows[i]["hn"].ToString();
                               
                                try
                                {
                                    ds_care_refer.Tables[0].Rows.Add(dr);

                                }
                                catch { }


                            }
                            catch { }

                            // Progress counts each attempted row, so a failed row still moves the
                            // bar.
                            i0++;
                            try
                            {
                                this.Invoke(dlg_care_refer, new Object[] { i0 });
                            }
                            catch { }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    try
                    {
                        // The final report with the total guarantees the "= total" display even
                        // when the result is empty.
                        this.Invoke(dlg_care_refer, new Object[] { intAmo_care_refer });
                    }
                    catch { }
                    // t_care_refer is the thread start_care_refer created to run this method, so
                    // this call ends it here.
                    t_care_refer.Abort();
        }
        //---

        //---clinical_refer
        void start_clinical_refer()
        {
            // dlg_clinical_refer is assigned before t_clinical_refer starts, because the worker
            // invokes it.
            dlg_clinical_refer = new DelegateSub(show_clinical_refer);

            try
            {
                t_clinical_refer = new System.Threading.Thread(new System.Threading.ThreadStart(run_clinical_refer));
            }
            catch { }
            finally
            {
                try
                {
                    // Start runs in finally even if thread creation threw, and a failure here is
                    // swallowed.
                    t_clinical_refer.Start();
                }
                catch { }
            }

        }
        void show_clinical_refer(int i)
        {
            // Shows "done / total" with thousands separators, switching to "= total" once i equals
            // intAmo_clinical_refer.
            if (i != intAmo_clinical_refer)
            {
                txt_clinical_refer.Text = i.ToString("#,##0") + " / " + intAmo_clinical_refer.ToString("#,##0");
            }
            else
                txt_clinical_refer.Text = "= " + i.ToString("#,##0");

            // The total may still be 0 at this point, in which case Maximum is 0 and only i = 0
            // passes the guard.
            p_clinical_refer.Maximum = intAmo_clinical_refer;
            if (i <= intAmo_clinical_refer) p_clinical_refer.Value = i;
        }
        void run_clinical_refer()
        {
            DataSet ds = new DataSet();
            // With LIMIT 0 the result has columns but no rows, so the copy loop below does not run
            // and the final report shows "= 0".
            string ss = "select a.p_code,b.*,if(a.d_update ='' or a.d_update is null,date_format(now(),'%Y%m%d%H%i%S'),date_format(a.d_update,'%Y%m%d%H%i%S')) a_d_update from pcu.person a left join pcu.house b on a.villcode=b.villcode and a.h_code=b.h_code limit 0";

                       new datacenter().CreateTextFile("1clinical_refer.txt", ss, "", true);

                    DataSet u = new DataSet();

                    int i0 = 0;
                    // The result table name clinical_refer must match the lookups that follow.
                    DataSet d = new bsql().BdsHimproServer(ss, "clinical_refer");
                    intAmo_clinical_refer = d.Tables["clinical_refer"].Rows.Count;
                    if (d.Tables["clinical_refer"].Rows.Count > 0)
                    {
                        for (int i = 0; i < intAmo_clinical_refer; i++)
                        {
                            try
                            {
                                // New rows get only hospcode and pid, and are added to
                                // ds_clinical_refer without any send step.
                                DataRow dr = ds_clinical_refer.Tables["clinical_refer"].NewRow();
                                dr["hospcode"] = strPcuCode;
                                dr["pid"] = d.Tables[0].Rows[i]["hn"].ToString();

                                try
                                {
                                    ds_clinical_refer.Tables[0].Rows.Add(dr);

                                }
                                catch { }


                            }
                            catch { }

                            i0++;
                            try
                            {
                                this.Invoke(dlg_clinical_refer, new Object[] { i0 });
                            }
                            catch { }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    try
                    {
                        // This runs whether or not any rows were processed, so the display always
                        // ends at the total.
                        this.Invoke(dlg_clinical_refer, new Object[] { intAmo_clinical_refer });
                    }
                    catch { }
                    // This aborts the thread running this method, which was started by
                    // start_clinical_refer.
                    t_clinical_refer.Abort();
        }
        //---

        //---drug_refer
        void start_drug_refer()
        {
            // The delegate must be set first, because run_drug_refer calls Invoke with
            // dlg_drug_refer.
            dlg_drug_refer = new DelegateSub(show_drug_refer);

            try
            {
                t_drug_refer = new System.Threading.Thread(new System.Threading.ThreadStart(run_drug_refer));
            }
            catch { }
            finally
            {
                try
                {
                    // Start is attempted from finally, and if it fails nothing reports progress
                    // for drug_refer.
                    t_drug_refer.Start();
                }
                catch { }
            }

        }
        void show_drug_refer(int i)
        {
            // Shows "done / total", or "= total" when i has reached intAmo_drug_refer.
            if (i != intAmo_drug_refer)
            {
                txt_drug_refer.Text = i.ToString("#,##0") + " / " + intAmo_drug_refer.ToString("#,##0");
            }
            else
                txt_drug_refer.Text = "= " + i.ToString("#,##0");

            // Maximum follows the current total, and the guard keeps Value from exceeding it.
            p_drug_refer.Maximum = intAmo_drug_refer;
            if (i <= intAmo_drug_refer) p_drug_refer.Value = i;
        }
        void run_drug_refer()
        {
            DataSet ds = new DataSet();
            // LIMIT 0 returns no rows, so intAmo_drug_refer is set to 0 and only the closing
            // progress call takes effect.
            string ss = "select a.p_code,b.*,if(a.d_update ='' or a.d_update is null,date_format(now(),'%Y%m%d%H%i%S'),date_format(a.d_update,'%Y%m%d%H%i%S')) a_d_update from pcu.person a left join pcu.house b on a.villcode=b.villcode and a.h_code=b.h_code limit 0";

                       new datacenter().CreateTextFile("1drug_refer.txt", ss, "", true);

                    DataSet u = new DataSet();

                    int i0 = 0;
                    DataSet d = new bsql().BdsHimproServer(ss, "drug_refer");
                    intAmo_drug_refer = d.Tables["drug_refer"].Rows.Count;
                    if (d.Tables["drug_refer"].Rows.Count > 0)
                    {
                        for (int i = 0; i < intAmo_drug_refer; i++)
                        {
                            try
                            {
                                // Only hospcode and pid are set, and rows stay in ds_drug_refer
                                // with no hdc send.
                                DataRow dr = ds_drug_refer.Tables["drug_refer"].NewRow();
                                dr["hospcode"] = strPcuCode;
                                dr["pid"] = d.Tables[0].Rows[i]["hn"].ToString();

                                try
                                {
                                    ds_drug_refer.Tables[0].Rows.Add(dr);

                                }
                                catch { }


                            }
                            catch { }

                            i0++;
                            try
                            {
                                this.Invoke(dlg_drug_refer, new Object[] { i0 });
                            }
                            catch { }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    try
                    {
                        // The total is reported unconditionally, so the text ends as "= total".
                        this.Invoke(dlg_drug_refer, new Object[] { intAmo_drug_refer });
                    }
                    catch { }
                    // Ends t_drug_refer, the thread executing this method.
                    t_drug_refer.Abort();
        }
        //---

        //---investigation_refer
        void start_investigation_refer()
        {
            // dlg_investigation_refer is prepared before the worker thread can invoke it.
            dlg_investigation_refer = new DelegateSub(show_investigation_refer);

            try
            {
                t_investigation_refer = new System.Threading.Thread(new System.Threading.ThreadStart(run_investigation_refer));
            }
            catch { }
            finally
            {
                try
                {
                    // A failed Start is swallowed, leaving the investigation_refer display
                    // unchanged.
                    t_investigation_refer.Start();
                }
                catch { }
            }

        }
        void show_investigation_refer(int i)
        {
            // Same text rule as the other show methods, using intAmo_investigation_refer as the
            // total.
            if (i != intAmo_investigation_refer)
            {
                txt_investigation_refer.Text = i.ToString("#,##0") + " / " + intAmo_investigation_refer.ToString("#,##0");
            }
            else
                txt_investigation_refer.Text = "= " + i.ToString("#,##0");

            // Maximum tracks the total so that Value stays within the bar's allowed range.
            p_investigation_refer.Maximum = intAmo_investigation_refer;
            if (i <= intAmo_investigation_refer) p_investigation_refer.Value = i;
        }
        void run_investigation_refer()
        {
            DataSet ds = new DataSet();
            // LIMIT 0 yields an empty result, so the loop is skipped and the count shown is 0.
            string ss = "select a.p_code,b.*,if(a.d_update ='' or a.d_update is null,date_format(now(),'%Y%m%d%H%i%S'),date_format(a.d_update,'%Y%m%d%H%i%S')) a_d_update from pcu.person a left join pcu.house b on a.villcode=b.villcode and a.h_code=b.h_code limit 0";

                       new datacenter().CreateTextFile("1investigation_refer.txt", ss, "", true);

                    DataSet u = new DataSet();

                    int i0 = 0;
                    DataSet d = new bsql().BdsHimproServer(ss, "investigation_refer");
                    intAmo_investigation_refer = d.Tables["investigation_refer"].Rows.Count;
                    if (d.Tables["investigation_refer"].Rows.Count > 0)
                    {
                        for (int i = 0; i < intAmo_investigation_refer; i++)
                        {
                            try
                            {
                                // Each new row carries only hospcode and pid into
                                // ds_investigation_refer.
                                DataRow dr = ds_investigation_refer.Tables["investigation_refer"].NewRow();
                                dr["hospcode"] = strPcuCode;
                                dr["pid"] = d.Tables[0].Rows[i]["hn"].ToString();

                                try
                                {
                                    ds_investigation_refer.Tables[0].Rows.Add(dr);

                                }
                                catch { }


                            }
                            catch { }

                            i0++;
                            try
                            {
                                this.Invoke(dlg_investigation_refer, new Object[] { i0 });
                            }
                            catch { }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    try
                    {
                        // This closing call leaves "= total" on screen whatever happened in the
                        // loop.
                        this.Invoke(dlg_investigation_refer, new Object[] { intAmo_investigation_refer });
                    }
                    catch { }
                    // Ends t_investigation_refer, the thread running this method.
                    t_investigation_refer.Abort();
        }
        //---

        //---procedure_refer
        void start_procedure_refer()
        {
            // The delegate must exist before run_procedure_refer starts invoking it.
            dlg_procedure_refer = new DelegateSub(show_procedure_refer);

            try
            {
                t_procedure_refer = new System.Threading.Thread(new System.Threading.ThreadStart(run_procedure_refer));
            }
            catch { }
            finally
            {
                try
                {
                    // Start is attempted even if creation threw, and any exception is swallowed.
                    t_procedure_refer.Start();
                }
                catch { }
            }

        }
        void show_procedure_refer(int i)
        {
            // Shows "done / total" until i equals intAmo_procedure_refer, then "= total".
            if (i != intAmo_procedure_refer)
            {
                txt_procedure_refer.Text = i.ToString("#,##0") + " / " + intAmo_procedure_refer.ToString("#,##0");
            }
            else
                txt_procedure_refer.Text = "= " + i.ToString("#,##0");

            // The guard keeps Value at or below Maximum, which has just been set to the total.
            p_procedure_refer.Maximum = intAmo_procedure_refer;
            if (i <= intAmo_procedure_refer) p_procedure_refer.Value = i;
        }
        void run_procedure_refer()
        {
            DataSet ds = new DataSet();
            // LIMIT 0 returns no rows, so intAmo_procedure_refer becomes 0 and the loop never
            // runs.
            string ss = "select a.p_code,b.*,if(a.d_update ='' or a.d_update is null,date_format(now(),'%Y%m%d%H%i%S'),date_format(a.d_update,'%Y%m%d%H%i%S')) a_d_update from pcu.person a left join pcu.house b on a.villcode=b.villcode and a.h_code=b.h_code limit 0";

                       new datacenter().CreateTextFile("1procedure_refer.txt", ss, "", true);

                    DataSet u = new DataSet();

                    int i0 = 0;
                    DataSet d = new bsql().BdsHimproServer(ss, "procedure_refer");
                    intAmo_procedure_refer = d.Tables["procedure_refer"].Rows.Count;
                    if (d.Tables["procedure_refer"].Rows.Count > 0)
                    {
                        for (int i = 0; i < intAmo_procedure_refer; i++)
                        {
                            try
                            {
                                // Only hospcode and pid are set, and nothing is sent to hdc for
                                // this table.
                                DataRow dr = ds_procedure_refer.Tables["procedure_refer"].NewRow();
                                dr["hospcode"] = strPcuCode;
                                dr["pid"] = d.Tables[0].Rows[i]["hn"].ToString();

                                try
                                {
                                    ds_procedure_refer.Tables[0].Rows.Add(dr);

                                }
                                catch { }


                            }
                            catch { }

                            i0++;
                            try
                            {
                                this.Invoke(dlg_procedure_refer, new Object[] { i0 });
                            }
                            catch { }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    try
                    {
                        // The total is reported last so the display always ends as "= total".
                        this.Invoke(dlg_procedure_refer, new Object[] { intAmo_procedure_refer });
                    }
                    catch { }
                    // Ends t_procedure_refer, the thread executing this method.
                    t_procedure_refer.Abort();
        }
        //---

        //---refer_history
        void start_refer_history()
        {
            // dlg_refer_history is set before its worker starts, because the worker uses it for
            // every progress call.
            dlg_refer_history = new DelegateSub(show_refer_history);

            try
            {
                t_refer_history = new System.Threading.Thread(new System.Threading.ThreadStart(run_refer_history));
            }
            catch { }
            finally
            {
                try
                {
                    // Start is attempted from finally, and a failure leaves refer_history without
                    // progress updates.
                    t_refer_history.Start();
                }
                catch { }
            }

        }
        void show_refer_history(int i)
        {
            // Same display rule: "done / total" while counting, and "= total" at the end.
            if (i != intAmo_refer_history)
            {
                txt_refer_history.Text = i.ToString("#,##0") + " / " + intAmo_refer_history.ToString("#,##0");
            }
            else
                txt_refer_history.Text = "= " + i.ToString("#,##0");

            // Setting Maximum each time keeps the bar consistent with the latest total.
            p_refer_history.Maximum = intAmo_refer_history;
            if (i <= intAmo_refer_history) p_refer_history.Value = i;
        }
        void run_refer_history()
        {
            DataSet ds = new DataSet();
            // LIMIT 0 produces an empty result, so the loop is skipped and the final display is "=
            // 0".
            string ss = "select a.p_code,b.*,if(a.d_update ='' or a.d_update is null,date_format(now(),'%Y%m%d%H%i%S'),date_format(a.d_update,'%Y%m%d%H%i%S')) a_d_update from pcu.person a left join pcu.house b on a.villcode=b.villcode and a.h_code=b.h_code limit 0";

                       new datacenter().CreateTextFile("1refer_history.txt", ss, "", true);

                    DataSet u = new DataSet();

                    int i0 = 0;
                    DataSet d = new bsql().BdsHimproServer(ss, "refer_history");
                    intAmo_refer_history = d.Tables["refer_history"].Rows.Count;
                    if (d.Tables["refer_history"].Rows.Count > 0)
                    {
                        for (int i = 0; i < intAmo_refer_history; i++)
                        {
                            try
                            {
                                // Rows get hospcode and pid only, and are kept in
                                // ds_refer_history.
                                DataRow dr = ds_refer_history.Tables["refer_history"].NewRow();
                                dr["hospcode"] = strPcuCode;
                                dr["pid"] = d.Tables[0].Rows[i]["hn"].ToString();

                                try
                                {
                                    ds_refer_history.Tables[0].Rows.Add(dr);

                                }
                                catch { }


                            }
                            catch { }

                            i0++;
                            try
                            {
                                this.Invoke(dlg_refer_history, new Object[] { i0 });
                            }
                            catch { }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    try
                    {
                        // The final call reports the total, whether or not any rows were
                        // processed.
                        this.Invoke(dlg_refer_history, new Object[] { intAmo_refer_history });
                    }
                    catch { }
                    // Aborts t_refer_history, which is the thread running this method.
                    t_refer_history.Abort();
        }
        //---

        //---refer_result
        void start_refer_result()
        {
            // The delegate is assigned before t_refer_result can start calling it.
            dlg_refer_result = new DelegateSub(show_refer_result);

            try
            {
                t_refer_result = new System.Threading.Thread(new System.Threading.ThreadStart(run_refer_result));
            }
            catch { }
            finally
            {
                try
                {
                    // Start runs even after a failed creation, and errors here are swallowed.
                    t_refer_result.Start();
                }
                catch { }
            }

        }
        void show_refer_result(int i)
        {
            // Shows "done / total", switching to "= total" when i equals intAmo_refer_result.
            if (i != intAmo_refer_result)
            {
                txt_refer_result.Text = i.ToString("#,##0") + " / " + intAmo_refer_result.ToString("#,##0");
            }
            else
                txt_refer_result.Text = "= " + i.ToString("#,##0");

            // The guard keeps Value within 0..Maximum.
            p_refer_result.Maximum = intAmo_refer_result;
            if (i <= intAmo_refer_result) p_refer_result.Value = i;
        }
        void run_refer_result()
        {
            DataSet ds = new DataSet();
            // LIMIT 0 returns no rows, so intAmo_refer_result is 0 and only the closing report
            // runs.
            string ss = "select a.p_code,b.*,if(a.d_update ='' or a.d_update is null,date_format(now(),'%Y%m%d%H%i%S'),date_format(a.d_update,'%Y%m%d%H%i%S')) a_d_update from pcu.person a left join pcu.house b on a.villcode=b.villcode and a.h_code=b.h_code limit 0";

                       new datacenter().CreateTextFile("1refer_result.txt", ss, "", true);

                    DataSet u = new DataSet();

                    int i0 = 0;
                    DataSet d = new bsql().BdsHimproServer(ss, "refer_result");
                    intAmo_refer_result = d.Tables["refer_result"].Rows.Count;
                    if (d.Tables["refer_result"].Rows.Count > 0)
                    {
                        for (int i = 0; i < intAmo_refer_result; i++)
                        {
                            try
                            {
                                // Only hospcode and pid are copied, with no hdc send for this
                                // table.
                                DataRow dr = ds_refer_result.Tables["refer_result"].NewRow();
                                dr["hospcode"] = strPcuCode;
                                dr["pid"] = d.Tables[0].Rows[i]["hn"].ToString();

                                try
                                {
                                    ds_refer_result.Tables[0].Rows.Add(dr);

                                }
                                catch { }


                            }
                            catch { }

                            i0++;
                            try
                            {
                                this.Invoke(dlg_refer_result, new Object[] { i0 });
                            }
                            catch { }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    try
                    {
                        // This always leaves the "= total" text once the worker finishes.
                        this.Invoke(dlg_refer_result, new Object[] { intAmo_refer_result });
                    }
                    catch { }
                    // Ends t_refer_result, the thread executing this method.
                    t_refer_result.Abort();
        }
        //---

        //---specialpp
        void start_specialpp()
        {
            // dlg_specialpp is set before t_specialpp starts, because run_specialpp invokes it.
            dlg_specialpp = new DelegateSub(show_specialpp);

            try
            {
                t_specialpp = new System.Threading.Thread(new System.Threading.ThreadStart(run_specialpp));
            }
            catch { }
            finally
            {
                try
                {
                    // A failed Start is swallowed, and the specialpp display then stays unchanged.
                    t_specialpp.Start();
                }
                catch { }
            }

        }
        void show_specialpp(int i)
        {
            // Shows "done / total", or "= total" when i reaches intAmo_specialpp.
            if (i != intAmo_specialpp)
            {
                txt_specialpp.Text = i.ToString("#,##0") + " / " + intAmo_specialpp.ToString("#,##0");
            }
            else
                txt_specialpp.Text = "= " + i.ToString("#,##0");

            // Maximum is refreshed each time, and the guard keeps Value in range.
            p_specialpp.Maximum = intAmo_specialpp;
            if (i <= intAmo_specialpp) p_specialpp.Value = i;
        }
        void run_specialpp()
        {
            DataSet ds = new DataSet();
            // seq is the pqueue of one pcu_seq row matching regdate, hn and frequency, and
            // provider is the userid of one hosdata.user row whose username equals officer. Either
            // is NULL when nothing matches. date_serv and dd_update are cast to text so that the
            // loop can strip their separators.
            string ss = "select a.*,(select pqueue from pcu.pcu_seq where regdate=a.regdate and hn=a.hn and frequency=a.frequency limit 1) as seq, (select userid from hosdata.user where username=a.officer limit 1) as  provider,cast(regdate as char) as date_serv,cast(d_update as char) as dd_update from pcu.ppsp as a where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' ";
                       new datacenter().CreateTextFile("1specialpp.txt", ss, "", true);

                    DataSet u = new DataSet();

                    int i0 = 0;
                    // The result table must be named specialpp to match the lookups below.
                    DataSet d = new bsql().BdsHimproServer(ss, "specialpp");
                    intAmo_specialpp = d.Tables["specialpp"].Rows.Count;
                    if (d.Tables["specialpp"].Rows.Count > 0)
                    {
                        for (int i = 0; i < intAmo_specialpp; i++)
                        {
                            try
                            {
                                DataRow dr = ds_specialpp.Tables["specialpp"].NewRow();
                                // Each field has its own try, so a missing or bad column leaves
                                // only that field unset, while the row is still added and may
                                // still be sent.
                                try
                                {
                                    dr["hospcode"] = strPcuCode;
                                }
                                catch { }
                                try
                                {
                                    dr["pid"] = d.Tables[0].Rows[i]["hn"].ToString();
                                }
                                catch { }
                                try
                                {
                                    dr["seq"] = d.Tables[0].Rows[i]["seq"].ToString();
                                }
                                catch { }
                                try
                                {
                                    // A DATE cast to char reads YYYY-MM-DD, so removing the
                                    // hyphens leaves the 8-digit yyyyMMdd form.
                                    dr["date_serv"] = d.Tables[0].Rows[i]["date_serv"].ToString().Replace("-", "");
                                }
                                catch { }
                                try
                                {
                                    dr["SERVPLACE"] = d.Tables[0].Rows[i]["SERVPLACE"].ToString();
                                }
                                catch { }
                                try
                                {
                                    // The ppsp column code is stored as PPSPECIAL, and the send
                                    // step below depends on this value.
                                    dr["PPSPECIAL"] = d.Tables[0].Rows[i]["code"].ToString();
                                }
                                catch { }
                                try
                                {
                                    // PPSPLACE receives the same unit code as hospcode, not a
                                    // value taken from ppsp.
                                    dr["PPSPLACE"] = strPcuCode;
                                }
                                catch { }
                                

                                

                                
                                try
                                {
                                    dr["provider"] = d.Tables[0].Rows[i]["provider"].ToString();
                                }
                                catch { }
                                try
                                {
                                    // Removing hyphens, colons and the space turns DATETIME text
                                    // of the form YYYY-MM-DD HH:MM:SS into 14-digit
                                    // yyyyMMddHHmmss.
                                    dr["d_update"] = d.Tables[0].Rows[i]["dd_update"].ToString().Replace("-", "").Replace(":", "").Replace(" ", "");//#2.1 change to #3

                                }
                                catch { }
                                
                                try
                                {
                                    ds_specialpp.Tables[0].Rows.Add(dr);

                                }
                                catch { }


                                if (chk_send2hdc.Checked)
                                {
                                    // Clone copies only the schema, so dtsent holds just this row.
                                    DataTable dtsent = ds_specialpp.Tables[0].Clone();
                                    dtsent.ImportRow(dr);
                                    // If PPSPECIAL was never set, the field is DBNull, ToString
                                    // gives an empty string, and the row is held back here as
                                    // well.
                                    if(dr["PPSPECIAL"].ToString().Trim() !="")//#2.1 prevent send blank record EP.2.1.0001
                                    new datacenter().savetoHimpro(dtsent, "hdc.specialpp", "3", "1", 1);

                                }

                            }
                            catch { }

                            i0++;
                            try
                            {
                                this.Invoke(dlg_specialpp, new Object[] { i0 });
                            }
                            catch { }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    try
                    {
                        // The total is reported last, leaving "= total" on screen.
                        this.Invoke(dlg_specialpp, new Object[] { intAmo_specialpp });
                    }
                    catch { }
                    // Ends t_specialpp, the thread running this method.
                    t_specialpp.Abort();
        }
        //---

        //---rehabilitation
        void start_rehabilitation()
        {
            // The delegate must exist before run_rehabilitation invokes it.
            dlg_rehabilitation = new DelegateSub(show_rehabilitation);

            try
            {
                t_rehabilitation = new System.Threading.Thread(new System.Threading.ThreadStart(run_rehabilitation));
            }
            catch { }
            finally
            {
                try
                {
                    // Start is attempted from finally, and a failure is swallowed.
                    t_rehabilitation.Start();
                }
                catch { }
            }

        }
        void show_rehabilitation(int i)
        {
            // Shows "done / total" until i equals intAmo_rehabilitation, then "= total".
            if (i != intAmo_rehabilitation)
            {
                txt_rehabilitation.Text = i.ToString("#,##0") + " / " + intAmo_rehabilitation.ToString("#,##0");
            }
            else
                txt_rehabilitation.Text = "= " + i.ToString("#,##0");

            // Maximum follows the total, and the guard keeps Value from exceeding it.
            p_rehabilitation.Maximum = intAmo_rehabilitation;
            if (i <= intAmo_rehabilitation) p_rehabilitation.Value = i;
        }
        void run_rehabilitation()
        {
            DataSet ds = new DataSet();
            // LIMIT 0 returns no rows, so intAmo_rehabilitation becomes 0 and the copy loop is
            // skipped.
            string ss = "select a.p_code,b.*,if(a.d_update ='' or a.d_update is null,date_format(now(),'%Y%m%d%H%i%S'),date_format(a.d_update,'%Y%m%d%H%i%S')) a_d_update from pcu.person a left join pcu.house b on a.villcode=b.villcode and a.h_code=b.h_code limit 0";

                       new datacenter().CreateTextFile("1rehabilitation.txt", ss, "", true);

                    DataSet u = new DataSet();

                    int i0 = 0;
                    DataSet d = new bsql().BdsHimproServer(ss, "rehabilitation");
                    intAmo_rehabilitation = d.Tables["rehabilitation"].Rows.Count;
                    if (d.Tables["rehabilitation"].Rows.Count > 0)
                    {
                        for (int i = 0; i < intAmo_rehabilitation; i++)
                        {
                            try
                            {
                                // Only hospcode and pid are set, and rows stay in
                                // ds_rehabilitation without an hdc send.
                                DataRow dr = ds_rehabilitation.Tables["rehabilitation"].NewRow();
                                dr["hospcode"] = strPcuCode;
                                dr["pid"] = d.Tables[0].Rows[i]["hn"].ToString();

                                try
                                {
                                    ds_rehabilitation.Tables[0].Rows.Add(dr);

                                }
                                catch { }


                            }
                            catch { }

                            i0++;
                            try
                            {
                                this.Invoke(dlg_rehabilitation, new Object[] { i0 });
                            }
                            catch { }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    try
                    {
                        // The closing report guarantees the "= total" display.
                        this.Invoke(dlg_rehabilitation, new Object[] { intAmo_rehabilitation });
                    }
                    catch { }
                    // Ends t_rehabilitation, the thread executing this method.
                    t_rehabilitation.Abort();
        }
        //---

        // -- prenatal -- start
        void start_prenatal()
        {
            // dlg_prenatal must be set before t_prenatal starts, because run_prenatal invokes it
            // for every row.
            dlg_prenatal = new DelegateSub(show_prenatal);

            try
            {
                t_prenatal = new System.Threading.Thread(new System.Threading.ThreadStart(run_prenatal));
            }
            catch { }
            finally
            {
                try
                {
                    // Start is attempted even if creation threw, and any error is swallowed.
                    t_prenatal.Start();
                }
                catch { }
            }

        }
        void show_prenatal(int i)
        {
            // Shows "done / total" while counting and "= total" when i equals intAmo_prenatal.
            if (i != intAmo_prenatal)
            {
                txt_prenatal.Text = i.ToString("#,##0") + " / " + intAmo_prenatal.ToString("#,##0");
            }
            else
                txt_prenatal.Text = "= " + i.ToString("#,##0");

            // The guard keeps Value within the Maximum that was just set.
            p_prenatal.Maximum = intAmo_prenatal;
            if (i <= intAmo_prenatal) p_prenatal.Value = i;
        }
        void run_prenatal()
        {
            // group_concat_max_len is raised because GROUP_CONCAT cuts its result at 1024 bytes by
            // default, which could break the list partway through an item. char(39) is a single
            // quote, so icode comes out as quoted, comma-separated codes ready for IN(...).
            DataSet d1 =  new bsql().BdsHimproServer("set group_concat_max_len=2000000000; select group_concat(char(39),code,char(39) separator ',') as icode from hos.lablist where lab_std_code='30104' ;","s");
            // An aggregate with no GROUP BY returns one row even when nothing matches. In that
            // case icode is NULL and ToString gives an empty string, so Rows[0] is still present.
            string lablistcode = d1.Tables[0].Rows[0]["icode"].ToString();
            string plus = "";
            // With codes present, a lab qualifies if its labcode is in the list or its upper-cased
            // labname contains HCT. Without codes only the name test is used, because IN() with an
            // empty list is invalid SQL.
            if (lablistcode != "") plus = " and (labcode in(" + lablistcode + ") or ucase(labname) like '%hct%') "; else plus = " and ucase(labname) like '%hct%' ";

            // lmp and edc become 8-digit yyyyMMdd text, and D_UPDATE becomes 14-digit
            // yyyyMMddHHmmss. VDRL_RS, HB_RESULT, HIV_RESULT and THALASSEMIA are fixed at '9', and
            // DATE_HCT and HCT_RESULT are fixed blanks.
            string ss = "select hn,gravida,concat(year(lmp),date_format(lmp,'%m%d')) lmp,concat(year(edc),date_format(edc,'%m%d')) edc,'9' as VDRL_RS,'9' as HB_RESULT,'9' as HIV_RESULT,' ' as DATE_HCT,' ' as HCT_RESULT,'9' as THALASSEMIA,concat(year(regdate),date_format(regdate,'%m%d%H%i%S')) as D_UPDATE ";
            // hct_1 packs the lab date and result as "regdate|result" so a single scalar subquery
            // can return both. The lab must fall between lmp and edc for the same hn. A UNION is
            // ordered by its own column, which begins with the date, and LIMIT 1 keeps the latest.
            ss += ",(select concat(cast(regdate as char),'|',result_lab) from opd.result_lab_opd where regdate between lmp and edc and hn=anc.hn " + plus + "   union select concat(cast(regdate as char),'|',result_lab) from pcu.result_lab_pcu where regdate between lmp and edc and hn=anc.hn " + plus + "   order by 1 desc limit 1) as hct_1 ";
            // The opd.anc half takes visits whose regdate lies in strDate1..strDate2, with the
            // bounds pasted in as quoted text.
            ss += "from opd.anc  where regdate between '" + strDate1 + "' and '" + strDate2 + "' union ";
            ss += " select hn,gravida,concat(year(lmp),date_format(lmp,'%m%d')) lmp,concat(year(edc),date_format(edc,'%m%d')) edc,'9' as VDRL_RS,'9' as HB_RESULT,'9' as HIV_RESULT,' ' as DATE_HCT,' ' as HCT_RESULT,'9' as THALASSEMIA,concat(year(regdate),date_format(regdate,'%m%d%H%i%S')) as D_UPDATE ";
            ss += ",(select concat(cast(regdate as char),'|',result_lab) from opd.result_lab_opd where regdate between lmp and edc and hn=anc.hn " + plus + "   union select concat(cast(regdate as char),'|',result_lab) from pcu.result_lab_pcu where regdate between lmp and edc and hn=anc.hn " + plus + "   order by 1 desc limit 1) as hct_1 ";
            // GROUP BY hn applies only to the pcu.anc half, which gives one row per hn with values
            // taken from one of that hn's visits, while opd.anc rows are not grouped. UNION then
            // drops rows that are exact duplicates.
            ss += " from pcu.anc where regdate between '" + strDate1 + "' and '" + strDate2 + "' group by hn order by hn ";
                       new datacenter().CreateTextFile("1prenatal.txt", ss, "", true);
                    
                    int i0 = 0;
                    // The result table is named prenatal, matching the lookups below.
                    DataSet d = new bsql().BdsHimproServer(ss, "prenatal");
                    // The total is stored before any progress call, so show_prenatal knows it from
                    // the start.
                    intAmo_prenatal = d.Tables["prenatal"].Rows.Count;
                    if (d.Tables["prenatal"].Rows.Count > 0)
                    {
                        for (int i = 0; i < intAmo_prenatal; i++)
                        {
                            try
                            {
                                // The '9' placeholders are copied as they are. The blank DATE_HCT
                                // and HCT_RESULT columns from the query are not used, and those
                                // two fields are filled only from hct_1.
                                DataRow dr = ds_prenatal.Tables["prenatal"].NewRow();
                                dr["hospcode"] = strPcuCode;
                                dr["pid"] = d.Tables[0].Rows[i]["hn"].ToString();
                                dr["gravida"] = d.Tables[0].Rows[i]["gravida"].ToString(); 
                                dr["lmp"] = d.Tables[0].Rows[i]["lmp"].ToString();
                                dr["edc"] = d.Tables[0].Rows[i]["edc"].ToString();
                                dr["VDRL_RESULT"] = d.Tables[0].Rows[i]["VDRL_RS"].ToString();
                                dr["HB_RESULT"] = d.Tables[0].Rows[i]["HB_RESULT"].ToString();
                                dr["THALASSEMIA"] = d.Tables[0].Rows[i]["THALASSEMIA"].ToString();
                                dr["d_update"] = d.Tables[0].Rows[i]["d_update"].ToString();

                                // hct_1 is empty when no qualifying lab lies between lmp and edc,
                                // and also when result_lab is NULL, because concat with a NULL
                                // argument returns NULL. In either case DATE_HCT and HCT_RESULT
                                // keep the table's defaults.
                                if (d.Tables[0].Rows[i]["hct_1"].ToString() != "")
                                {
                                    // Splitting "YYYY-MM-DD|38" on '|' gives DATE_HCT "YYYYMMDD"
                                    // and passes "38" to strtoint for HCT_RESULT. Any pieces after
                                    // a second '|' are ignored.
                                    string[] ff1 = d.Tables[0].Rows[i]["hct_1"].ToString().Split('|');
                                    dr["DATE_HCT"] = ff1[0].ToString().Replace("-", "");
                                    dr["HCT_RESULT"] = new butil1().strtoint(ff1[1].ToString());
                                }

                                dr["HIV_RESULT"] = d.Tables[0].Rows[i]["HIV_RESULT"].ToString();

                                try
                                {
                                    // A zero date stored as 0000-00-00 gives year 0 followed by
                                    // "0000" from %m%d, so lmp reads "00000", and such rows are
                                    // kept out of ds_prenatal.
                                    if(dr["lmp"].ToString() != "00000")//1.99.99#14
                                    ds_prenatal.Tables[0].Rows.Add(dr);

                                }
                                catch { }


                                // This send does not depend on the lmp check above, so a row kept
                                // out of ds_prenatal can still be sent when the box is checked.
                                if (chk_send2hdc.Checked)
                                {
                                    // Clone copies the schema only, so dtsent carries just this
                                    // one row.
                                    DataTable dtsent = ds_prenatal.Tables[0].Clone();
                                    dtsent.ImportRow(dr);

                                    new datacenter().savetoHimpro(dtsent, "hdc.prenatal", "3", "1", 1);

                                }

                            }
                            catch { }

                            // i0 counts every attempted row, including skipped ones, so progress
                            // can reach the total.
                            i0++;
                            try
                            {
                                // Invoke blocks until show_prenatal has run on the UI thread, and
                                // any error, such as a closed form, is swallowed.
                                this.Invoke(dlg_prenatal, new Object[] { i0 });
                            }
                            catch { }
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    try
                    {
                        // The final report with the total runs even for an empty result, showing
                        // "= 0" in that case.
                        this.Invoke(dlg_prenatal, new Object[] { intAmo_prenatal });
                    }
                    catch { }
                    // Ends t_prenatal, the thread start_prenatal created to run this method.
                    t_prenatal.Abort();
        }
        // -- prenatal -- start

        //---provider
        void start_provider()
        {
            // dlg_provider is set before t_provider starts on run_provider, the same order the
            // other start methods use.
            dlg_provider = new DelegateSub(show_provider);

            try
            {
                t_provider = new System.Threading.Thread(new System.Threading.ThreadStart(run_provider));
            }
            catch { }
            finally
            {
                // Start is attempted from finally even if creating the thread threw, and a failure
                // is swallowed.
                try
                {
                    t_provider.Start();
                }
                catch { }
            }

        }
        //---
    }
}
