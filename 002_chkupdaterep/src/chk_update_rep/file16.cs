/*
 * Copies rows from the MySQL server's opd, pcu and ipd data into a fresh folder of Visual FoxPro
 * tables, one table per stage, for a chosen date range and an optional set of classes ticked in
 * the grid. btnQuery_Click builds the class filter, adds any missing pcu.pcu_seq rows, derives the
 * table-name suffix and a time-stamped folder, copies the blank DBF templates there and starts the
 * INS stage. Each ticked stage runs its query on a worker thread, writes the rows as VFP INSERT
 * statements through the VFP OLE DB provider, and reports progress to its textbox through Invoke.
 * timer1_Tick starts a stage only once the previous stage's textbox text begins with "=", which a
 * stage writes when it finishes or at once when its box is unticked, so the stages run one after
 * another in a fixed order. That order is what lets the stages share intAmo_query, strConPtClass
 * and most of the thread and delegate fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Threading;
using MySql.Data.MySqlClient;

namespace chk_update_rep
{
    public partial class file16 : Form
    {
        DataSet rs_ins = new DataSet();
        /// <summary>
        /// Class table loaded at form load and bound to the grid, so ticks made in the grid land in
        /// this table's chk column, which btnQuery_Click reads to build the class filter.
        /// </summary>
        System.Data.DataSet ds_class;
        /// <summary>
        /// Single-quoted class codes joined by commas, ready to sit inside an SQL IN list, for
        /// example 'A','B'. Empty means no class filter. It is set once per run on the UI thread
        /// and then read by every worker.
        /// </summary>
        String strPtClassSelect = "";
        /// <summary>
        /// Each worker rebuilds this before building its query, because the alias that carries the
        /// class column differs by stage (a, b, c, d, g or none). Since only one stage runs at a
        /// time, no stage reads a value built for another stage.
        /// </summary>
        String strConPtClass = "";
        /// <summary>
        /// VFP OLE DB connection string for the current output folder. It is set in btnQuery_Click
        /// before any stage starts, and create16file, ds_data and f16_exe all open their
        /// connections from it.
        /// </summary>
        string connectionString;
        /// <summary>
        /// Started flags for stages 2 to 14. timer1_Tick sets a stage's flag as it launches that
        /// stage, so each stage starts once per run. btnQuery_Click clears them all. INS has no
        /// flag because btnQuery_Click starts it directly.
        /// </summary>
        private bool chk_pat = false;
        private bool chk_opd = false;
        private bool chk_orf = false;
        private bool chk_odx = false;
        private bool chk_oop = false;
        private bool chk_ipd = false;
        private bool chk_irf = false;
        private bool chk_idx = false;
        private bool chk_iop = false; 
        private bool chk_cht = false;
        private bool chk_cha = false; 
        private bool chk_aer = false;
        private bool chk_dru = false;

        datacenter dc = new datacenter();
        /// <summary>
        /// Start and end of the range in the form returned by ToMysqlDate. Every stage pastes them
        /// between quotes into its BETWEEN clause.
        /// </summary>
        string strDate1 = "";
        string strDate2 = "";
        int iyear = 0;
        /// <summary>
        /// Time of the run as HHmmss. It becomes the last part of the output folder name.
        /// </summary>
        string strTime = "";
        string strFileName = "";
        /// <summary>
        /// Site code. Every worker reads it again at its start. It is also written into the HCODE
        /// column of PAT and DRU rows and used as the pcucode filter on the pcu order tables in
        /// CHT.
        /// </summary>
        string strPcuCode = "";
        string strDataPath = "";
        /// <summary>
        /// Four-character suffix shared by every output table name: the last two digits of the end
        /// date's year followed by its month.
        /// </summary>
        string strYYmm = "";
        /// <summary>
        /// Row count of the stage now running. The show_ methods compare the index they get with it
        /// to tell a progress step from completion, so each worker sets it before its first
        /// progress call. All stages share it, which works only because they run one after another.
        /// </summary>
        int intAmo_query = 0;
        public file16()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the run state and, if the database check passes, prepares the output folder and
        /// starts INS. Every later stage is chained by timer1_Tick. The two option boxes disabled
        /// here are enabled again only when DRU finishes.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            chk_ipd_only.Enabled = false;
            chk_24dru.Enabled = false;
            int aa = 0;
            // Shows a status in the PAT box and forces a repaint. The setup below runs on the UI
            // thread, and without the repaint the screen would stay stale until it returns.
            txt_pat.Text = "กำลังเตรียมข้อมูล";
            txt_pat.Refresh();
            Thread.Sleep(5);


            strPtClassSelect = "";
            // Builds the IN list from the ticked grid rows. Each code is added with a leading
            // comma and its own quotes, and aa counts the ticked rows.
            for (int i = 0; i < ds_class.Tables[0].Rows.Count; i++)
            {
                // The load query gives chk a null value, so a row never touched yields an empty
                // string and is skipped before bool.Parse is reached. bool.Parse would throw on an
                // empty string.
                if (ds_class.Tables[0].Rows[i]["chk"].ToString() != "" && bool.Parse(ds_class.Tables[0].Rows[i]["chk"].ToString()) == true)
                {
                    strPtClassSelect += ",'" + ds_class.Tables[0].Rows[i]["code"].ToString() + "'";

                    aa = aa + 1;
                }


            }

            if (strPtClassSelect != "")
            {
                // Drops the leading comma, so ,'A','B' becomes 'A','B'.
                strPtClassSelect = strPtClassSelect.Substring(1);
            }

            // Ticking every row is treated the same as ticking none: the filter is cleared and no
            // IN clause is added. With an empty grid, 0 equals 0 and the filter is also empty.
            if (aa == ds_class.Tables[0].Rows.Count) strPtClassSelect = "";

            // Clears the started flags so timer1_Tick can chain the stages again in this run.
            chk_pat = false;
            chk_opd = false;
            chk_orf = false;
            chk_odx = false;
            chk_oop = false;
            chk_ipd = false;
            chk_irf = false;
            chk_idx = false;
            chk_iop = false; 
            chk_cht = false;
            chk_cha = false; 
            chk_aer = false;
            chk_dru = false;
            // Blanks every progress textbox so that no "=" left from an earlier run can trigger
            // the timer. The two date display boxes, whose names begin with txtDate, are kept.
            // Substring(0, 7) needs every textbox name on the form to be at least seven characters
            // long, which holds for all of the form's textboxes.
            foreach (Control ct in this.Controls)
            {
                TextBox ct_button = ct as TextBox;
                if (ct_button != null)
                {
                    if (ct_button.Name.Substring(0, 7) != "txtDate") ct_button.Text = "";
                }

            }

            // Resets every progress bar on the form to zero.
            foreach (Control ct in this.Controls)
            {
                ProgressBar ct_button = ct as ProgressBar;
                if (ct_button != null)
                {
                    ct_button.Value = 0;
                }

            }

            



            bool cc;
            cc = false;
            // The run continues only if chkhimconnect returns true. Otherwise a message box is
            // shown and no stage starts, so no "=" appears and the timer does nothing.
            butil1 dtbu = new butil1();
            cc = dtbu.chkhimconnect();
            if (cc == false)
            {
                MessageBox.Show("ไม่สามารถติดต่อฐานข้อมูลได้ \n กรุณาตรวจสอบใหม่", "แจ้งทราบ",
              System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                // Finds opd.opd and pcu.pcu visits after a fixed cutoff that have no pcu.pcu_seq
                // row, where the left join leaves pqueue null, and returns each with the site code
                // from hosdata.confighos. Later stages read pqueue as SEQ, so these rows must
                // exist before any stage runs.
                DataSet ds_pcu_seq = new bsql().BdsHimproServer(@"select (select codehos from hosdata.confighos where codehos<>'00000') as pcucode,date_format(a.regdate,'%Y%m%d') date_serv,a.hn pid,a.frequency,b.pqueue from opd.opd a left join pcu.pcu_seq b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency where a.regdate > '2011-10-01'  and b.pqueue is null  union select (select codehos from hosdata.confighos where codehos<>'00000') as pcucode,date_format(a.regdate,'%Y%m%d') date_serv,a.hn pid,a.frequency,b.pqueue from pcu.pcu a left join pcu.pcu_seq b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency where a.regdate > '2011-10-01'  and b.pqueue is null ", "s");
                int i = ds_pcu_seq.Tables[0].Rows.Count;
                // Adds one pcu_seq row per missing visit, one statement per row, on the UI thread.
                // With INSERT IGNORE, MySQL skips a row that would clash with an existing unique
                // key instead of failing the statement.
                for (int j = 0; j < i; j++)
                {
                    String sql = "insert ignore pcu.pcu_seq(pcucode,regdate,hn,frequency) values('" + MySqlHelper.EscapeString(ds_pcu_seq.Tables[0].Rows[j]["pcucode"].ToString().Trim()) +
                        "','" + MySqlHelper.EscapeString(ds_pcu_seq.Tables[0].Rows[j]["date_serv"].ToString().Trim()) +
                        "','" + MySqlHelper.EscapeString(ds_pcu_seq.Tables[0].Rows[j]["pid"].ToString().Trim()) +
                        "'," + ds_pcu_seq.Tables[0].Rows[j]["frequency"].ToString().Trim() +
                        ")";
                    new bsql().mycmdhimpro(sql);

                }
                // Site code used in the folder name.
                strPcuCode = new datacenter().GetHimPcuCode();
                butil1 objUtil = new butil1();
                // Turns the masked dd/MM/yyyy entries into the range strings through ToEdate and
                // then ToMysqlDate.
                strDate1 = objUtil.ToMysqlDate(objUtil.ToEdate(mskDate1.Text));
                strDate2 = objUtil.ToMysqlDate(objUtil.ToEdate(mskDate2.Text));
                // Year taken as the first four characters of the converted start date.
                iyear = Convert.ToInt16(strDate1.Substring(0, 4));
                strTime = (System.DateTime.Now).ToString("HHmmss");
                // The mask ##/##/#### puts the month at positions 3-4 and the year at 6-9. This
                // takes the last two year digits and then the month, so 12/34/5678 would give
                // 7834. Every output table name ends with this suffix.
                strYYmm = mskDate2.Text.Substring(8, 2) + mskDate2.Text.Substring(3, 2);
                // Folder name: F16_, the site code, an underscore, today's date with its hyphens
                // removed, then HHmmss. Runs started in different seconds therefore get different
                // folders.
                strFileName = "F16_" + strPcuCode + "_" + objUtil.ToMysqlDate(System.DateTime.Now.Date).Replace("-", "") + strTime;
                strDataPath = objUtil.gethimpath() + bglobal.PathDash + strFileName;

                // Turns the polling timer back on. timer1_Tick switches it off when a run ends, so
                // a second run needs this before its stages can chain.
                this.timer1.Enabled = true;
                try
                {
                    // A failure here is swallowed. If the folder does not exist, the file copies
                    // in create16file throw instead.
                    Directory.CreateDirectory(strDataPath);
                }
                catch
                {
                }
                // The VFP OLE DB provider treats a folder as a set of free tables, so each .dbf
                // copied into it becomes a table that the INSERT statements can name. DELETED=True
                // hides records marked as deleted.
                connectionString = "Provider=VFPOLEDB.1;" +
                                   "NULL=YES;" +
                                   "Collate=Machine;" +
                                   "Sequence=MACHINE;" +
                                   "DELETED=True;" +
                                   "NULL=YES;" +
                                   "MVCOUNT=32000;" +
                                   "ENGINEBEHAVIOR=90;" +
                                   "Data Source=" + strDataPath + "\\";


                // The template tables must be in the folder before start1_ins sends its first
                // INSERT, so this order must stay. If a copy throws, start1_ins is never reached.
                create16file();
                start1_ins();
            }
        }


        /// <summary>
        /// Opens a connection to the new folder, then copies sixteen blank .DBF templates from the
        /// working directory into it, renaming each to its prefix plus strYYmm, for example INS.DBF
        /// to INS7834.dbf. File.Copy throws if a template is missing or the target already exists,
        /// and that exception leaves btnQuery_Click before any stage starts.
        /// </summary>
        private void create16file()
        {
            OleDbConnection cnn = new OleDbConnection(connectionString);


            using (OleDbCommand objOleCmd = cnn.CreateCommand())
            {
                // Opening the connection first makes a folder that the provider cannot use fail
                // before any file is copied.
                cnn.Open();

                objOleCmd.CommandType = CommandType.StoredProcedure;
                objOleCmd.CommandText = "ExecScript";

                System.IO.File.Copy("INS.DBF", strDataPath + @"\INS" + strYYmm + ".dbf");
                System.IO.File.Copy("PAT.DBF", strDataPath + @"\PAT" + strYYmm + ".dbf");
                System.IO.File.Copy("OPD.DBF", strDataPath + @"\OPD" + strYYmm + ".dbf");
                System.IO.File.Copy("ORF.DBF", strDataPath + @"\ORF" + strYYmm + ".dbf");
                System.IO.File.Copy("ODX.DBF", strDataPath + @"\ODX" + strYYmm + ".dbf");
                System.IO.File.Copy("OOP.DBF", strDataPath + @"\OOP" + strYYmm + ".dbf");
                System.IO.File.Copy("IPD.DBF", strDataPath + @"\IPD" + strYYmm + ".dbf");
                System.IO.File.Copy("IRF.DBF", strDataPath + @"\IRF" + strYYmm + ".dbf");
                System.IO.File.Copy("IDX.DBF", strDataPath + @"\IDX" + strYYmm + ".dbf");
                System.IO.File.Copy("IOP.DBF", strDataPath + @"\IOP" + strYYmm + ".dbf");
                System.IO.File.Copy("CHT.DBF", strDataPath + @"\CHT" + strYYmm + ".dbf");
                System.IO.File.Copy("CHA.DBF", strDataPath + @"\CHA" + strYYmm + ".dbf");
                System.IO.File.Copy("AER.DBF", strDataPath + @"\AER" + strYYmm + ".dbf");
                System.IO.File.Copy("ADP.DBF", strDataPath + @"\ADP" + strYYmm + ".dbf");
                System.IO.File.Copy("LVD.DBF", strDataPath + @"\LVD" + strYYmm + ".dbf");
                System.IO.File.Copy("DRU.DBF", strDataPath + @"\DRU" + strYYmm + ".dbf");
                objOleCmd.Dispose();
                cnn.Close();
                cnn.Dispose();
            }

        }

        /// <summary>
        /// Fills the server label and the default dates, then loads the class list into the grid.
        /// Errors in the first block are swallowed so the form still opens. The class query below
        /// sits outside that try, so its failure escapes from Load.
        /// </summary>
        private void file16_Load(object sender, EventArgs e)
        {
            try
            {
                dc.start();
                lblServer.Text = dc.strHimproServer;

                // First set the day to 01
                mskDate1.Text = "01" + new butil1().ToTdate(DateTime.Now).Substring(2);
                // Replaces the first two characters of ToTdate's text for today with 01, which
                // sets the start box to the first day of the current month. The box beside it
                // shows the converted form of that date.
                txtDate1.Text = new butil1().ToTdateStr(new butil1().ToEdate(mskDate1.Text));

                // The end date defaults to today, and its converted form fills the box beside it.
                mskDate2.Text = new butil1().ToTdate(DateTime.Now);
                txtDate2.Text = new butil1().ToTdateStr(new butil1().ToEdate(mskDate2.Text));
            }
            catch
            {
            }

            // With auto-generation off, only the designer's chk, code and name columns appear,
            // each bound through its DataPropertyName.
            dtg_class.AutoGenerateColumns = false;
           
                // Every class row comes back with a null chk, so all grid boxes start unticked and
                // a run stays unfiltered until the user ticks some.
                ds_class = new bsql().BdsHimproServer("select null chk,code,name from hos.insclasses ;", "s");

                dtg_class.DataSource = ds_class.Tables[0];

          
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #region ins
        /// <summary>
        /// Progress callback. A worker passes the current row index during its loop and its total
        /// row count when it finishes.
        /// </summary>
        public delegate void DelegateSub(int x);
        /// <summary>
        /// DRU, CHA and CHT have their own thread and delegate fields. The other eleven stages
        /// share t_query and dlg_query, which works because timer1_Tick never starts a stage before
        /// the one before it shows "=".
        /// </summary>
        private Thread t_query_dru;
        private Thread t_query_cha;
        private DelegateSub dlg_query;
        private DelegateSub dlg_query_cha;
        private DelegateSub dlg_query_dru;
        private DelegateSub dlg_query_cht;
        private Thread t_query;
        private Thread t_query_cht;


        /// <summary>
        /// Starts INS on a worker thread if its box is ticked. An unticked stage writes "=0" at
        /// once, which timer1_Tick reads as finished, so skipping a stage never stalls the chain.
        /// Every start1_ method follows this pattern.
        /// </summary>
        public void start1_ins()
        {

            if (check_ins.Checked)
            {
                // The delegate is assigned before the thread starts because run_ins invokes it for
                // every row.
                dlg_query = new DelegateSub(show_ins);
                try
                {
                    t_query = new Thread(new ThreadStart(run_ins));
                }
                catch
                {
                }

                try
                {
                    t_query.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_ins.Text = "=0";
            }
        }


        /// <summary>
        /// Runs on the UI thread through Invoke. While i is below the total it shows "i / total".
        /// The final call passes the total itself and the text becomes "= total", the signal
        /// timer1_Tick waits for. For 1,234 rows the box ends at "= 1,234"; with no rows the only
        /// call passes 0 and shows "= 0".
        /// </summary>
        private void show_ins(int i)
        {
            if (i != intAmo_query)
            {
                txt_ins.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_ins.Text = "= " + i.ToString("#,##0");
            }
            // Maximum is set on every call because intAmo_query changes from stage to stage. It is
            // set before Value, so Value never goes above it.
            p_ins.Maximum = intAmo_query;
            p_ins.Value = i;
        }
        /// <summary>
        /// INS worker. It queries one row per visit or admission in range with its class data,
        /// writes each row as an INSERT into ins plus the suffix, and reports progress after each
        /// row. A row that throws is caught and skipped, and the final progress call still runs, so
        /// the chain carries on.
        /// </summary>
        private void run_ins()
        {
            try
            {
                // Reads the site code again on the worker. If the call throws, the previous value
                // stays.
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            // Filters on the visit's own ptclass column, which has the alias a in all three
            // branches.
            if (strPtClassSelect != "")
            {
                strConPtClass = " and a.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            String strtable = "ins" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL = "";
            // Without the IPD-only option, the query covers every opd and pcu visit in range plus
            // every admission discharged in range. The sub-select takes the latest startdate for
            // the visit's class from pt.ptclass, and the left join to pcu_seq supplies SEQ. Each
            // branch ends with " union " so the ipd branch can follow.
            if (chk_ipd_only.Checked == false)
            {
                strSQL = "select space(15) as an,a.hn,a.ptclass,a.noptclass,a.hospmain,a.hospsub,concat(year(a.class_expire),'-',date_format(a.class_expire,'%m-%d')) class_expire ,if(b.welcode in ('UC','HIP'),'UCS',b.welcode) as welcode,b.drgcode,(select concat(year(startdate),'-',date_format(startdate,'%m-%d')) " +
" from pt.ptclass where hn=a.hn and ptclass=a.ptclass order by startdate desc limit 1) as startdate,c.pqueue as seq,' ' as an " +
" from opd.opd a left join hos.insclasses b on a.ptclass=b.code left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency  " +
" where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " union " +
" select space(15) as an,a.hn,a.ptclass,a.noptclass,a.hospmain,a.hospsub,concat(year(a.class_expire),'-',date_format(a.class_expire,'%m-%d')) class_expire ,if(b.welcode in ('UC','HIP'),'UCS',b.welcode) as welcode,b.drgcode,(select concat(year(startdate),'-',date_format(startdate,'%m-%d')) " +
" from pt.ptclass where hn=a.hn and ptclass=a.ptclass order by startdate desc limit 1) as startdate,c.pqueue as seq,' ' as an " +
" from pcu.pcu a left join hos.insclasses b on a.ptclass=b.code left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency  " +
" where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x'  " + strConPtClass + " union ";
            }
            else
            {
                // IPD-only variant. The inner join to ipd.ipd keeps only opd and pcu visits that
                // led to an admission and takes the an from that admission.
                strSQL = "select e.an,a.hn,a.ptclass,a.noptclass,a.hospmain,a.hospsub,concat(year(a.class_expire),'-',date_format(a.class_expire,'%m-%d')) class_expire ,if(b.welcode in ('UC','HIP'),'UCS',b.welcode) as welcode,b.drgcode,(select concat(year(startdate),'-',date_format(startdate,'%m-%d')) " +
" from pt.ptclass where hn=a.hn and ptclass=a.ptclass order by startdate desc limit 1) as startdate,c.pqueue as seq,' ' as an " +
" from opd.opd a left join hos.insclasses b on a.ptclass=b.code left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency  " +
" inner join ipd.ipd e on a.regdate=e.regdate and a.hn=e.hn and a.frequency=e.frequency  " +
" where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " union " +
" select e.an,a.hn,a.ptclass,a.noptclass,a.hospmain,a.hospsub,concat(year(a.class_expire),'-',date_format(a.class_expire,'%m-%d')) class_expire ,if(b.welcode in ('UC','HIP'),'UCS',b.welcode) as welcode,b.drgcode,(select concat(year(startdate),'-',date_format(startdate,'%m-%d')) " +
" from pt.ptclass where hn=a.hn and ptclass=a.ptclass order by startdate desc limit 1) as startdate,c.pqueue as seq,' ' as an " +
" from pcu.pcu a left join hos.insclasses b on a.ptclass=b.code left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency  " +
" inner join ipd.ipd e on a.regdate=e.regdate and a.hn=e.hn and a.frequency=e.frequency  " +
" where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " union ";
            }
            // IPD branch, chosen by discharge date rather than visit date, with ptclassno used as
            // the card number. UNION removes rows that are identical across branches, and the
            // trailing group by belongs to this last select alone.
            strSQL += " select a.an,a.hn,a.ptclass,a.ptclassno as noptclass,a.hospmain,a.hospsub,concat(year(a.class_expire),'-',date_format(a.class_expire,'%m-%d')) class_expire ,if(b.welcode in ('UC','HIP'),'UCS',b.welcode) as welcode,b.drgcode,(select concat(year(startdate),'-',date_format(startdate,'%m-%d')) " +
" from pt.ptclass where hn=a.hn and ptclass=a.ptclass order by startdate desc limit 1) as startdate,c.pqueue as seq,a.an " +
" from ipd.ipd a left join hos.insclasses b on a.ptclass=b.code left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency  " +
" where a.datedsc between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " group by a.hn,a.an,a.ptclass,a.ptclassno";
            new datacenter().CreateTextFile("1ins.txt", strSQL, "", true);
            DataSet dsData = new DataSet();
            // The whole statement is lowercased before it is sent, including literals such as
            // class codes and dates.
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "ins");
            int i;
            i = dsData.Tables[0].Rows.Count;
            // Stored before the first progress call because show_ins compares with it.
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        String hn = dsData.Tables[0].Rows[ia]["hn"].ToString().Trim();
                        // UC, HIP and WEL all map to UCS. The query already maps UC and HIP, so
                        // these lines add WEL and catch any case differences.
                        String inscl = dsData.Tables[0].Rows[ia]["welcode"].ToString().Trim().ToUpper();
                        if (inscl.Trim().ToUpper() == "UC") inscl = "UCS";
                        if (inscl.Trim().ToUpper() == "HIP") inscl = "UCS";
                        if (inscl.Trim().ToUpper() == "WEL") inscl = "UCS";
                        String subtype = dsData.Tables[0].Rows[ia]["drgcode"].ToString().Trim();
                        // With chk_oldClass ticked, INSCL gets the class's drgcode instead of the
                        // mapped welfare code. SUBTYPE gets drgcode either way.
                        if (chk_oldClass.Checked) inscl = subtype;
                        String cid = dsData.Tables[0].Rows[ia]["noptclass"].ToString().Trim();
                        String hospmain = dsData.Tables[0].Rows[ia]["hospmain"].ToString().Trim();
                        String hospsub = dsData.Tables[0].Rows[ia]["hospsub"].ToString().Trim();
                        String datein = "";
                        String dateexp = "";
                        String an = dsData.Tables[0].Rows[ia]["an"].ToString().Trim();
                        String seq = dsData.Tables[0].Rows[ia]["seq"].ToString().Trim();
                        String subinscl = "";
                        String relinscl = "";
                        String htype = "";

                        // The try guards a missing column. A null date just becomes an empty
                        // string.
                        try
                        {
                            datein = dsData.Tables[0].Rows[ia]["startdate"].ToString().Trim();

                        }
                        catch
                        {
                        }
                        try
                        {
                            dateexp = dsData.Tables[0].Rows[ia]["class_expire"].ToString().Trim();

                        }
                        catch
                        {
                        }
                        // Builds a VFP INSERT. Text values go through vfpStr inside single quotes,
                        // and dates go in as {^yyyy-mm-dd} strict date literals taken from the
                        // query's concat output. govcode, permitno, docno, ownrpid, ownname,
                        // subinscl, relinscl and htype are written empty.
                        String strSQL1 = "insert into ins" + strYYmm + " (hn,INSCL,SUBTYPE,DATEIN,cid,DATEEXP,HOSPMAIN,HOSPSUB,govcode,permitno,docno,ownrpid,ownname,an,seq,subinscl,relinscl,htype) ";
                        strSQL1 += " values('" + vfpStr(hn) + "','" + vfpStr(inscl) + "','" + vfpStr(subtype) + "',{^" + datein + "},'" + vfpStr(cid) + "',{^" + dateexp + "},'" +
                             vfpStr(hospmain) + "','" + vfpStr(hospsub) + "','','','','','','";

                        strSQL1 += vfpStr(an) + "','" + vfpStr(seq) + "','" + subinscl + "','" + relinscl + "','" + htype + "')";
                       
                        
                        // Removes CRLF so the provider receives the statement as a single line.
                        f16_exe(strSQL1.Replace("\r\n", ""));
                        try
                        {
                            // Invoke blocks this worker until the UI thread has updated the box
                            // and the bar, so the display keeps step with the inserts.
                            this.Invoke(dlg_query, ia);
                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            
            // Final progress call with the row count. It puts "=" in txt_ins, which lets
            // timer1_Tick start PAT, so it runs even when the loop was skipped.
            try
            {
                this.Invoke(dlg_query, intAmo_query);
            }
            catch
            {
            }
            
            //core stop
            try
            {
                // The worker ends by calling Abort on the thread that t_query holds at that
                // moment.
                t_query.Abort();
            }
            catch
            {
            }
            
        }



        /// <summary>
        /// Runs a SELECT against the output folder on a new connection and returns the filled
        /// DataSet. The connection is closed and disposed before the method returns.
        /// </summary>
        private DataSet ds_data(String strSQL)
        {
            DataSet dsData = new DataSet();
            OleDbConnection cnn_f16 = new OleDbConnection(connectionString);
            cnn_f16.Open();
            String s = strSQL;
            OleDbDataAdapter adp_f16 = new OleDbDataAdapter(s, cnn_f16);
            adp_f16.Fill(dsData);
            cnn_f16.Close();
            cnn_f16.Dispose();
            adp_f16.Dispose();
            return dsData;
        }


        /// <summary>
        /// Runs one statement against the output tables on a new connection and returns true on
        /// success. On failure the statement is written to err16ipd.txt and false is returned.
        /// Every caller in this class ignores the result, so a failed row shows only in that file.
        /// A failure to open the connection is outside the try and reaches the caller.
        /// </summary>
        private Boolean f16_exe(String strSQL)
        {
            // Each statement is also passed to CreateTextFile as 1exe.txt before it runs.
            new datacenter().CreateTextFile("1exe.txt", strSQL, "", false);
            Boolean vv = false;
            OleDbConnection cnn_f16 = new OleDbConnection(connectionString);
            cnn_f16.Open();

            string st_a = strSQL.Replace(Convert.ToChar(13).ToString(), " ");
            try
            {
                OleDbCommand cmd_f16 = new OleDbCommand(strSQL, cnn_f16);
                cmd_f16.ExecuteNonQuery();
                vv = true;
                cmd_f16.Dispose();
            }
            catch
            {
                new datacenter().CreateTextFile("err16ipd.txt", strSQL, "", true);
                vv = false;
            }
            cnn_f16.Close();
            cnn_f16.Dispose();
            return vv;
        }

        /// <summary>
        /// Lets a value containing apostrophes sit inside a single-quoted VFP string: the literal
        /// is closed around each apostrophe and CHR(39) is spliced in. a'b becomes a'+CHR(39)+'b,
        /// which the caller's quotes turn into 'a'+CHR(39)+'b'. A null becomes an empty string.
        /// </summary>
        private static String vfpStr(String s)
        {
            return (s ?? "").Replace("'", "'+CHR(39)+'");
        }
        #endregion

        #region pat
        /// <summary>
        /// Starts PAT in the same way that start1_ins starts INS. timer1_Tick calls it once txt_ins
        /// starts with "=".
        /// </summary>
        public void start1_pat()
        {

            if (check_pat.Checked)
            {
                dlg_query = new DelegateSub(show_pat);
                try
                {
                    t_query = new Thread(new ThreadStart(run_pat));
                }
                catch
                {
                }

                try
                {
                    t_query.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_pat.Text = "=0";
            }
        }


        /// <summary>
        /// Same completion rule as show_ins: "= n" appears only on the final call.
        /// </summary>
        private void show_pat(int i)
        {
            if (i != intAmo_query)
            {
                txt_pat.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_pat.Text = "= " + i.ToString("#,##0");
            }
            p_pat.Maximum = intAmo_query;
            p_pat.Value = i;
        }
        /// <summary>
        /// PAT worker. It writes one row per patient seen in range, built from opd, pcu and
        /// discharged ipd rows joined to pt.pt for province, district, birth date, sex, marital
        /// status, nation, card number, names and occupation.
        /// </summary>
        private void run_pat()
        {
            try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);

            if (strPtClassSelect != "")
            {
                strConPtClass = " and a.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            String strtable = "pat" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL = "";
            // With the IPD-only option the opd and pcu branches are left out, so only discharged
            // patients are counted.
            if (chk_ipd_only.Checked == false)
            {
                strSQL = "select a.hn,b.ptprovince,b.ptamphur,b.ptnation,b.ptoccupat,b.married,concat(year(b.ptdob),'-',date_format(b.ptdob,'%m-%d')) ptdob,b.pttitle,b.ptfname,b.ptlname,b.cardid,b.ptsex from opd.opd a left join pt.pt b on a.hn=b.hn where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + "  union ";
                strSQL += "select a.hn,b.ptprovince,b.ptamphur,b.ptnation,b.ptoccupat,b.married,concat(year(b.ptdob),'-',date_format(b.ptdob,'%m-%d')) ptdob,b.pttitle,b.ptfname,b.ptlname,b.cardid,b.ptsex from pcu.pcu a left join pt.pt b on a.hn=b.hn where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " union ";
            }
            // UNION removes rows that are identical across branches, so a patient seen in several
            // places with the same details gives one row. The group by applies only to the ipd
            // branch.
            strSQL += "select a.hn,b.ptprovince,b.ptamphur,b.ptnation,b.ptoccupat,b.married,concat(year(b.ptdob),'-',date_format(b.ptdob,'%m-%d')) ptdob,b.pttitle,b.ptfname,b.ptlname,b.cardid,b.ptsex from ipd.ipd a left join pt.pt b on a.hn=b.hn where a.datedsc between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " group by a.hn";
            new datacenter().CreateTextFile("1pat.txt", strSQL, "", false);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "pat");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        String hn = dsData.Tables[0].Rows[ia]["hn"].ToString().Trim();

                        String hcode = strPcuCode;
                        String changwat = dsData.Tables[0].Rows[ia]["ptprovince"].ToString().Trim();
                        String amphur = dsData.Tables[0].Rows[ia]["ptamphur"].ToString().Trim();
                        String dob = dsData.Tables[0].Rows[ia]["ptdob"].ToString().Trim();
                        // strtoint turns sex and marital status into integers, which are then
                        // written as text.
                        String sex = new butil1().strtoint(dsData.Tables[0].Rows[ia]["ptsex"].ToString().Trim()).ToString().Trim();
                        String marriage = new butil1().strtoint(dsData.Tables[0].Rows[ia]["married"].ToString().Trim()).ToString().Trim();
                        // Builds a three-character nation code: a leading 0, the value, two
                        // trailing 0s, cut to three. So 99 becomes 099, 9 becomes 090 and an empty
                        // value becomes 000.
                        String nation = ("0" + dsData.Tables[0].Rows[ia]["ptnation"].ToString().Trim() + "00").Substring(0, 3);
                        // Card number with dashes and underscores removed.
                        String person_id = dsData.Tables[0].Rows[ia]["cardid"].ToString().Trim().Replace("-", "").Replace("_", "");
                        // NAMEPAT is "first last,title", padded with spaces and cut to 30
                        // characters. The Trim at insert time removes the padding, so only names
                        // longer than 30 are cut.
                        String namepat = (dsData.Tables[0].Rows[ia]["ptfname"].ToString().Trim() + " " + dsData.Tables[0].Rows[ia]["ptlname"].ToString().Trim() + "," + dsData.Tables[0].Rows[ia]["pttitle"].ToString().Trim() + new string(' ', 30)).Substring(0, 30);
                        String title = dsData.Tables[0].Rows[ia]["pttitle"].ToString().Trim();
                        String fname = dsData.Tables[0].Rows[ia]["ptfname"].ToString().Trim();
                        String lname = dsData.Tables[0].Rows[ia]["ptlname"].ToString().Trim();

                        String occupa = dsData.Tables[0].Rows[ia]["ptoccupat"].ToString().Trim();
                        // The constant 1 held here is written to the IDTYPE column.
                        String inscl = "1";

                        // HCODE comes from strPcuCode rather than from the row.
                        String strSQL1 = "insert into pat" + strYYmm + "(hcode,hn,CHANGWAT,AMPHUR,PERSON_ID,DOB,SEX,MARRIAGE,IDTYPE,NAMEPAT,TITLE,FNAME,LNAME,OCCUPA,NATION)";
                        strSQL1 += " values('" + vfpStr(strPcuCode.Trim()) + "','" + vfpStr(hn.Trim()) + "','" + vfpStr(changwat.Trim()) + "','" + vfpStr(amphur.Trim()) + "','" + vfpStr(person_id.Trim()) + "',{^" + dob.Trim() + "},'" +
                                                    vfpStr(sex.Trim()) + "','" + vfpStr(marriage.Trim()) + "','" + inscl.Trim() + "','" + vfpStr(namepat.Trim()) + "','" + vfpStr(title.Trim()) + "','" + vfpStr(fname.Trim()) + "','" + vfpStr(lname.Trim()) + "','" + vfpStr(occupa.Trim()) + "','" + vfpStr(nation.Trim()) + "')";

                        f16_exe(strSQL1.Replace("\r\n", ""));
                        try
                        {
                            this.Invoke(dlg_query, ia);
                        }
                        catch
                        {
                        }

                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            
           try
            {
                // Puts "=" in txt_pat, which lets timer1_Tick start OPD.
                this.Invoke(dlg_query, intAmo_query);
            }
            catch
            {
            }
           //core stop
           try
           {
               t_query.Abort();
           }
           catch
           {
           }
            
        }
#endregion


        /// <summary>
        /// Chains the stages on the UI thread. Each tick checks, in a fixed order, whether the
        /// previous stage's textbox starts with "=" and, if the next stage's flag is still false,
        /// sets that flag and starts the stage. An unticked stage writes "=0" inside its start
        /// call, so the checks further down the same tick can see it, and a run of unticked stages
        /// is passed in one tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (chk_pat == false)
            {
                // Three spaces are appended so Substring(0, 1) works on an empty box. An empty box
                // gives " ", which does not match, while "= 1,234" and "=0" both give "=".
                if (Convert.ToString(txt_ins.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_pat = true;
                    start1_pat();
                }
            }
            if (chk_opd == false)
            {
                if (Convert.ToString(txt_pat.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_opd = true;
                    start1_opd();
                }
            }
            if (chk_orf == false)
            {
                if (Convert.ToString(txt_opd.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_orf = true;
                    start1_orf();
                }
            }
            if (chk_odx == false)
            {
                if (Convert.ToString(txt_orf.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_odx = true;
                    start1_odx();
                }
            }
            if (chk_oop == false)
            {
                if (Convert.ToString(txt_odx.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_oop = true;
                    start1_oop();
                }
            }


            if (chk_ipd == false)
            {
                if (Convert.ToString(txt_oop.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_ipd = true;
                    start1_ipd();
                }
            }


            if (chk_irf == false)
            {
                if (Convert.ToString(txt_ipd.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_irf = true;
                    start1_irf();
                }
            }
            if (chk_idx == false)
            {
                if (Convert.ToString(txt_irf.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_idx = true;
                    start1_idx();
                }
            }
            if (chk_iop == false)
            {
                if (Convert.ToString(txt_idx.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_iop = true;
                    start1_iop();
                }
            }
            if (chk_cht == false)
            {
                if (Convert.ToString(txt_iop.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_cht = true;
                    start1_cht();
                }
            }
            if (chk_cha == false)
            {
                if (Convert.ToString(txt_cht.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_cha = true;
                    start1_cha();
                }
            }
            if (chk_aer == false)
            {
                if (Convert.ToString(txt_cha.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_aer = true;
                    start1_aer();
                }
            }
            if (chk_dru == false)
            {
                if (Convert.ToString(txt_aer.Text + new String(' ', 3)).Substring(0, 1) == "=")
                {
                    chk_dru = true;
                    start1_dru();
                }
            }
            // Once DRU's box starts with "=", the run is over. The timer is stopped before the
            // modal message box so later ticks cannot show the message again, and the two options
            // disabled in btnQuery_Click are enabled again. No flag guards this check.
            if (Convert.ToString(txt_dru.Text+new String(' ',3)).Substring(0,1) == "=")
            {
                this.timer1.Enabled = false;
                MessageBox.Show("ประมวลผลเสร็จเรียบร้อย", "แจ้งทราบ",
              System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                chk_ipd_only.Enabled = true;
                chk_24dru.Enabled = true;
            }


        }

        #region opd
        public void start1_opd()
        {

            if (check_opd.Checked)
            {
                dlg_query = new DelegateSub(show_opd);
                try
                {
                    t_query = new Thread(new ThreadStart(run_opd));
                }
                catch
                {
                }

                try
                {
                    t_query.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_opd.Text = "=0";
            }
        }


        private void show_opd(int i)
        {
            if (i != intAmo_query)
            {
                txt_opd.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_opd.Text = "= " + i.ToString("#,##0");
            }
            p_opd.Maximum = intAmo_query;
            p_opd.Value = i;
        }
        /// <summary>
        /// OPD worker. It writes one row per opd or pcu visit in range, with the visit time, the
        /// clinic's standard code and the SEQ from pcu_seq.
        /// </summary>
        private void run_opd()
        {
            try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            String strtable = "opd" + strYYmm;
            strtable = strtable.ToLower();
            if (strPtClassSelect != "")
            {
                strConPtClass = " and a.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            string strSQL;
            strSQL = "";
            // There is no ipd branch, so with the IPD-only option ticked the query text stays
            // empty.
            if (chk_ipd_only.Checked == false)
            {
                // CLINIC comes from hos.clinic.stdcode for the visit's clinic. SEQ comes from
                // pcu_seq, which btnQuery_Click filled for visits after its cutoff.
                strSQL = "select c.pqueue seq,a.hn,a.clinic,a.timescr,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) regdate,b.stdcode str_cli from opd.opd a left join hos.clinic b on a.clinic=b.code left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency  where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " union ";
                strSQL += "select c.pqueue seq,a.hn,a.clinic,a.timescr,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) regdate,b.stdcode str_cli from pcu.pcu a left join hos.clinic b on a.clinic=b.code left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency  where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass;
            }
            new datacenter().CreateTextFile("1opd.txt", strSQL, "", false);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        String hn = dsData.Tables[0].Rows[ia]["hn"].ToString().Trim();
                        String hcode = strPcuCode;
                        String dateopd = dsData.Tables[0].Rows[ia]["regdate"].ToString().Trim();
                        // Appends 00:00, removes the colons and keeps four digits. 08:15:30
                        // becomes 0815 and an empty time becomes 0000.
                        String timeopd = (dsData.Tables[0].Rows[ia]["timescr"].ToString().Trim() + "00:00").Replace(":", "").Substring(0, 4);
                        // The "0000" part is simply four zeros. The result is 0, the code, then
                        // zeros, cut to four characters: code 12 gives 0120 and an empty code
                        // gives 0000.
                        String clinic = "0" + dsData.Tables[0].Rows[ia]["str_cli"].ToString().Trim() + new string('0', 4).Substring(0, 4);
                        clinic = clinic.Substring(0, 4);
                        String seq = dsData.Tables[0].Rows[ia]["seq"].ToString().Trim();
                        // UUC is written as the constant 1.
                        String uuc = "1";
                        String strSQL1 = "insert into opd" + strYYmm + "(hn,DATEOPD,TIMEOPD,CLINIC,SEQ,UUC)";
                        strSQL1 += "values('" + vfpStr(hn) + "',{^" + dateopd + "},'" + vfpStr(timeopd) + "','" + vfpStr(clinic) + "','" + vfpStr(seq) + "','" + uuc + "')";
                        f16_exe(strSQL1.Replace("\r\n", ""));
                        try
                        {
                            this.Invoke(dlg_query, ia);
                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            
            try
            {
                // Puts "=" in txt_opd, which lets timer1_Tick start ORF.
                this.Invoke(dlg_query, intAmo_query);
            }
            catch
            {

            }
            try
            {
                t_query.Abort();
            }
            catch
            {
            }
        }
#endregion
        #region orf
        public void start1_orf()
        {

            if (check_orf.Checked)
            {
                dlg_query = new DelegateSub(show_orf);
                try
                {
                    t_query = new Thread(new ThreadStart(run_orf));
                }
                catch
                {
                }

                try
                {
                    t_query.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_orf.Text = "=0";
            }
        }


        private void show_orf(int i)
        {
            if (i != intAmo_query)
            {
                txt_orf.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_orf.Text = "= " + i.ToString("#,##0");
            }
            p_orf.Maximum = intAmo_query;
            p_orf.Value = i;
        }
        /// <summary>
        /// ORF worker. Rows from hosdata.sendrefer are tagged REFERTYPE 2 and use sendtohos as
        /// REFER. Rows from hosdata.referin are tagged 1 and use hos. Each is matched against opd
        /// visits and, in separate branches, against pcu visits.
        /// </summary>
        private void run_orf()
        {
            try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            // Filters on b.ptclass, the joined visit, because the referral tables carry the alias
            // a. When the filter is set, a referral with no matching visit row has a null class
            // and drops out.
            if (strPtClassSelect != "")
            {
                strConPtClass = " and b.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            String strtable = "orf" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL="";

            if (chk_ipd_only.Checked == false)
            {
                // a.an='' keeps only outgoing referrals that are not tied to an admission.
                strSQL = "select d.pqueue seq,a.hn,'2' REFERTYPE,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) DATEOPD,a.sendtohos refer,b.clinic,c.stdcode str_cli from hosdata.sendrefer a left join opd.opd b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency left join hos.clinic c on b.clinic=c.code left join pcu.pcu_seq d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' and a.an=''  " + strConPtClass + "  union ";
                strSQL += "select d.pqueue seq,a.hn,'1' REFERTYPE,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) DATEOPD,a.hos refer,b.clinic,c.stdcode str_cli from hosdata.referin a left join opd.opd b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency left join hos.clinic c on b.clinic=c.code left join pcu.pcu_seq d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' " + strConPtClass + " union ";
                strSQL += "select d.pqueue seq,a.hn,'2' REFERTYPE,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) DATEOPD,a.sendtohos refer,b.clinic,c.stdcode str_cli from hosdata.sendrefer a left join pcu.pcu b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency left join hos.clinic c on b.clinic=c.code left join pcu.pcu_seq d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' and a.an='' " + strConPtClass + " union ";
                strSQL += "select d.pqueue seq,a.hn,'1' REFERTYPE,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) DATEOPD,a.hos refer,b.clinic,c.stdcode str_cli from hosdata.referin a left join pcu.pcu b on a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency left join hos.clinic c on b.clinic=c.code left join pcu.pcu_seq d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass;
            }

            new datacenter().CreateTextFile("1orf.txt", strSQL, "", false);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        String hn = dsData.Tables[0].Rows[ia]["hn"].ToString().Trim();

                        String hcode = strPcuCode;
                        String dateopd = dsData.Tables[0].Rows[ia]["DATEOPD"].ToString().Trim();
                        String refertype = dsData.Tables[0].Rows[ia]["REFERTYPE"].ToString().Trim();
                        // Same four-character clinic padding as in OPD.
                        String clinic = "0" + dsData.Tables[0].Rows[ia]["str_cli"].ToString().Trim() + new string('0', 4).Substring(0, 4);
                        clinic = clinic.Substring(0, 4);
                        String seq = dsData.Tables[0].Rows[ia]["seq"].ToString().Trim();
                        String refer = dsData.Tables[0].Rows[ia]["refer"].ToString().Trim();
                        String strSQL1 = "insert into orf" + strYYmm + "(hn,DATEOPD,REFERTYPE,CLINIC,SEQ,REFER)";
                        strSQL1 += "values('" + vfpStr(hn) + "',{^" + dateopd + "},'" + vfpStr(refertype) + "','" + vfpStr(clinic) + "','" + vfpStr(seq) + "','" + vfpStr(refer) + "')";

                        f16_exe(strSQL1.Replace("\r\n", ""));

                        try
                        {
                            this.Invoke(dlg_query, ia);
                        }
                        catch
                        {
                        }

                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            
            try
            {
                // Puts "=" in txt_orf, which lets timer1_Tick start ODX.
                this.Invoke(dlg_query, intAmo_query);
            }
            catch
            {

            }
            try
            {
                t_query.Abort();
            }
            catch
            {
            }
        }
#endregion


        #region odx
        public void start1_odx()
        {

            if (check_odx.Checked)
            {
                dlg_query = new DelegateSub(show_odx);
                try
                {
                    t_query = new Thread(new ThreadStart(run_odx));
                }
                catch
                {
                }

                try
                {
                    t_query.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_odx.Text = "=0";
            }
        }


        private void show_odx(int i)
        {
            if (i != intAmo_query)
            {
                txt_odx.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_odx.Text = "= " + i.ToString("#,##0");
            }
            p_odx.Maximum = intAmo_query;
            p_odx.Value = i;
        }
        /// <summary>
        /// ODX worker. It writes one row per diagnosis in opd.odiag or pcu.pdiag in range, with the
        /// visit's clinic, SEQ, the patient's card number and the visit doctor's regist_no as DRDX.
        /// </summary>
        private void run_odx()
        {
             try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            if (strPtClassSelect != "")
            {
                // The filter reads d.ptclass from the joined visit row.
                strConPtClass = " and d.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            String strtable = "odx" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL = "";
            // As in run_opd, the query text stays empty when the IPD-only option is ticked.
            if (chk_ipd_only.Checked == false)
            {
                strSQL = "select e.regist_no drdx,d.doctor,d.clinic,f.stdcode str_cli,c.pqueue seq,b.cardid person_id,a.hn,a.dxtype,a.diag,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) DATEDX from opd.odiag a left join pt.pt b on a.hn=b.hn left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency left join opd.opd d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency left join hosdata.user e on d.doctor=e.username left join hos.clinic f on d.clinic=f.code where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " union ";
                strSQL += "select e.regist_no drdx,d.doctor,d.clinic,f.stdcode str_cli,c.pqueue seq,b.cardid person_id,a.hn,a.dxtype,a.diag,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) DATEDX from pcu.pdiag a left join pt.pt b on a.hn=b.hn left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency left join pcu.pcu d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency left join hosdata.user e on d.doctor=e.username left join hos.clinic f on d.clinic=f.code where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass;
            }
            new datacenter().CreateTextFile("1odx.txt", strSQL, "", false);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        String hn = dsData.Tables[0].Rows[ia]["hn"].ToString().Trim();

                        String hcode = strPcuCode;
                        String datedx = dsData.Tables[0].Rows[ia]["DATEDX"].ToString().Trim();

                        // Diagnosis codes lose their dots and are uppercased, so j45.9 becomes
                        // J459.
                        String diag = dsData.Tables[0].Rows[ia]["DIAG"].ToString().Trim().Replace(".", "").ToUpper();
                        String person_id = dsData.Tables[0].Rows[ia]["PERSON_ID"].ToString().Trim().Replace("-", "").Replace("_", "");
                        String dxtype = dsData.Tables[0].Rows[ia]["DXTYPE"].ToString().Trim();
                        String clinic = "0" + dsData.Tables[0].Rows[ia]["str_cli"].ToString().Trim() + new string('0', 4).Substring(0, 4);
                        clinic = clinic.Substring(0, 4);
                        String seq = dsData.Tables[0].Rows[ia]["seq"].ToString().Trim();
                        String drdx = dsData.Tables[0].Rows[ia]["drdx"].ToString().Trim();
                        String strSQL1 = "insert into odx" + strYYmm + "(hn,DATEDX,DXTYPE ,CLINIC,SEQ,DIAG,DRDX,PERSON_ID)";
                        strSQL1 += "values('" + vfpStr(hn) + "',{^" + datedx + "},'" + vfpStr(dxtype) + "','" + vfpStr(clinic) + "','" + vfpStr(seq) + "','" + vfpStr(diag) + "','" + vfpStr(drdx) + "','" + vfpStr(person_id) + "')";

                        f16_exe(strSQL1.Replace("\r\n", ""));
                        try
                        {
                            this.Invoke(dlg_query, ia);

                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
           
            try
            {
                // Puts "=" in txt_odx, which lets timer1_Tick start OOP.
                this.Invoke(dlg_query, intAmo_query);

            }
            catch
            {
            }
            try
            {
                t_query.Abort();
            }
            catch
            {
            }
        }
#endregion


        #region oop
        public void start1_oop()
        {

            if (check_oop.Checked)
            {
                dlg_query = new DelegateSub(show_oop);
                try
                {
                    t_query = new Thread(new ThreadStart(run_oop));
                }
                catch
                {
                }

                try
                {
                    t_query.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_oop.Text = "=0";
            }
        }


        private void show_oop(int i)
        {
            if (i != intAmo_query)
            {
                txt_oop.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_oop.Text = "= " + i.ToString("#,##0");
            }
            p_oop.Maximum = intAmo_query;
            p_oop.Value = i;
        }
        /// <summary>
        /// OOP worker, shaped like run_odx but reading procedures from opd.ooper and pcu.poper. The
        /// visit doctor's regist_no goes to DROPID, and the procedure date goes to the DATEOPD
        /// column.
        /// </summary>
        private void run_oop()
        {

            try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            if (strPtClassSelect != "")
            {
                strConPtClass = " and d.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }

            String strtable = "oop" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL = "";

            if (chk_ipd_only.Checked == false)
            {
                strSQL = "select e.regist_no DROPID,d.doctor,d.clinic,f.stdcode str_cli,c.pqueue seq,b.cardid person_id,a.hn,a.oper,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) DATEOP from opd.ooper a left join pt.pt b on a.hn=b.hn left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency left join opd.opd d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency left join hosdata.user e on d.doctor=e.username left join hos.clinic f on d.clinic=f.code where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " union ";
                strSQL += "select e.regist_no DROPID,d.doctor,d.clinic,f.stdcode str_cli,c.pqueue seq,b.cardid person_id,a.hn,a.oper,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) DATEOP from pcu.poper a left join pt.pt b on a.hn=b.hn left join pcu.pcu_seq c on a.regdate=c.regdate and a.hn=c.hn and a.frequency=c.frequency left join pcu.pcu d on a.regdate=d.regdate and a.hn=d.hn and a.frequency=d.frequency left join hosdata.user e on d.doctor=e.username left join hos.clinic f on d.clinic=f.code where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass;

            }
            new datacenter().CreateTextFile("1oop.txt", strSQL, "", false);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        String hn = dsData.Tables[0].Rows[ia]["hn"].ToString().Trim();

                        String dateop = dsData.Tables[0].Rows[ia]["DATEOP"].ToString().Trim();
                        // Procedure codes lose dashes and dots, so 96.59 becomes 9659.
                        String oper = dsData.Tables[0].Rows[ia]["OPER"].ToString().Trim().Replace("-", "").Replace(".", "");
                        String person_id = dsData.Tables[0].Rows[ia]["PERSON_ID"].ToString().Trim().Replace("-", "").Replace("_", "");
                        String clinic = "0" + dsData.Tables[0].Rows[ia]["str_cli"].ToString().Trim() + new string('0', 4).Substring(0, 4);
                        clinic = clinic.Substring(0, 4);
                        String seq = dsData.Tables[0].Rows[ia]["seq"].ToString().Trim();
                        String dropid = dsData.Tables[0].Rows[ia]["DROPID"].ToString().Trim();
                        String strSQL1 = "insert into oop" + strYYmm + "(hn,DATEOPD,CLINIC,SEQ,OPER,DROPID,PERSON_ID)";
                        strSQL1 += "values('" + vfpStr(hn) + "',{^" + dateop + "},'" + vfpStr(clinic) + "','" + vfpStr(seq) + "','" + vfpStr(oper) + "','" + vfpStr(dropid) + "','" + vfpStr(person_id) + "')";

                        f16_exe(strSQL1.Replace("\r\n", ""));
                        try
                        {
                            this.Invoke(dlg_query, ia);
                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            
            try
            {
                // Puts "=" in txt_oop, which lets timer1_Tick start IPD.
                this.Invoke(dlg_query, intAmo_query);

            }
            catch
            {
            }
            try
            {
                t_query.Abort();
            }
            catch
            {
            }
        }
#endregion


        #region ipd
        public void start1_ipd()
        {

            if (check_ipd.Checked)
            {
                dlg_query = new DelegateSub(show_ipd);
                try
                {
                    t_query = new Thread(new ThreadStart(run_ipd));
                }
                catch
                {
                }

                try
                {
                    t_query.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_ipd.Text = "=0";
            }
        }


        private void show_ipd(int i)
        {
            if (i != intAmo_query)
            {
                txt_ipd.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_ipd.Text = "= " + i.ToString("#,##0");
            }
            p_ipd.Maximum = intAmo_query;
            p_ipd.Value = i;
        }
        /// <summary>
        /// IPD worker. It writes one row per admission discharged in range, with admission and
        /// discharge dates and times, discharge status and type, ward code, department and
        /// admission weight.
        /// </summary>
        private void run_ipd()
        {
           
            try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            if (strPtClassSelect != "")
            {
                strConPtClass = " and a.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            String strtable = "ipd" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL = "";


            // This stage reads ipd.ipd alone, so it has no IPD-only branch. WARDDSC is the
            // discharge ward's codeno_drg from hos.roomno. The joins on regdate, hn and frequency
            // to opd.opd and pcu.pcu supply fallback weights.
            strSQL = "select b.codeno_drg WARDDSC,a.hn,a.an,concat(year(a.dateadm),'-',date_format(a.dateadm,'%m-%d')) dateadm,a.timesend timeadm,concat(year(a.datedsc),'-',date_format(a.datedsc,'%m-%d')) datedsc,a.dsctime timedsc,a.dsc_status DISCHS,a.dsc_type DISCHT,a.dsc_ward,a.depart DEPT,a.weight ADM_W,'1' uuc,o.weight  as oweight,p.weight  as pweight from ipd.ipd a left join hos.roomno b on a.dsc_ward=b.roomcode left join opd.opd o using(regdate,hn,frequency) left join pcu.pcu p using(regdate,hn,frequency) where a.datedsc between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass;

            new datacenter().CreateTextFile("1ipd.txt", strSQL, "", false);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ii = 0; ii < dsData.Tables[0].Rows.Count; ii++)
                {
                    try
                    {
                        String hn = dsData.Tables[0].Rows[ii]["hn"].ToString().Trim();
                        String an = dsData.Tables[0].Rows[ii]["an"].ToString().Trim();
                        String dateadm = dsData.Tables[0].Rows[ii]["DATEADM"].ToString().Trim();
                        // Colons are removed from the times, so 14:30 becomes 1430.
                        String timeadm = dsData.Tables[0].Rows[ii]["TIMEADM"].ToString().Trim().Replace(":", "");
                        String datedsc = dsData.Tables[0].Rows[ii]["DATEDSC"].ToString().Trim();
                        String timedsc = dsData.Tables[0].Rows[ii]["TIMEDSC"].ToString().Trim().Replace(":", "");
                        // Discharge status and type pass through strtoint, so the integer form is
                        // written.
                        String dischs = new butil1().strtoint(dsData.Tables[0].Rows[ii]["DISCHS"].ToString().Trim()).ToString().Trim();
                        String discht = new butil1().strtoint(dsData.Tables[0].Rows[ii]["DISCHT"].ToString().Trim()).ToString().Trim();
                        String wardDsc = dsData.Tables[0].Rows[ii]["WARDDSC"].ToString().Trim();
                        String dept = dsData.Tables[0].Rows[ii]["DEPT"].ToString().Trim();
                        // ADM_W goes through strtonum and back to text so it can be written
                        // unquoted as a number.
                        String adm_w = new butil1().strtonum(dsData.Tables[0].Rows[ii]["ADM_W"].ToString().Trim()).ToString();
                        try
                        {
                            // Weight fallback: the admission weight, else the opd visit weight,
                            // else the pcu visit weight. A value above 200 is divided by 1000, so
                            // 3500 becomes 3.5 while 65 stays 65.
                            if (new butil1().strtonum(adm_w) == 0) { 
                                adm_w = dsData.Tables[0].Rows[ii]["oweight"].ToString().Trim();
                            }
                            if (new butil1().strtonum(adm_w) == 0)
                            {
                                adm_w = dsData.Tables[0].Rows[ii]["pweight"].ToString().Trim();
                            }
                            if (new butil1().strtonum(adm_w) > 200) adm_w = (new butil1().strtonum(adm_w) / 1000).ToString().Trim();
                        }
                        catch
                        {
                        }

                        // An empty weight becomes 0, so the unquoted numeric slot in the INSERT is
                        // not left blank in that case.
                        if (adm_w == "")
                        {
                            adm_w = "0";
                        }
                        String uuc = dsData.Tables[0].Rows[ii]["UUC"].ToString().Trim();
                        String strSQL1 = "insert into ipd" + strYYmm + "(hn,an,DATEADM,TIMEADM,DATEDSC,TIMEDSC,DISCHS,DISCHT,WARDDSC,DEPT,ADM_W,UUC,svctype)";
                        strSQL1 += "values('" + vfpStr(hn) + "','" + vfpStr(an) + "',{^" + dateadm + "},'" + vfpStr(timeadm) + "',{^" + datedsc + "},'" + vfpStr(timedsc) + "','" +
                         vfpStr(dischs) + "','" + vfpStr(discht) + "','" + vfpStr(wardDsc) + "','" + vfpStr(dept) + "'," + adm_w + ",'" + vfpStr(uuc) + "','')";

                        // Each IPD statement is also passed to CreateTextFile as xx_ipd.sql.
                        new datacenter().CreateTextFile("xx_ipd.sql", strSQL1, "", true);
                        f16_exe(strSQL1.Replace("\r\n", ""));
                        try
                        {
                            this.Invoke(dlg_query, ii);
                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            
           try
            {
                // Puts "=" in txt_ipd, which lets timer1_Tick start IRF.
                this.Invoke(dlg_query, intAmo_query);
            }
            catch
            {
            }
           try
           {
               t_query.Abort();
           }
           catch
           {
           }
            
        }
#endregion


        #region irf
        public void start1_irf()
        {

            if (check_irf.Checked)
            {
                dlg_query = new DelegateSub(show_irf);
                try
                {
                    t_query = new Thread(new ThreadStart(run_irf));
                }
                catch
                {
                }

                try
                {
                    t_query.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_irf.Text = "=0";
            }
        }


        private void show_irf(int i)
        {
            if (i != intAmo_query)
            {
                txt_irf.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_irf.Text = "= " + i.ToString("#,##0");
            }
            p_irf.Maximum = intAmo_query;
            p_irf.Value = i;
        }
        /// <summary>
        /// IRF worker. It covers admissions discharged in range whose dsc_type is TYDSC4. For each,
        /// REFER is the sendtohos of the latest sendrefer row for that hn and an, ordered by
        /// daterefer, and REFERTYPE is always 2.
        /// </summary>
        private void run_irf()
        {
             try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            if (strPtClassSelect != "")
            {
                strConPtClass = " and a.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            String strtable = "irf" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL = "";
            // The outer select drops admissions where the sub-select finds no referral and returns
            // null. The class filter begins with a space, so it can follow the closing quote
            // directly.
            strSQL = "select * from (select a.an,'2' as REFERTYPE,(select sendtohos from hosdata.sendrefer where hn=a.hn and an=a.an order by daterefer desc limit 1)   as refer from ipd.ipd a where a.datedsc between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' and a.dsc_type='TYDSC4'" + strConPtClass + ") as cc where refer is not null";
            new datacenter().CreateTextFile("1irf.txt", strSQL, "", false);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        String an = dsData.Tables[0].Rows[ia]["an"].ToString().Trim();

                        String refertype = dsData.Tables[0].Rows[ia]["REFERTYPE"].ToString().Trim();
                        String refer = dsData.Tables[0].Rows[ia]["refer"].ToString().Trim();
                        String strSQL1 = "insert into irf" + strYYmm + "(an,REFERTYPE,REFER)";
                        strSQL1 += "values('" + vfpStr(an) + "','" + vfpStr(refertype) + "','" + vfpStr(refer) + "')";
                        f16_exe(strSQL1.Replace("\r\n", ""));
                        try
                        {
                            this.Invoke(dlg_query, ia);
                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            
           try
            {
                // Puts "=" in txt_irf, which lets timer1_Tick start IDX.
                this.Invoke(dlg_query, intAmo_query);
            }
            catch
            {
            }
           try
           {
               t_query.Abort();
           }
           catch
           {
           }
            
        }
#endregion


        #region idx
        public void start1_idx()
        {

            if (check_idx.Checked)
            {
                dlg_query = new DelegateSub(show_idx);
                try
                {
                    t_query = new Thread(new ThreadStart(run_idx));
                }
                catch
                {
                }

                try
                {
                    t_query.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_idx.Text = "=0";
            }
        }


        private void show_idx(int i)
        {
            if (i != intAmo_query)
            {
                txt_idx.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_idx.Text = "= " + i.ToString("#,##0");
            }
            p_idx.Maximum = intAmo_query;
            p_idx.Value = i;
        }
        /// <summary>
        /// IDX worker. It selects inpatient diagnoses by ipd.idiag's own dsc_date, applies the
        /// class filter to the joined admission b, and takes the discharge doctor's regist_no as
        /// DRDX.
        /// </summary>
        private void run_idx()
        {
            try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            if (strPtClassSelect != "")
            {
                strConPtClass = " and b.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            String strtable = "idx" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL = "";
            strSQL = "select e.regist_no drdx,b.dsc_doctor,a.an,a.dxtype,a.diag from ipd.idiag a left join ipd.ipd b on a.an=b.an left join  hosdata.user e on b.dsc_doctor=e.username  where a.dsc_date between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass;

            new datacenter().CreateTextFile("1idx.txt", strSQL, "", false);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        String an = dsData.Tables[0].Rows[ia]["an"].ToString().Trim();

                        // Same dot removal and uppercasing as in ODX.
                        String diag = dsData.Tables[0].Rows[ia]["DIAG"].ToString().Trim().Replace(".", "").ToUpper();

                        String dxtype = dsData.Tables[0].Rows[ia]["DXTYPE"].ToString().Trim();

                        String drdx = dsData.Tables[0].Rows[ia]["drdx"].ToString().Trim();
                        String strSQL1 = "insert into idx" + strYYmm + "(an,DXTYPE ,DIAG,DRDX)";
                        strSQL1 += "values('" + vfpStr(an) + "','" + vfpStr(dxtype) + "','" + vfpStr(diag) + "','" + vfpStr(drdx) + "')";

                        f16_exe(strSQL1.Replace("\r\n", ""));
                        try
                        {
                            this.Invoke(dlg_query, ia);
                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            
            try
            {
                // Puts "=" in txt_idx, which lets timer1_Tick start IOP.
                this.Invoke(dlg_query, intAmo_query);

            }
            catch
            {
            }
            try
            {
                t_query.Abort();
            }
            catch
            {
            }
        }
        #endregion


        #region iop
        public void start1_iop()
        {

            if (check_iop.Checked)
            {
                dlg_query = new DelegateSub(show_iop);
                try
                {
                    t_query = new Thread(new ThreadStart(run_iop));
                }
                catch
                {
                }

                try
                {
                    t_query.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_iop.Text = "=0";
            }
        }


        private void show_iop(int i)
        {
            if (i != intAmo_query)
            {
                txt_iop.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_iop.Text = "= " + i.ToString("#,##0");
            }
            p_iop.Maximum = intAmo_query;
            p_iop.Value = i;
        }
        /// <summary>
        /// IOP worker. It takes inpatient procedures from ipd.ioper by dsc_date, with start and end
        /// dates and times and the doctor's regist_no as DROPID. The class filter reads c.ptclass
        /// from the admission matched on an and hn.
        /// </summary>
        private void run_iop()
        {
             try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            if (strPtClassSelect != "")
            {
                strConPtClass = " and c.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            String strtable = "iop" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL = "";
            strSQL = "select a.optype,b.regist_no DROPID,a.doctor,a.an,a.oper,concat(year(a.startdate),'-',date_format(a.startdate,'%m-%d')) DATEIN,a.start_time timein,concat(year(a.enddate),'-',date_format(a.enddate,'%m-%d')) DATEOUT,a.end_time timeout from ipd.ioper a left join hosdata.user b on a.doctor=b.username left join ipd.ipd c on a.an=c.an and a.hn=c.hn where a.dsc_date between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass;
            new datacenter().CreateTextFile("1iop.txt", strSQL, "", false);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        String an = dsData.Tables[0].Rows[ia]["an"].ToString().Trim();

                        String oper = dsData.Tables[0].Rows[ia]["OPER"].ToString().Trim().Replace("-", "").Replace(".", "");

                        String optype = dsData.Tables[0].Rows[ia]["OPTYPE"].ToString().Trim();

                        String dropid = dsData.Tables[0].Rows[ia]["DROPID"].ToString().Trim();

                        String datein = dsData.Tables[0].Rows[ia]["DATEIN"].ToString().Trim();
                        // Times lose their colons, so 09:05 becomes 0905.
                        String timein = dsData.Tables[0].Rows[ia]["TIMEIN"].ToString().Trim().Replace(":", "");
                        String dateout = dsData.Tables[0].Rows[ia]["DATEOUT"].ToString().Trim();
                        String timeout = dsData.Tables[0].Rows[ia]["TIMEOUT"].ToString().Trim().Replace(":", "");
                        String strSQL1 = "insert into iop" + strYYmm + "(an,OPER,OPTYPE,DROPID,DATEIN,TIMEIN,DATEOUT,TIMEOUT)";
                        strSQL1 += "values('" + vfpStr(an) + "','" + vfpStr(oper) + "','" + vfpStr(optype) + "','" + vfpStr(dropid) + "',{^" + datein + "},'" + vfpStr(timein) + "',{^" + dateout + "},'" + vfpStr(timeout) + "')";

                        f16_exe(strSQL1.Replace("\r\n", ""));
                        try
                        {
                            this.Invoke(dlg_query, ia);
                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            
            try
            {
                // Puts "=" in txt_iop, which lets timer1_Tick start CHT.
                this.Invoke(dlg_query, intAmo_query);

            }
            catch
            {
            }
            try
            {
                t_query.Abort();
            }
            catch
            {
            }
        }
#endregion
        #region cht
        /// <summary>
        /// CHT uses its own fields, t_query_cht and dlg_query_cht, instead of the shared pair.
        /// </summary>
        public void start1_cht()
        {

            if (check_cht.Checked)
            {
                dlg_query_cht = new DelegateSub(show_cht);
                try
                {
                    t_query_cht = new Thread(new ThreadStart(run_cht));
                }
                catch
                {
                }

                try
                {
                    t_query_cht.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_cht.Text = "=0";
            }
        }


        private void show_cht(int i)
        {
            if (i != intAmo_query)
            {
                txt_cht.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_cht.Text = "= " + i.ToString("#,##0");
            }
            p_cht.Maximum = intAmo_query;
            p_cht.Value = i;
        }
        /// <summary>
        /// CHT worker. It writes one row per visit or discharged admission with a total charge and
        /// an amount paid. A visit with no an gets its charges summed across the order tables and
        /// its payments from the bill tables. An admission reads both figures from ipd_cost.cost.
        /// </summary>
        private void run_cht()
        {
            try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            if (strPtClassSelect != "")
            {
                strConPtClass = " and a.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            String strtable = "cht" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL = "";
            if (chk_ipd_only.Checked == false)
            {
                strSQL = "select 'OPD' data,c.cardid,a.hn,'' an,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) s_regdate,a.frequency,b.pqueue seq,a.ptclass,d.drgcode from opd.opd a left join pcu.pcu_seq b on  a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency left join hos.insclasses d on a.ptclass=d.code left join pt.pt c on a.hn=c.hn where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " union ";
                strSQL += "select 'PCU' data,c.cardid,a.hn,'' an,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) s_regdate,a.frequency,b.pqueue seq,a.ptclass,d.drgcode from pcu.pcu a left join pcu.pcu_seq b on  a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency left join hos.insclasses d on a.ptclass=d.code left join pt.pt c on a.hn=c.hn where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " union ";
            }
            // IPD rows carry an an and a blank SEQ. The an is what sends a row into the admission
            // branch below.
            strSQL += " select 'IPD' data,c.cardid,a.hn,a.an,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) s_regdate,a.frequency,' ' seq,a.ptclass,b.drgcode from ipd.ipd a left join hos.insclasses b on a.ptclass=b.code left join pt.pt c on a.hn=c.hn where a.datedsc between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass;
            new datacenter().CreateTextFile("1cht.txt", strSQL, "", false);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        double total = 0;
                        double paid = 0;
                        String an = dsData.Tables[0].Rows[ia]["an"].ToString().Trim();

                        String hn = dsData.Tables[0].Rows[ia]["hn"].ToString().Trim();
                        String seq = dsData.Tables[0].Rows[ia]["seq"].ToString().Trim();
                        String subtype = dsData.Tables[0].Rows[ia]["drgcode"].ToString().Trim();
                        String person_id = dsData.Tables[0].Rows[ia]["cardid"].ToString().Trim().Replace("-", "").Replace("_", "");

                        String data = dsData.Tables[0].Rows[ia]["data"].ToString().Trim();
                        // Values for the per-row MySQL queries pass through
                        // MySqlHelper.EscapeString. frequency goes in unquoted as a number.
                        String qhn = MySqlHelper.EscapeString(hn);
                        String qdate = MySqlHelper.EscapeString(dsData.Tables[0].Rows[ia]["s_regdate"].ToString().Trim());
                        String sql;
                        if (an == "")
                        {
                            try
                            {
                                // Ten sums, one per order table in opd and pcu, whatever source
                                // the visit came from. The pcu tables are also filtered by site
                                // code. UNION ALL keeps every sum as its own row, so two tables
                                // with the same total are both counted. A table with no matching
                                // rows gives a null sum.
                                sql = "select sum(price) isum from opd.dent_order_opd where regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + " union all ";
                                sql += "select sum(price) isum  from opd.drug_order_opd where regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + " union all ";
                                sql += "select sum(price) isum  from opd.lab_order_opd where regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + " union all ";
                                sql += "select sum(price) isum  from opd.xray_order_opd where regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + " union all ";
                                sql += "select sum(price) isum  from opd.other_order_opd where regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + " union all ";

                                sql += "select sum(price) isum  from pcu.dent_order_pcu where pcucode='" + MySqlHelper.EscapeString(strPcuCode) + "' and regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + " union all ";
                                sql += "select sum(price) isum  from pcu.drug_order_pcu where pcucode='" + MySqlHelper.EscapeString(strPcuCode) + "' and regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + " union all ";
                                sql += "select sum(price) isum  from pcu.lab_order_pcu where pcucode='" + MySqlHelper.EscapeString(strPcuCode) + "' and regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + " union all ";
                                sql += "select sum(price) isum  from pcu.xray_order_pcu where pcucode='" + MySqlHelper.EscapeString(strPcuCode) + "' and regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + " union all ";
                                sql += "select sum(price) isum  from pcu.other_order_pcu where pcucode='" + MySqlHelper.EscapeString(strPcuCode) + "' and regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + "  ";
                                DataSet ds_price = new bsql().BdsHimproServer(sql, "pr");
                                try
                                {
                                    for (int j = 0; j < ds_price.Tables[0].Rows.Count; j++)
                                    {
                                        // Adds each sum to total, so 120 from drugs and 80 from
                                        // lab give 200.
                                        total += new butil1().strtonum(ds_price.Tables[0].Rows[j]["isum"].ToString().Trim());
                                    }
                                }
                                catch
                                {
                                }
                            }
                            catch
                            {
                            }

                            try
                            {
                                // Patient payments with status OK from hos_bill.billopd and
                                // billpcu, summed by the outer select into one row.
                                sql = "select sum(isum) as isum from  (select sum(ptpaid) isum from hos_bill.billopd where regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + "  and status='OK' union all ";
                                sql += "select sum(ptpaid) isum from hos_bill.billpcu where regdate='" + qdate + "' and hn='" + qhn + "' and frequency=" + dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim() + "  and status='OK') as bb ";

                                DataSet ds_paid = new bsql().BdsHimproServer(sql, "pr");
                                if (ds_paid.Tables[0].Rows.Count > 0)
                                {
                                    paid = new butil1().strtonum(ds_paid.Tables[0].Rows[0]["isum"].ToString().Trim());
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // An admission takes total and patient-paid directly from
                            // ipd_cost.cost. If no cost row exists, both stay 0.
                            DataSet ds_amo = new bsql().BdsHimproServer("select cost_total,pt_paid from ipd_cost.cost where an='" + MySqlHelper.EscapeString(dsData.Tables[0].Rows[ia]["an"].ToString().Trim()) + "' ", "s");
                            if (ds_amo.Tables[0].Rows.Count > 0)
                            {
                                total = new butil1().strtonum(ds_amo.Tables[0].Rows[0]["cost_total"].ToString().Trim());
                                paid = new butil1().strtonum(ds_amo.Tables[0].Rows[0]["pt_paid"].ToString().Trim());
                            }
                        }
                        String charge_total, ppaid;
                        // The doubles are written unquoted, using ToString's format for the
                        // current culture.
                        charge_total = total.ToString().Trim();
                        ppaid = paid.ToString().Trim();
                        String sdate = dsData.Tables[0].Rows[ia]["s_regdate"].ToString().Trim();
                        String strSQL1 = "insert into " + strtable + "(an,hn,date,total,PTTYPE,PERSON_ID,SEQ,paid)";
                        strSQL1 += "values('" + vfpStr(an) + "','" + vfpStr(hn) + "',{^" + sdate + "}," + charge_total + ",'" + vfpStr(subtype) + "','" + vfpStr(person_id) + "','" + vfpStr(seq) + "'," + ppaid + ")";
                        try
                        {
                        
                            f16_exe(strSQL1.Replace("\r\n", ""));
                        
                        }
                        catch
                        {
                        }

                        try
                        {
                            this.Invoke(dlg_query_cht, ia);
                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            
            try
            {
                // Puts "=" in txt_cht, which lets timer1_Tick start CHA.
                this.Invoke(dlg_query_cht, intAmo_query);

            }
            catch
            {
            }
            try
            {
                t_query_cht.Abort();
            }
            catch
            {
            }
        }

#endregion


        #region cha
        public void start1_cha()
        {

            if (check_cha.Checked)
            {
                dlg_query_cha = new DelegateSub(show_cha);
                try
                {
                    t_query_cha = new Thread(new ThreadStart(run_cha));
                }
                catch
                {
                }

                try
                {
                    t_query_cha.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_cha.Text = "=0";
            }
        }


        private void show_cha(int i)
        {
            if (i != intAmo_query)
            {
                txt_cha.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_cha.Text = "= " + i.ToString("#,##0");
            }
            p_cha.Maximum = intAmo_query;
            p_cha.Value = i;
        }
        /// <summary>
        /// CHA worker. It writes charge rows split by group. For a visit, items are grouped by
        /// price group and split into a supported and a non-supported amount. For an admission, the
        /// sixteen group totals in ipd_cost.cost are split into an unpaid part and a paid part.
        /// </summary>
        private void run_cha()
        {
             try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            if (strPtClassSelect != "")
            {
                strConPtClass = " and a.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            String strtable = "cha" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL = "";

             if (chk_ipd_only.Checked == false)
            {
            // Same visit list as CHT, without the source tag column.
            strSQL = "select c.cardid,a.hn,'' an,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) s_regdate,a.frequency,b.pqueue seq,a.ptclass,d.drgcode from opd.opd a left join pcu.pcu_seq b on  a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency left join hos.insclasses d on a.ptclass=d.code left join pt.pt c on a.hn=c.hn where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " union ";
            strSQL+="select c.cardid,a.hn,'' an,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) s_regdate,a.frequency,b.pqueue seq,a.ptclass,d.drgcode from pcu.pcu a left join pcu.pcu_seq b on  a.regdate=b.regdate and a.hn=b.hn and a.frequency=b.frequency left join hos.insclasses d on a.ptclass=d.code left join pt.pt c on a.hn=c.hn where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " union ";
             }
            strSQL += " select c.cardid,a.hn,a.an,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) s_regdate,a.frequency,' ' seq,a.ptclass,b.drgcode from ipd.ipd a left join hos.insclasses b on a.ptclass=b.code left join pt.pt c on a.hn=c.hn where a.datedsc between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass;
           
             new datacenter().CreateTextFile("1cha.txt", strSQL, "", false);
             DataSet dsData = new DataSet();
             dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        String frequency = dsData.Tables[0].Rows[ia]["frequency"].ToString().Trim();
                        String an = dsData.Tables[0].Rows[ia]["an"].ToString().Trim();
                        String hn = dsData.Tables[0].Rows[ia]["hn"].ToString().Trim();
                        String seq = dsData.Tables[0].Rows[ia]["seq"].ToString().Trim();
                        String sdate = dsData.Tables[0].Rows[ia]["s_regdate"].ToString().Trim();

                        String person_id = dsData.Tables[0].Rows[ia]["cardid"].ToString().Trim().Replace("-", "").Replace("_", "");
                        String qhn = MySqlHelper.EscapeString(hn);
                        String qan = MySqlHelper.EscapeString(an);
                        String qdate = MySqlHelper.EscapeString(sdate);
                        if (an == "")
                        {

                            // The inner UNION ALL gathers every order line from the five opd and
                            // five pcu order tables with the item's pricegroup, where non-dental
                            // branches turn a blank or null group into 00. The outer query sums
                            // price, amount, support and nonsupport per price group and joins
                            // hos.pricegroup to get nhso_group.
                            String strSQL_s = "select sum(price) as isum,sum(amount) as iamo,sum(support) sup, sum(nonsupport) nonsup,if(pricegroup is not null and trim(pricegroup)<>'',pricegroup,'00') pricegroup,pricegroup.DrgGroup,pricegroup.nhso_group from ";
                            strSQL_s+="(select 'DENT' datatype,a.codedent code,a.price,a.support,a.nonsupport,a.amount,a.to_grprice,b.pricegroup from opd.dent_order_opd a left join hos.dentallist b on a.codedent=b.Code where regdate ='" + qdate + "' and hn='" + qhn + "' and frequency=" + frequency + " union all ";
                            strSQL_s+="select 'DRUG' datatype,a.codedrug code,a.price,a.support,a.nonsupport,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from opd.drug_order_opd a left join hos.itemlist b on a.codedrug=b.itemcode where regdate ='" + qdate + "' and hn='" + qhn + "' and frequency=" + frequency + " union all ";
                            strSQL_s+="select 'LAB' datatype,a.codelab code,a.price,a.support,a.nonsupport,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from opd.lab_order_opd a left join hos.lablist b on a.codelab=b.code where regdate ='" + qdate + "' and hn='" + qhn + "' and frequency=" + frequency + "  union all ";
                            strSQL_s+="select 'XRAY' datatype,a.codexray code,a.price,a.support,a.nonsupport,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from opd.xray_order_opd a left join hos.xraylist b on a.codexray=b.code where regdate ='" + qdate + "' and hn='" + qhn + "' and frequency=" + frequency + " union all ";
                            strSQL_s+="select 'OTHER' datatype,a.codeother code,a.price,a.support,a.nonsupport,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from opd.other_order_opd a left join hos.otherlist b on a.codeother=b.code where regdate ='" + qdate + "' and hn='" + qhn + "' and frequency=" + frequency + " union all  ";
                            strSQL_s+="select 'DENT' datatype,a.codedent code,a.price,a.support,a.nonsupport,a.amount,a.to_grprice,b.pricegroup from pcu.dent_order_pcu a left join hos.dentallist b on a.codedent=b.Code where regdate ='" + qdate + "' and hn='" + qhn + "' and frequency=" + frequency + " union all ";
                            strSQL_s+="select 'DRUG' datatype,a.codedrug code,a.price,a.support,a.nonsupport,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from pcu.drug_order_pcu a left join hos.itemlist b on a.codedrug=b.itemcode where regdate ='" + qdate + "' and hn='" + qhn + "' and frequency=" + frequency + " union all ";
                            strSQL_s+="select 'LAB' datatype,a.codelab code,a.price,a.support,a.nonsupport,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from pcu.lab_order_pcu a left join hos.lablist b on a.codelab=b.code where regdate ='" + qdate + "' and hn='" + qhn + "' and frequency=" + frequency + "  union all ";
                            strSQL_s+="select 'XRAY' datatype,a.codexray code,a.price,a.support,a.nonsupport,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from pcu.xray_order_pcu a left join hos.xraylist b on a.codexray=b.code where regdate ='" + qdate + "' and hn='" + qhn + "' and frequency=" + frequency + " union all ";
                            strSQL_s+="select 'OTHER' datatype,a.codeother code,a.price,a.support,a.nonsupport,a.amount,a.to_grprice,if(b.pricegroup is not null and trim(b.pricegroup)<>'',b.pricegroup,'00') pricegroup from pcu.other_order_pcu a left join hos.otherlist b on a.codeother=b.code where regdate ='" + qdate + "' and hn='" + qhn + "' and frequency=" + frequency;
                            strSQL_s += ") as bb left join hos.pricegroup on bb.pricegroup=pricegroup.code group by pricegroup";
                            new datacenter().CreateTextFile("1cha_s_opd.txt", strSQL_s, "", false);

                            DataSet dsData_s = new bsql().BdsHimproServer(strSQL_s, "s");
                            for (int j = 0; j < dsData_s.Tables[0].Rows.Count; j++)
                            {


                                // The group letter is the first character of nhso_group. Appending
                                // 0 first turns an empty value into 0 and keeps Substring from
                                // throwing.
                                String strGroup = (dsData_s.Tables[0].Rows[j]["nhso_group"].ToString().Trim() + "0").Substring(0,1);
                                String strType1 = "";
                                String strType2 = "";
                                String sup = "0.00";
                                String nonsup = "0.00";
                                try
                                {
                                    // Only positive sums replace the 0.00 defaults.
                                    if (new butil1().strtonum(dsData_s.Tables[0].Rows[j]["sup"].ToString().Trim()) > 0)  sup = dsData_s.Tables[0].Rows[j]["sup"].ToString().Trim();
                                    if (new butil1().strtonum(dsData_s.Tables[0].Rows[j]["nonsup"].ToString().Trim()) > 0)   nonsup = dsData_s.Tables[0].Rows[j]["nonsup"].ToString().Trim();
                                    
                                    // Any first character c yields the codes c1 and c2, except 0,
                                    // which maps to 91 and 92. So a price group with no nhso_group
                                    // lands under 91 and 92.
                                    if (strGroup == "A")
                                    {
                                        strType1 = "A1";
                                        strType2 = "A2";
                                    }
                                    else if (strGroup == "B")
                                    {
                                        strType1 = "B1";
                                        strType2 = "B2";
                                    }
                                    else if (strGroup == "C")
                                    {
                                        strType1 = "C1";
                                        strType2 = "C2";
                                    }
                                    else if (strGroup == "D")
                                    {
                                        strType1 = "D1";
                                        strType2 = "D2";
                                    }
                                    else if (strGroup == "E")
                                    {
                                        strType1 = "E1";
                                        strType2 = "E2";
                                    }
                                    else if (strGroup == "F")
                                    {
                                        strType1 = "F1";
                                        strType2 = "F2";
                                    }
                                    else if (strGroup == "G")
                                    {
                                        strType1 = "G1";
                                        strType2 = "G2";
                                    }
                                    else if (strGroup  == "0")
                                    {
                                        strType1 = "91";
                                        strType2 = "92";
                                    }
                                    else
                                    {
                                        strType1 = strGroup + "1";
                                        strType2 = strGroup + "2";
                                    }
                                }
                                catch
                                {
                                }

 

                                // A positive supported sum writes one row under the first code
                                // with two decimals. Group B with support 150 gives B1 and 150.00.
                                if (new butil1().strtonum(sup) > 0)
                                {
                                    try
                                    {
                                        String chrgItem1 = strType1;

                                        String strSQL1 = "insert into cha" + strYYmm + "(an,hn,date,AMOUNT,CHRGITEM,PERSON_ID,SEQ)";
                                        strSQL1 += "values('" + vfpStr(an.Trim()) + "','" + vfpStr(hn.Trim()) + "',{^" + sdate + "}," + new butil1().strtonum(sup).ToString("0.00") + ",'" + vfpStr(chrgItem1.Trim()) + "','" + vfpStr(person_id.Trim()) + "','" + vfpStr(seq.Trim()) + "')";

                                        new datacenter().CreateTextFile("1cha_g1.txt", strSQL1, "",false);
                                        f16_exe(strSQL1.Replace("\r\n", ""));
                                    }
                                    catch
                                    {
                                    }

                                }
                                // A positive non-supported sum writes a second row under the
                                // second code, so a group with both sums produces two rows.
                                if (new butil1().strtonum(nonsup) > 0)
                                {
                                    try
                                    {
                                        String chrgItem2 = strType2;

                                        String strSQL1 = "insert into cha" + strYYmm + "(an,hn,date,AMOUNT,CHRGITEM,PERSON_ID,SEQ)";
                                        strSQL1 += "values('" + vfpStr(an.Trim()) + "','" + vfpStr(hn.Trim()) + "',{^" + sdate + "}," + new butil1().strtonum(nonsup).ToString("0.00") + ",'" + vfpStr(chrgItem2.Trim()) + "','" + vfpStr(person_id.Trim()) + "','" + vfpStr(seq.Trim()) + "')";

                                        new datacenter().CreateTextFile("1cha_g2.txt", strSQL1, "",false);
                                        f16_exe(strSQL1.Replace("\r\n", ""));
                                    }
                                    catch
                                    {
                                    }

                                }
                            }
                        }
                        else
                        {
                            // For an admission, sixteen selects read the same cost row, each
                            // tagging one gr and paid_gr pair with a charge code (11, 21 through
                            // 91, then A1 through G1) and its paid code (12 through G2). The
                            // literal tags keep the rows distinct, so UNION does not merge groups
                            // with equal amounts.
                            String strSQL_s = "select gr,cost_type,cost_type.code_cha_gr,paid,paid_type from ";
                            strSQL_s += "(select gr1 gr,paid_gr1 paid,'11' cost_type,'12' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr2,paid_gr2,'21' cost_type,'22' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr3,paid_gr3,'31' cost_type,'32' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr4,paid_gr4,'41' cost_type,'42' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr5,paid_gr5,'51' cost_type,'52' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr6,paid_gr6,'61' cost_type,'62' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr7,paid_gr7,'71' cost_type,'72' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr8,paid_gr8,'81' cost_type,'82' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr9,paid_gr9,'91' cost_type,'92' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr10,paid_gr10,'A1' cost_type,'A2' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr11,paid_gr11,'B1' cost_type,'B2' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr12,paid_gr12,'C1' cost_type,'C2' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr13,paid_gr13,'D1' cost_type,'D2' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr14,paid_gr14,'E1' cost_type,'E2' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr15,paid_gr15,'F1' cost_type,'F2' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "' union ";
                            strSQL_s += "select gr16,paid_gr16,'G1' cost_type,'G2' paid_type from ipd_cost.cost where an='" + qan + "' and hn='" + qhn + "') as bb left join ipd_cost.cost_type on bb.cost_type=cost_type.code group by cost_type ";
                            new datacenter().CreateTextFile("1cha_san.txt", strSQL_s, "", false);
                            DataSet dsData_s = new bsql().BdsHimproServer(strSQL_s, "s");
                            for (int j = 0; j < dsData_s.Tables[0].Rows.Count; j++)
                            {
                                String strSQL1 = "";
                                String cost_itemx = "0";
                                String chrgItem = "";
                                // Unpaid part is the group total minus paid. gr3 of 500 with
                                // paid_gr3 of 200 gives 300.00 under code 31.
                                cost_itemx = (new butil1().strtonum(dsData_s.Tables[0].Rows[j]["gr"].ToString().Trim()) - new butil1().strtonum(dsData_s.Tables[0].Rows[j]["paid"].ToString().Trim())).ToString("0.00");
                               chrgItem  = dsData_s.Tables[0].Rows[j]["cost_type"].ToString().Trim();
                                try
                                {

                                    strSQL1 = "insert into " + strtable + "(an,hn,date,AMOUNT,CHRGITEM,PERSON_ID,SEQ)";
                                    // The row is written whenever the amount is non-zero, so a
                                    // negative difference is written too.
                                    if (new butil1().strtonum(cost_itemx) != 0)
                                    {
                                        strSQL1 += "values('" + vfpStr(an.Trim()) + "','" + vfpStr(hn.Trim()) + "',{^" + sdate + "}," + cost_itemx.Trim() + ",'" + vfpStr(chrgItem.Trim()) + "','" + vfpStr(person_id.Trim()) + "','" + vfpStr(seq) + "')";
                                        new datacenter().CreateTextFile("1cha_g0.txt", strSQL1, "",false);
                                        f16_exe(strSQL1.Replace("\r\n", ""));
                                    }
                                }
                                catch
                                {
                                }

                                try
                                {
                                    // The second row uses the paid part itself under the paid
                                    // code, so 200 goes under 32 in the example above. It is
                                    // written as the raw text returned by MySQL, not reformatted.
                                    cost_itemx = dsData_s.Tables[0].Rows[j]["paid"].ToString().Trim();
                                    chrgItem = dsData_s.Tables[0].Rows[j]["paid_type"].ToString().Trim();

                                }
                                catch
                                {
                                }
                                try
                                {

                                    strSQL1 = "insert into " + strtable + "(an,hn,date,AMOUNT,CHRGITEM,PERSON_ID,SEQ)";
                                    // As above, a zero paid part writes no row.
                                    if (new butil1().strtonum(cost_itemx) != 0)
                                    {
                                        strSQL1 += "values('" + vfpStr(an.Trim()) + "','" + vfpStr(hn.Trim()) + "',{^" + sdate + "}," + cost_itemx.Trim() + ",'" + vfpStr(chrgItem.Trim()) + "','" + vfpStr(person_id.Trim()) + "','" + vfpStr(seq) + "')";

                                        new datacenter().CreateTextFile("1cha_p01.txt", strSQL1, "",false);
                                        f16_exe(strSQL1.Replace("\r\n", ""));
                                    }
                                }
                                catch
                                {
                                }

                            }
                        }

                        try
                        {
                            this.Invoke(dlg_query_cha, ia);
                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
            
           try
            {
                // Puts "=" in txt_cha, which lets timer1_Tick start AER.
                this.Invoke(dlg_query_cha, intAmo_query);

            }
            catch
            {
            }
           try
           {
               t_query_cha.Abort();
           }
           catch
           {
           }
        }
#endregion


        #region aer
        public void start1_aer()
        {

            if (check_aer.Checked)
            {
                dlg_query = new DelegateSub(show_aer);
                try
                {
                    t_query = new Thread(new ThreadStart(run_aer));
                }
                catch
                {
                }

                try
                {
                    t_query.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_aer.Text = "=0";
            }
        }


        private void show_aer(int i)
        {
            if (i != intAmo_query)
            {
                txt_aer.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_aer.Text = "= " + i.ToString("#,##0");
            }
            p_aer.Maximum = intAmo_query;
            p_aer.Value = i;
        }
        /// <summary>
        /// AER worker. It writes one row for each ipd_cost.ae_cost row matching an admission
        /// discharged in range, copying AUTHAE, AETYPE, OREFTYPE, UCAE and EMTYPE along with the ae
        /// date and time and the admission's visit date.
        /// </summary>
        private void run_aer()
        {
              try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }

            new butil1().kill_ifpcucode_0(strPcuCode);
            if (strPtClassSelect != "")
            {
                strConPtClass = " and a.ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }
            String strtable = "aer" + strYYmm;
            strtable = strtable.ToLower();
            string strSQL;
            strSQL = "";
            // The b.an is not null test turns the left join into a match-only join, dropping
            // admissions that have no ae_cost row.
            strSQL = "select concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) s_regdate,concat(year(b.aedate),'-',date_format(b.aedate,'%m-%d')) s_aedate,b.* from ipd.ipd a " +
"left join ipd_cost.ae_cost b  on a.an=b.an and a.hn=b.hn " +
" where a.datedsc between '" + strDate1 + "' and '" + strDate2 + "' and b.an is not null  and left(a.hn,1)<>'x' " + strConPtClass;
            new datacenter().CreateTextFile("1aer.txt", strSQL, "", false);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    try
                    {
                        String an = dsData.Tables[0].Rows[ia]["an"].ToString().Trim();

                        String hn = dsData.Tables[0].Rows[ia]["hn"].ToString().Trim();
                        String sdateopd = dsData.Tables[0].Rows[ia]["s_regdate"].ToString().Trim();
                        String authae = dsData.Tables[0].Rows[ia]["authae"].ToString().Trim();

                        String aedate = dsData.Tables[0].Rows[ia]["S_AEDATE"].ToString().Trim();
                        // Removes colons and underscores from AETIME, so 08:30 becomes 0830.
                        String aetime = dsData.Tables[0].Rows[ia]["AETIME"].ToString().Trim().Replace(":", "").Replace("_", "");
                        String aetype = dsData.Tables[0].Rows[ia]["aetype"].ToString().Trim();

                        String oreftype = dsData.Tables[0].Rows[ia]["OREFTYPE"].ToString().Trim();
                        String ucae = dsData.Tables[0].Rows[ia]["UCAE"].ToString().Trim();
                        String emtype = dsData.Tables[0].Rows[ia]["EMTYPE"].ToString().Trim();

                        String strSQL1 = "insert into aer" + strYYmm + "(an,hn,DATEOPD,AUTHAE,AETYPE,OREFTYPE,UCAE,EMTYPE,AEDATE,AETIME)";
                        strSQL1 += "values('" + vfpStr(an.Trim()) + "','" + vfpStr(hn.Trim()) + "',{^" + sdateopd.Trim() + "},'" + vfpStr(authae.Trim()) + "','" + vfpStr(aetype.Trim()) + "','" + vfpStr(oreftype.Trim()) + "','" + vfpStr(ucae.Trim()) + "','" + vfpStr(emtype.Trim()) + "',{^" + aedate.Trim() + "},'" + vfpStr(aetime.Trim()) + "')";

                        f16_exe(strSQL1.Replace("\r\n", ""));
                        try
                        {
                            this.Invoke(dlg_query, ia);
                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    }
                    catch
                    {
                    }
                }
            }
           
            try
            {
                // Puts "=" in txt_aer, which lets timer1_Tick start DRU.
                this.Invoke(dlg_query, intAmo_query);

            }
            catch
            {
            }
            try
            {
                t_query.Abort();
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// Ticks every checkbox on the form except chk_ipd_only, chk_24dru and chkdrug0. If
        /// chk_oldClass is already ticked, a Yes/No prompt comes first, and No stops without
        /// changing anything. chk_oldClass is not in the exclusion list, so it ends up ticked as
        /// well.
        /// </summary>
        private void btn_Select_Click(object sender, EventArgs e)
        {
            if (chk_oldClass.Checked == true)
            {
                if (MessageBox.Show("ท่านเลือกติ๊ก ส่ง INS รหัสเดิม จะนำเข้า Eclaim ไม่ได้ ต้องการทำต่อหรือไม่", "แจ้งเตือน",
             System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

            }
           

            foreach (Control ct in this.Controls)
            {
                CheckBox ct_button = ct as CheckBox;
                if (ct_button != null)
                {
                    if (ct_button.Name != "chk_ipd_only" && ct_button.Name != "chk_24dru" && ct_button.Name != "chkdrug0")
                    {
                        ct_button.Checked = true;
                    }
                }

            }
        }

        /// <summary>
        /// Unticks every checkbox on the form, including the option boxes and chk_oldClass. Grid
        /// ticks are left as they are.
        /// </summary>
        private void btn_NoSelect_Click(object sender, EventArgs e)
        {
            foreach (Control ct in this.Controls)
            {
                CheckBox ct_button = ct as CheckBox;
                if (ct_button != null)
                {
                    ct_button.Checked = false;
                }

            }
        }
        #region DRU
        /// <summary>
        /// DRU uses its own fields, t_query_dru and dlg_query_dru.
        /// </summary>
        public void start1_dru()
        {

            if (check_dru.Checked)
            {
                dlg_query_dru = new DelegateSub(show_dru);
                try
                {
                    t_query_dru = new Thread(new ThreadStart(run_dru));
                }
                catch
                {
                }

                try
                {
                    t_query_dru.Start();
                }
                catch
                {
                }
            }
            else
            {
                txt_dru.Text = "=0";
            }
        }


        private void show_dru(int i)
        {
            if (i != intAmo_query)
            {
                txt_dru.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
            }
            else
            {
                txt_dru.Text = "= " + i.ToString("#,##0");
            }
            p_dru.Maximum = intAmo_query;
            p_dru.Value = i;
        }
        /// <summary>
        /// DRU worker. It covers opd and pcu drug orders grouped by visit date, patient and drug,
        /// and inpatient drug orders grouped by admission and drug for admissions discharged in
        /// range. Each row then passes through the item-type, 24-digit-code and zero-amount rules
        /// below.
        /// </summary>
        private void run_dru()
        {
            try
            {
                strPcuCode = new datacenter().GetHimPcuCode();
            }
            catch
            {
            }
            new butil1().kill_ifpcucode_0(strPcuCode);
            if (strPtClassSelect != "")
            {
                // This first filter has no alias because it runs against ipd.ipd alone.
                strConPtClass = " and ptclass in(" + strPtClassSelect + ")";
            }
            else
            {
                strConPtClass = "";
            }

            String strtable = "dru" + strYYmm;
            strtable = strtable.ToLower();
                // Collects the ANs of all discharges in range into one comma-separated list. The
                // session setting raises MySQL's group_concat_max_len, whose small default would
                // cut a long list short.
                DataSet ds_an = new bsql().BdsHimproServer(@"SET SESSION group_concat_max_len = 4294967295 ;select GROUP_CONCAT(an ORDER BY an SEPARATOR ',') spid from ipd.ipd " +
                     " where datedsc between '" + strDate1 + "' and '" + strDate2 + "' and left(hn,1)<>'x' " + strConPtClass, "s");

                // Splits the list, escapes each AN and quotes it, so A1,A2 becomes 'A1','A2'. With
                // no discharges GROUP_CONCAT returns null, the split yields one empty item, and
                // the list becomes '' so the inpatient branch matches nothing.
                String strAn = "'" + String.Join("','", Array.ConvertAll<string, string>(ds_an.Tables[0].Rows[0][0].ToString().Trim().Split(','), MySqlHelper.EscapeString)) + "'";

                // The filter is rebuilt with alias g, the visit joined into both outpatient
                // branches. The inpatient branch needs none because the AN list was already
                // filtered by class.
                if (strPtClassSelect != "")
                {
                    strConPtClass = " and g.ptclass in(" + strPtClassSelect + ")";
                }
                else
                {
                    strConPtClass = "";
                }

            string strSQL;
            strSQL = "";
            if (chk_ipd_only.Checked == false)
            {


               


                // Outpatient branch. seq and clinic come from correlated sub-selects, with the
                // clinic as 0 followed by stdcode. use_status is a blank, home is 0, and cause
                // comes from item_ned for the same visit and drug.
                strSQL = "select (select pqueue from pcu.pcu_seq where regdate=a.regdate and hn=a.hn and frequency=a.frequency  limit 1) seq,";
                strSQL += "(select concat('0',sb.stdcode) str_cli from opd.opd sa left join hos.clinic sb on sa.clinic=sb.code where sa.regdate=a.regdate and sa.hn=a.hn and sa.frequency=a.frequency  limit 1) clinic,' ' as use_status,";
                strSQL += "d.std_24code,c.cost_per_unit,c.UnitName,c.model,b.cardid,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) s_regdate,a.hn,' ' an,a.codedrug,a.namedrug,sum(a.amount) amount,sum(a.price) price,0 as home,f.cause,c.itemtype  from opd.drug_order_opd a " +
                "left join pt.pt b on a.hn=b.hn " +
                "left join hos.itemlist c on a.codedrug=c.itemcode " +
                "left join hos.itemto24code d on a.codedrug=d.drugcode " +
                "left join opd.item_ned f on a.regdate=f.regdate and a.hn=f.hn and a.frequency=f.frequency and a.codedrug=f.code " +
                "left join opd.opd g on a.regdate=g.regdate and a.hn=g.hn and a.frequency=g.frequency " +
                " where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " group by a.regdate,a.hn,a.codedrug union ";

                strSQL += "select (select pqueue from pcu.pcu_seq where regdate=a.regdate and hn=a.hn and frequency=a.frequency  limit 1) seq,";
                strSQL += "(select concat('0',sb.stdcode) str_cli from pcu.pcu sa left join hos.clinic sb on sa.clinic=sb.code where sa.regdate=a.regdate and sa.hn=a.hn and sa.frequency=a.frequency  limit 1) clinic,' ' as use_status,";
                strSQL += "d.std_24code,c.cost_per_unit,c.UnitName,c.model,b.cardid,concat(year(a.regdate),'-',date_format(a.regdate,'%m-%d')) s_regdate,a.hn,' ' an,a.codedrug,a.namedrug,sum(a.amount) amount,sum(a.price) price,0 as home,f.cause,c.itemtype  from pcu.drug_order_pcu a " +
                "left join pt.pt b on a.hn=b.hn " +
                "left join hos.itemlist c on a.codedrug=c.itemcode " +
                "left join hos.itemto24code d on a.codedrug=d.drugcode " +
                "left join pcu.item_ned f on a.regdate=f.regdate and a.hn=f.hn and a.frequency=f.frequency and a.codedrug=f.code " +
                "left join pcu.pcu g on a.regdate=g.regdate and a.hn=g.hn and a.frequency=g.frequency" +
                " where a.regdate between '" + strDate1 + "' and '" + strDate2 + "' and left(a.hn,1)<>'x' " + strConPtClass + " group by a.regdate,a.hn,a.codedrug union ";
            }

            // Inpatient branch. The clinic is 1, the admission's depart, then 0. use_status is
            // home+1 from the matching order_ipd row, and the date is the orderdate. Grouping by
            // an and codedrug gives one row per drug per admission with amount and price summed.
            strSQL += " select '' seq,(select concat('1',depart,'0') clinic from ipd.ipd where an=a.an and hn=a.hn  limit 1) clinic,(select home+1 from ipd.order_ipd where orderdate=a.orderdate and an=a.an and orderno=a.orderno limit 1) as use_status,"; strSQL += "d.std_24code,c.cost_per_unit,c.UnitName,c.model,b.cardid,concat(year(a.orderdate),'-',date_format(a.orderdate,'%m-%d')) s_regdate,a.hn,a.an,a.codedrug,a.namedrug,sum(a.amount) amount,sum(a.price) price,e.home,'' as cause,c.itemtype  from ipd.drug_order_ipd a " +
                " left join pt.pt b on a.hn=b.hn " +
                " left join hos.itemlist c on a.codedrug=c.itemcode " +
                " left join hos.itemto24code d on a.codedrug=d.drugcode " +
                "inner join ipd.order_ipd e on a.orderdate=e.orderdate and a.an=e.an and a.orderno=e.orderno " +
                "where a.an in (" + strAn + ") group by an,codedrug ";

                new datacenter().CreateTextFile("1dru_o.txt", strSQL, "", true);
            DataSet dsData = new DataSet();
            dsData = new bsql().BdsHimproServer(strSQL.ToLower(), "s");
            int i;
            i = dsData.Tables[0].Rows.Count;
            intAmo_query = i;
            if (dsData.Tables[0].Rows.Count != 0)
            {
                for (int ia = 0; ia < dsData.Tables[0].Rows.Count; ia++)
                {
                    String hcode = strPcuCode;
                    String an = dsData.Tables[0].Rows[ia]["an"].ToString().Trim();
                    String seq = dsData.Tables[0].Rows[ia]["seq"].ToString().Trim();
                    String hn = dsData.Tables[0].Rows[ia]["hn"].ToString().Trim();
                    String dateserv = dsData.Tables[0].Rows[ia]["s_regdate"].ToString().Trim();
                    String person_id = dsData.Tables[0].Rows[ia]["cardid"].ToString().Trim().Replace("-", "").Replace("_", "").Trim();
                    // The drug code, name, unit and pack go through escapeChar instead of vfpStr
                    // and are placed between quotes directly.
                    String did = new butil1().escapeChar(dsData.Tables[0].Rows[ia]["codedrug"].ToString().Trim()).Trim();
                    String drugcost = dsData.Tables[0].Rows[ia]["cost_per_unit"].ToString().Trim();
                    String std_24 = dsData.Tables[0].Rows[ia]["std_24code"].ToString().Trim();
                    // A missing 24-digit code becomes a single space. That space trims back to
                    // empty in the chk_24dru test below.
                    if (std_24 == "") std_24 = " ";
                    String diname = new butil1().escapeChar(dsData.Tables[0].Rows[ia]["namedrug"].ToString().Trim()).Trim();
                    String amount = dsData.Tables[0].Rows[ia]["AMOUNT"].ToString().Trim();

                    // Unit price is summed price divided by summed amount, or 0 when the amount is
                    // 0. A price of 120 over an amount of 4 gives 30.00.
                    String drugprice = (new butil1().strtonum(dsData.Tables[0].Rows[ia]["amount"].ToString().Trim()) == 0 ? 0 : new butil1().strtonum(dsData.Tables[0].Rows[ia]["price"].ToString().Trim()) / new butil1().strtonum(dsData.Tables[0].Rows[ia]["amount"].ToString().Trim())).ToString("0.00").Trim();
                    String unit = new butil1().escapeChar(dsData.Tables[0].Rows[ia]["UnitName"].ToString().Trim()).Trim();
                    String unit_pack = new butil1().escapeChar(dsData.Tables[0].Rows[ia]["model"].ToString().Trim()).Trim();
                    // DRUGREMARK is E followed by the cause when item_ned supplied one, otherwise
                    // empty.
                    String drugremark = new butil1().escapeChar(dsData.Tables[0].Rows[ia]["cause"].ToString().Trim()) != "" ? "E" + new butil1().escapeChar(dsData.Tables[0].Rows[ia]["cause"].ToString().Trim()).Trim() : "";

                    if (new butil1().strtonum(drugprice) == 0) drugprice = "0.00";

                    
                    String pa_no="";
                    String totcopay="0.00";
                    String use_status = dsData.Tables[0].Rows[ia]["use_status"].ToString().Trim();
                    // Appends four zeros and keeps four characters. 012 becomes 0120, an inpatient
                    // 1050 stays 1050, and an empty clinic becomes 0000.
                    String clinic = dsData.Tables[0].Rows[ia]["clinic"].ToString().Trim() + new string('0', 4).Substring(0, 4);
                    clinic = clinic.Substring(0, 4);
                    // Outpatient rows, which have no an, write an empty use_status.
                    if (an.Trim() == "") use_status = "";
                    String total = new butil1().strtonum(dsData.Tables[0].Rows[ia]["price"].ToString().Trim()).ToString("0.00").Trim();
                    String itemtype = dsData.Tables[0].Rows[ia]["itemtype"].ToString().Trim();

  
                        // When no unit cost is on file, DRUGCOST falls back to 70% of the unit
                        // price, so 30.00 gives 21.00.
                        if (new butil1().strtonum(drugcost) == 0)
                        {
                                drugcost = (new butil1().strtonum(drugprice) * 70 / 100).ToString("0.00").Trim();
                                if (new butil1().strtonum(drugcost) == 0) drugcost = "0.00";
                        }

                        String sigcode = "";
                        String sigtext = "";
                        String strSQL1 = "";
                        try
                        {
                            // The column list is lowercased before the values are appended, so the
                            // values keep their case. totcopay and total go in unquoted as
                            // numbers.
                            strSQL1 = "insert into dru" + strYYmm + "(HCODE,an,hn,DATE_SERV,PERSON_ID,DID,DIDNAME,AMOUNT,DRUGPRIC,UNIT,UNIT_PACK,DIDSTD,DRUGCOST,seq,clinic,DRUGREMARK,PA_NO,totcopay,use_status,total,sigcode,sigtext)".ToLower();
                            strSQL1 += "values('" + vfpStr(hcode) + "','" + vfpStr(an) + "','" + vfpStr(hn) + "',{^" + dateserv + "},'" + vfpStr(person_id) + "','" + did + "','" + diname.ToUpper() + "','" + vfpStr(amount) + "','" + drugprice + "','" + unit + "','" + unit_pack + "','" + vfpStr(std_24) + "','" + vfpStr(drugcost) + "','" + vfpStr(seq) + "','" + vfpStr(clinic) + "','" + drugremark.ToUpper() + "','" + pa_no + "',";
                            strSQL1 += totcopay + ",'" + vfpStr(use_status) + "'," + total + ",'" + sigcode + "','" + sigtext + "')";
                            // Write rules: ITEM_IN3 and ITEM_IN4 items are never written. With
                            // chk_24dru, only drugs with a non-blank 24-digit code are written.
                            // With chkdrug0, rows whose summed amount is 0 are skipped. With both
                            // ticked, a row needs a code and a non-zero amount.
                            if (chk_24dru.Checked == true)
                            {
                                if (std_24.Trim() != "")
                                {
                                    if (chkdrug0.Checked == true)
                                    {
                                        if (itemtype != "ITEM_IN3" && itemtype != "ITEM_IN4")
                                        {
                                            if (new butil1().strtonum(amount) != 0)   f16_exe(strSQL1.Replace("\r\n", ""));
                                        }
                                    }
                                    else
                                    {
                                        if (itemtype != "ITEM_IN3" && itemtype != "ITEM_IN4")
                                        {
                                            f16_exe(strSQL1.Replace("\r\n", ""));
                                        }
                                    }
 
                                }
                            }
                            else
                            {
                                if (chkdrug0.Checked == true)
                                {
                                    if (itemtype != "ITEM_IN3" && itemtype != "ITEM_IN4")
                                    {
                                        if (new butil1().strtonum(amount) != 0) f16_exe(strSQL1.Replace("\r\n", ""));
                                    }
                                }
                                else
                                {
                                    if (itemtype != "ITEM_IN3" && itemtype != "ITEM_IN4")
                                    {
                                        f16_exe(strSQL1.Replace("\r\n", ""));
                                    }
                                }
 
                            }
                        }
                        catch
                        {
                            // An exception while building or running the statement is logged to
                            // Err_dru_sql.txt, and the loop moves on to progress. In this stage
                            // the row reading above is not inside a try.
                            new datacenter().CreateTextFile("Err_dru_sql.txt", strSQL1, "", true);
                        }
                        try
                        {
                            this.Invoke(dlg_query_dru, ia);
                        }
                        catch
                        {
                        }
                        Thread.Sleep(1);
                    

                }

            }
            
           try
             {
                 // Puts "=" in txt_dru, which timer1_Tick treats as the end of the whole run.
                 this.Invoke(dlg_query_dru, intAmo_query);

             }
             catch
             {
             }
             try
             {
                 t_query_dru.Abort();
             }
             catch
             {
             }
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {

        }


        private void mskDate1_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        /// <summary>
        /// Enter, key value 13, refreshes the converted start date shown beside the box and moves
        /// focus to the end date.
        /// </summary>
        private void mskDate1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                txtDate1.Text = new butil1().ToTdateStr(new butil1().ToEdate(mskDate1.Text));
                mskDate2.Focus();
            }
        }

        /// <summary>
        /// Enter refreshes the converted end date and moves focus to the query button, so the dates
        /// can be entered and the run started from the keyboard.
        /// </summary>
        private void mskDate2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                txtDate2.Text = new butil1().ToTdateStr(new butil1().ToEdate(mskDate2.Text));
                btnQuery.Focus();
            }

        }
    }
}
