/*
 * Windows Forms screen that lets the user choose a date range and a set of record categories, then
 * runs each category's work on its own thread and shows its progress. The Load handler first
 * prepares the database: it seeds and cleans up hos.titles, adds columns, fills empty pricegroup
 * grhos codes, numbers users that have no userid, and then sets the default dates and checks the
 * top-level boxes. Each category has a matching set of members: a total counter, a DelegateSub, a
 * Thread, a DataSet, a TextBox, a ProgressBar and a CheckBox. For the person category,
 * start_person assigns dlg_person and starts t_person on run_person, and show_person writes a
 * count into txt_person and p_person. The delegate is assigned before the thread starts.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace chk_update_rep
{
    public partial class file43 : System.Windows.Forms.Form
    {
        /// <summary>
        /// The Load handler calls start on this instance first and shows its strHimproServer value
        /// in lblServer.
        /// </summary>
        datacenter dc1 = new datacenter();
        /// <summary>
        /// Set in the Load handler from GetHimPcuCode. If that call throws, the earlier value
        /// stays, which is empty unless the titles block already set it.
        /// </summary>
        string strPcuCode = "";
        int iyear = 0;
        string strDate1 = "";
        string strDate2 = "";
        string strTime = "";

        string strFileName = "";
        string strDataPath = "";
        DataSet dsc = new DataSet();
        string strConPtChornic = "";
        DataSet ds_title = new DataSet();

        string strClinicDmHt = "";
        /// <summary>
        /// Keeps its "0" default whenever chkclinic throws during Load, because that exception is
        /// swallowed.
        /// </summary>
        string strChkClinic = "0";

        /// <summary>
        /// Total record counts, one per category. intAmo_person is compared with the running count
        /// in show_person and is also used as p_person's Maximum, so it must be set before
        /// show_person is called with a non-zero count.
        /// </summary>
        int intAmo_person = 0;
        int intAmo_diag = 0;
        int intAmo_drug = 0;
        int intAmo_proced = 0;
        int intAmo_service = 0;
        int intAmo_anc = 0;
        int intAmo_fp = 0;
        int intAmo_postnatal = 0;
        int intAmo_newborncare = 0;
        int intAmo_surveil = 0;
        int intAmo_card = 0;
        int intAmo_chronic = 0;
        int intAmo_home = 0;
        int intAmo_address = 0;
        int intAmo_epi = 0;
        int intAmo_appoint = 0;
        int intAmo_nutri = 0;
        int intAmo_death = 0;
        int intAmo_women = 0;
        int intAmo_chronicfu = 0;
        int intAmo_labfu = 0;
        int intAmo_ncdscreen = 0;
        int intAmo_village = 0;
        int intAmo_labor = 0;
        int intAmo_provider = 0;
        int intAmo_disability = 0;
        int intAmo_drugallergy = 0;
        int intAmo_charge_opd = 0;
        int intAmo_admission = 0;
        int intAmo_charge_ipd = 0;
        int intAmo_diagnosis_ipd = 0;
        int intAmo_drug_ipd = 0;
        int intAmo_procedure_ipd = 0;
        int intAmo_accident = 0;
        int intAmo_community_service = 0;
        int intAmo_community_activity = 0;
        int intAmo_dental = 0;
        int intAmo_functional = 0;
        int intAmo_icf = 0;
        int intAmo_care_refer = 0;
        int intAmo_clinical_refer = 0;
        int intAmo_drug_refer = 0;
        int intAmo_investigation_refer = 0;
        int intAmo_procedure_refer = 0;
        int intAmo_refer_history = 0;
        int intAmo_refer_result = 0;
        int intAmo_specialpp = 0;
        int intAmo_rehabilitation = 0;
        int intAmo_prenatal = 0;
        int intAmo_newborn = 0;

        /// <summary>
        /// The single int parameter matches the show_ methods, such as show_person(int), so each
        /// dlg_ field can wrap one of them.
        /// </summary>
        private delegate void DelegateSub(int i);
        /// <summary>
        /// One delegate per category. dlg_person is assigned in start_person, before t_person
        /// starts, so it already refers to show_person whenever the thread's code reads it.
        /// </summary>
        DelegateSub dlg_person, dlg_diag, dlg_drug, dlg_proced, dlg_service,
            dlg_anc, dlg_fp, dlg_postnatal, dlg_newborncare, dlg_surveil,
            dlg_card, dlg_chronic, dlg_home, dlg_address, dlg_epi, dlg_appoint, dlg_nutri,
            dlg_death, dlg_women, dlg_chronicfu, dlg_labfu, dlg_ncdscreen,
            dlg_village, dlg_labor, dlg_provider,
            dlg_disability, dlg_drugallergy, dlg_charge_opd,
            dlg_admission, dlg_charge_ipd, dlg_diagnosis_ipd, dlg_drug_ipd, dlg_procedure_ipd,
            dlg_accident, dlg_community_service, dlg_community_activity, dlg_dental, dlg_functional,
            dlg_icf, dlg_care_refer, dlg_clinical_refer, dlg_drug_refer,
            dlg_investigation_refer, dlg_procedure_refer, dlg_refer_history,
            dlg_refer_result, dlg_specialpp, dlg_rehabilitation, dlg_prenatal, dlg_newborn;

        /// <summary>
        /// One thread per category, created and started by the matching start_ method. A new Thread
        /// is created on each start, replacing the previous reference.
        /// </summary>
        Thread t_person, t_diag, t_drug, t_proced, t_service,
            t_anc, t_fp, t_postnatal, t_newborncare, t_surveil,
            t_card, t_chronic, t_home, t_address, t_epi, t_appoint, t_nutri,
            t_death, t_women, t_chronicfu, t_labfu, t_ncdscreen,
            t_village, t_labor, t_provider, 
            t_disability, t_drugallergy, t_charge_opd,
            t_admission, t_charge_ipd, t_diagnosis_ipd, t_drug_ipd, t_procedure_ipd,
            t_accident, t_community_service, t_community_activity, t_dental, t_functional,
            t_icf, t_care_refer, t_clinical_refer, t_drug_refer, t_investigation_refer,
            t_procedure_refer, t_refer_history, t_refer_result, t_specialpp, t_rehabilitation,
            t_prenatal, t_newborn;

        /// <summary>
        /// One DataSet per category, named after the category it holds.
        /// </summary>
        DataSet ds_person, ds_diagnosis_opd, ds_drug, ds_proced, ds_service,
            ds_anc, ds_fp, ds_postnatal, ds_newborncare, ds_surveil, 
            ds_card, ds_chronic, ds_home, ds_address, ds_epi, ds_appoint, ds_nutri,
            ds_death, ds_women, ds_chronicfu, ds_labfu, ds_ncdscreen,
            ds_village, ds_labor, ds_provider,
             ds_disability, ds_drugallergy, ds_charge_opd,
            ds_admission, ds_charge_ipd, ds_diagnosis_ipd, ds_drug_ipd, ds_procedure_ipd,
            ds_accident, ds_community_service, ds_community_activity, ds_dental, ds_functional,
            ds_icf, ds_care_refer, ds_clinical_refer, ds_drug_refer, ds_investigation_refer,
            ds_procedure_refer, ds_refer_history, ds_refer_result,
            ds_specialpp, ds_rehabilitation,ds_prenatal, ds_newborn;

        private TextBox txt_surveil;
        private TextBox txt_card;
        private TextBox txt_newborncare;
        private TextBox txt_postnatal;
        private TextBox txt_fp;
        private TextBox txt_anc;
        private TextBox txt_service;
        private TextBox txt_proced;
        private TextBox txt_drug;
        private TextBox txt_diagnosis_opd;
        private TextBox txt_person;
        private TextBox txt_ncdscreen;
        private TextBox txt_labfu;
        private TextBox txt_chronicfu;
        private TextBox txt_women;
        private TextBox txt_death;
        private TextBox txt_nutri;
        private TextBox txt_appoint;
        private TextBox txt_epi;
        private TextBox txt_home;
        private TextBox txt_chronic;
        private Button btnQuery;
        private ProgressBar p_card;
        private ProgressBar p_surveil;
        private ProgressBar p_newborncare;
        private ProgressBar p_postnatal;
        private ProgressBar p_fp;
        private ProgressBar p_anc;
        private ProgressBar p_service;
        private ProgressBar p_proced;
        private ProgressBar p_drug;
        private ProgressBar p_diagnosis_opd;
        private ProgressBar p_person;
        private ProgressBar p_ncdscreen;
        private ProgressBar p_labfu;
        private ProgressBar p_chronicfu;
        private ProgressBar p_women;
        private ProgressBar p_death;
        private ProgressBar p_nutri;
        private ProgressBar p_appoint;
        private ProgressBar p_epi;
        private ProgressBar p_home;
        private ProgressBar p_chronic;
        /// <summary>
        /// Container for designer-created components. The form's disposal code can dispose
        /// components through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnExit;
        private MaskedTextBox mskDate2;
        private Label label1;
        private TextBox txtDate1;
        private MaskedTextBox mskDate1;
        private Label label2;
        private TextBox txtDate2;
        private System.Windows.Forms.Timer timer_chkFinish;
        private TextBox txt_start;
        private Label label3;
        private TextBox txt_end;
        private Label label4;
        private CheckBox chkChronicAll;
        private CheckBox checkDup;
        private Label label19;
        private Label lblServer;
        private ProgressBar p_village;
        private ProgressBar p_provider;
        private ProgressBar p_labor;
        private ProgressBar p_newborn;
        private TextBox txt_village;
        private TextBox txt_provider;
        private TextBox txt_labor;
        private TextBox txt_newborn;
        private ProgressBar p_dental;
        private ProgressBar p_community_activity;
        private ProgressBar p_community_service;
        private ProgressBar p_accident;
        private ProgressBar p_address;
        private ProgressBar p_procedure_ipd;
        private ProgressBar p_drug_ipd;
        private ProgressBar p_diagnosis_ipd;
        private ProgressBar p_charge_ipd;
        private ProgressBar p_admission;
        private ProgressBar p_charge_opd;
        private ProgressBar p_drugallergy;
        private ProgressBar p_disability;
        private TextBox txt_dental;
        private TextBox txt_community_activity;
        private TextBox txt_accident;
        private TextBox txt_community_service;
        private TextBox txt_address;
        private TextBox txt_procedure_ipd;
        private TextBox txt_drug_ipd;
        private TextBox txt_diagnosis_ipd;
        private TextBox txt_charge_ipd;
        private TextBox txt_admission;
        private TextBox txt_charge_opd;
        private TextBox txt_drugallergy;
        private TextBox txt_disability;
        private ProgressBar p_prenatal;
        private ProgressBar p_rehabilitation;
        private ProgressBar p_specialpp;
        private ProgressBar p_refer_result;
        private TextBox txt_prenatal;
        private TextBox txt_rehabilitation;
        private TextBox txt_specialpp;
        private TextBox txt_refer_result;
        private ProgressBar p_refer_history;
        private ProgressBar p_procedure_refer;
        private ProgressBar p_investigation_refer;
        private ProgressBar p_drug_refer;
        private ProgressBar p_clinical_refer;
        private ProgressBar p_care_refer;
        private ProgressBar p_icf;
        private ProgressBar p_functional;
        private TextBox txt_refer_history;
        private TextBox txt_procedure_refer;
        private TextBox txt_investigation_refer;
        private TextBox txt_drug_refer;
        private TextBox txt_clinical_refer;
        private TextBox txt_care_refer;
        private TextBox txt_icf;
        private TextBox txt_functional;
        private CheckBox check_person;
        private CheckBox check_diagnosis_opd;
        private CheckBox check_drug_opd;
        private CheckBox check_procedure_opd;
        private CheckBox check_service;
        private CheckBox check_anc;
        private CheckBox check_fp;
        private CheckBox check_card;
        private CheckBox check_chronic;
        private CheckBox check_home;
        private CheckBox check_address;
        private CheckBox check_epi;
        private CheckBox check_appointment;
        private CheckBox check_surveillance;
        private CheckBox check_nutrition;
        private CheckBox check_postnatal;
        private CheckBox check_death;
        private CheckBox check_newborncare;
        private CheckBox check_women;
        private CheckBox check_chronicfu;
        private CheckBox check_labfu;
        private CheckBox check_ncdscreen;
        private CheckBox check_village;
        private CheckBox check_newborn;
        private CheckBox check_labor;
        private CheckBox check_disability;
        private CheckBox check_drugallergy;
        private CheckBox check_charge_opd;
        private CheckBox check_admission;
        private CheckBox check_charge_ipd;
        private CheckBox check_diagnosis_ipd;
        private CheckBox check_drug_ipd;
        private CheckBox check_procedure_ipd;
        private CheckBox check_accident;
        private CheckBox check_community_service;
        private CheckBox check_community_activity;
        private CheckBox check_dental;
        private CheckBox check_functional;
        private CheckBox check_icf;
        private CheckBox check_care_refer;
        private CheckBox check_clinical_refer;
        private CheckBox check_drug_refer;
        private CheckBox check_investigation_refer;
        private CheckBox check_procedure_refer;
        private CheckBox check_refer_history;
        private CheckBox check_refer_result;
        private CheckBox check_specialpp;
        private CheckBox check_rehabilitation;
        private CheckBox check_prenatal;
        private CheckBox check_provider;
        private Button btn_NoSelect;
        private Button btn_Select;
        private CheckBox check_zip;
        private CheckBox chk_typearea;
        private CheckBox chk_pop;
        private CheckBox chk_send2hdc;
        private ComboBox cbo_amopop;

        /// <summary>
        /// InitializeComponent creates every control field listed above. Those fields stay null
        /// until it has run, so the Load handler depends on it.
        /// </summary>
        public file43()
        {
            InitializeComponent();
        }
        
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Enter converts the masked text with ToEdate and then ToTdateStr, shows the result in
        /// txtDate1, and moves focus to the second date. This gives a keyboard path of first date,
        /// then second date, then btnQuery.
        /// </summary>
        private void mskDate1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
             if (e.KeyChar == '\r') {
                 txtDate1.Text = new butil1().ToTdateStr(new butil1().ToEdate(mskDate1.Text));
                 mskDate2.Focus();
             }
        }

        private void mskDate2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same conversion as the first date field, but it writes txtDate2 and then moves focus
            // to the query button.
            if (e.KeyChar == '\r')
            {
                txtDate2.Text = new butil1().ToTdateStr(new butil1().ToEdate(mskDate2.Text));
                btnQuery.Focus();
            }
        }
        
        private void mskDate1_MaskInputRejected(object sender, System.Windows.Forms.MaskInputRejectedEventArgs e)
        {

        }

        private void mskDate2_MaskInputRejected(object sender, System.Windows.Forms.MaskInputRejectedEventArgs e)
        {

        }

        private void p_surveil_Click(object sender, System.EventArgs e)
        {

        }
        
        /// <summary>
        /// Runs once when the form loads, in a fixed order: server label, title seeding, schema
        /// additions, pricegroup fill, userid numbering, unit codes, default dates, and finally the
        /// checkbox defaults. The try blocks with empty catches let any of those steps fail without
        /// stopping the rest.
        /// </summary>
        private void file21_56_Load(object sender, System.EventArgs e)
        {
            dc1.start();
            lblServer.Text = dc1.strHimproServer;
             // This result drives the title-seeding branch. Rows[0] is read directly, so
             // hos.titles must return at least one row.
             DataSet ds = new bsql().BdsHimproServer("select * from hos.titles", "s");
            cbo_amopop.SelectedIndex = 0;

            // The seeding block runs only when the first returned title code starts with "T".
            if(ds.Tables[0].Rows[0]["code"].ToString().Substring(0, 1)=="T")
            {
                // Looked up here because the inserts below write it into every seeded title row.
                try { strPcuCode = new datacenter().GetHimPcuCode(); }
                catch {};

                DataSet dstitle = new DataSet();
                // The relative path is resolved against the process's current directory, not the
                // executable's folder.
                dstitle.ReadXml("title43.xml");
                for (int x = 0; x < dstitle.Tables[0].Rows.Count; x++)
                {
                    // MySQL INSERT IGNORE skips rows that would duplicate an existing key, so
                    // repeated loads do not fail on titles already present. showlist takes the row
                    // index x, so the list order follows the XML order: the third XML row gets
                    // showlist 2. Each text value goes through EscapeString before it is
                    // concatenated.
                    string sqlt = "insert ignore into hos.titles(pcucode,code,name,sex,showlist) values('" + MySqlHelper.EscapeString(strPcuCode) +
                    "','" + MySqlHelper.EscapeString(dstitle.Tables[0].Rows[x]["code"].ToString()) +
                    "','" + MySqlHelper.EscapeString(dstitle.Tables[0].Rows[x]["name"].ToString()) +
                    "','" + MySqlHelper.EscapeString(dstitle.Tables[0].Rows[x]["sex"].ToString()) +
                    "'," + x.ToString() + ")";
                    new bsql().mycmdhimpro(sqlt);
                }

                // Any exception from the ALTER is swallowed. A failing ALTER, for example one on a
                // column that already exists, therefore does not stop the load, and the same step
                // can run on every load.
                try { new bsql().mycmdhimpro("alter table opd.anc add ancplace varchar(10) after pilot"); }
                catch { };
                try { new bsql().mycmdhimpro("alter table pcu.anc add ancplace varchar(10) after pilot"); }
                catch { };

                // Adds two columns in one ALTER statement. If the statement fails, neither column
                // is reported and the load continues.
                try { new bsql().mycmdhimpro("alter table pt.ptallergy add symptom varchar(2) after time_scr,add informant varchar(2) after symptom"); }
                catch { };

                // Runs after the seeding. Once the rows whose code starts with T are gone, a later
                // load re-enters this block only if the first row returned still starts with T.
                new bsql().mycmdhimpro("delete from hos.titles  where left(code,1)='T' ");
            }

            // Fills hos.pricegroup.grhos from the first character of nhso_group after lpad to
            // width 2 with "0". Digits 1 to 9 give '01' to '09', and letters A to G give '10' to
            // '16'. For example, a padded value starting with "C" is stored as grhos '12'.
            DataSet ds2 = new bsql().BdsHimproServer("select code,nhso_group from hos.pricegroup", "p");
            for (int i2 = 0; i2 < ds2.Tables[0].Rows.Count; i2++)
            {
                // The sixteen tests compare the same first character against different values, so
                // at most one UPDATE runs per row. The grhos='' condition means existing non-empty
                // codes are never overwritten.
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "1")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='01' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "2")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='02' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "3")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='03' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "4")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='04' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "5")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='05' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "6")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='06' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "7")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='07' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "8")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='08' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "9")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='09' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "A")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='10' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "B")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='11' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "C")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='12' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "D")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='13' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "E")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='14' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "F")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='15' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
                if (new butil1().lpad(ds2.Tables[0].Rows[i2]["nhso_group"].ToString(), "0", 2).Substring(0, 1) == "G")
                    new bsql().mycmdhimpro("update hos.pricegroup set grhos='16' where code='" + MySqlHelper.EscapeString(ds2.Tables[0].Rows[i2]["code"].ToString()) + "' and grhos='' ");
            }
            // Adds the userid column when it is missing. The exception raised on later loads, when
            // the column already exists, is swallowed.
            try { new bsql().mycmdhimpro("alter table hosdata.user add userid int after username"); }
            catch { };

            // Every user whose userid is null or 0 gets the next number. MAX(userid)+1 is
            // re-queried on each pass, so every pass sees the number the previous pass assigned.
            DataSet ds3 = new DataSet();
            ds3 = new bsql().BdsHimproServer("select userid,userlogin from hosdata.user where userid is null or userid=0", "u");
            for (int i3 = 0; i3 < ds3.Tables[0].Rows.Count; i3++)
            {
                int imax = 0;
                // When no user has a userid yet, MAX returns NULL and the column reads as "",
                // which gives 1. Otherwise the next value follows: if the highest userid is 7, the
                // two users waiting here get 8 and then 9. Convert.ToInt16 limits the parsed value
                // to the Int16 range.
                DataSet ds4 = new bsql().BdsHimproServer("select max(userid)+1 imax from hosdata.user", "u");
                if (ds4.Tables[0].Rows[0]["imax"].ToString() == "") imax = 1;
                else imax = Convert.ToInt16(ds4.Tables[0].Rows[0]["imax"].ToString());
                // The match is by userlogin, so rows that share a login all receive the same
                // number.
                new bsql().mycmdhimpro("update hosdata.user set userid=" + imax + " where userlogin='" + MySqlHelper.EscapeString(ds3.Tables[0].Rows[i3]["userlogin"].ToString()) + "' ");
            }

            // Queried again here because the titles branch runs only on some loads. If the call
            // throws, strPcuCode keeps whatever it held before.
            try { strPcuCode = new datacenter().GetHimPcuCode();}
            catch{};

            try { strChkClinic = new datacenter().chkclinic();}
            catch{};


            // Replaces the first two characters of today's ToTdate string with "01". If ToTdate
            // starts with a two-digit day, this gives the first day of the current month. Each
            // masked value is then converted the same way the Enter key handlers convert it, so
            // txtDate1 and txtDate2 match the masks from the start.
            mskDate1.Text = "01" + new butil1().ToTdate(System.DateTime.Now).Substring(2);
             txtDate1.Text = new butil1().ToTdateStr(new butil1().ToEdate(mskDate1.Text));
             mskDate2.Text = new butil1().ToTdate(System.DateTime.Now);
             txtDate2.Text = new butil1().ToTdateStr(new butil1().ToEdate(mskDate2.Text));
             // A separate instance is started only while its strHimproServer is empty. lblServer
             // is then overwritten with that value. If this throws, the label keeps the text set
             // at the start of Load.
             datacenter dc2 = new datacenter();
             try
             {
                 if (dc2.strHimproServer == "")
                 {
                     dc2.start();
                     lblServer.Text = dc2.strHimproServer;
                 }
             }
             catch { }

             // A static field is set here so that code outside this form can read the unit code. A
             // failure leaves its previous value.
             try { bglobal.pubhoscode = new datacenter().GetHimPcuCode(); }
             catch { }

             // Only controls placed directly on the form are visited. Check boxes inside a
             // container control are not reached by this loop and keep their designer state.
             foreach (Control ctrl1 in this.Controls)
             {
                 CheckBox c1 = ctrl1 as CheckBox;
                 if (c1 != null)
                 {
                     c1.Checked = true;
                 }
             }
             // This must come after the loop, which would otherwise leave chk_send2hdc checked
             // along with every other top-level box.
             chk_send2hdc.Checked = false;

        }
        /// <summary>
        /// The delegate is assigned first so the worker can use dlg_person as soon as it starts.
        /// Exceptions from creating or starting the thread are swallowed. A Thread created this way
        /// is a foreground thread by default, so the process stays alive until run_person returns.
        /// </summary>
        private void start_person()
        {
            dlg_person = new DelegateSub(show_person);
            try { t_person = new Thread(new ThreadStart(run_person)); }
            catch { };
            try { t_person.Start(); }
            catch { };

        }
        /// <summary>
        /// Shows the progress of the person category. When i equals intAmo_person the text reads "=
        /// " plus the total. Otherwise it shows the count against the total, so i = 1234 with a
        /// total of 5000 shows "1,234 / 5,000" with the bar at 1234 of 5000. show_person writes to
        /// controls, so it must run on the UI thread, and dlg_person wraps it in a form that
        /// Control.Invoke accepts.
        /// </summary>
        private void show_person(int i)
        {
            if (i == intAmo_person)
            {
                txt_person.Text = "= " + i.ToString("#,##0");
            }
            else
            {
                txt_person.Text = i.ToString("#,##0") + " / " + intAmo_person.ToString("#,##0");
            }
            // Maximum is set before Value so that a grown total is in place before the new count
            // is assigned. ProgressBar throws ArgumentOutOfRangeException when Value is outside
            // the Minimum to Maximum range, which is the case for a count above intAmo_person.
            p_person.Maximum = intAmo_person;
            p_person.Value = i;
        }
    }

}
