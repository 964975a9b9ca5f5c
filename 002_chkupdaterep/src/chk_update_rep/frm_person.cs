/*
 * Shows one person's record in a WinForms form, looked up by the text in the public txt_pid box.
 * InitializeComponent builds four group boxes of code and text fields plus action buttons, and
 * enables timer_start. On the first tick the timer turns itself off and calls show_data. show_data
 * queries pcu.person by p_code and, when a row is found, copies today's date, the hospital code
 * held in bglobal.pubhoscode and the row's columns into the boxes. It then runs a second query on
 * pt.pt with the same key, and bt_exit closes the form.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using MySql.Data.MySqlClient;

namespace chk_update_rep
{
    /// <summary>
    /// The form keeps no state of its own beyond its controls: show_data reads the key from txt_pid
    /// and writes results straight into the other boxes, so txt_pid must hold the key before the
    /// timer's first tick.
    /// </summary>
    public class frm_person : Form
    {

        #region Methods

        /// <summary>
        /// InitializeComponent enables timer_start, so the lookup is scheduled from construction.
        /// The tick arrives through the message loop, so code that creates the form can still set
        /// txt_pid before show_data runs.
        /// </summary>
        public frm_person()
        {
            InitializeComponent();
        }

        private void frm_person_Load(object sender, EventArgs e)
        {
         
        }

        private void bt_exit_Click(object sender, EventArgs e)
        {
            // Nothing on the form is written back before it closes.
            this.Close();
        }

        private void timer_start_Tick(object sender, EventArgs e)
        {

            // Turning the timer off first makes the lookup run once. Without it, show_data would
            // repeat at every interval: about every 100 ms with the default Interval, which is not
            // set here.
            timer_start.Enabled = false;
            show_data();

        }

        private void show_data()
        {

             DataSet ds = new DataSet();
             // The key is passed through MySqlHelper.EscapeString before it is placed inside the
             // single quotes of the SQL text, so a quote in txt_pid does not end the literal. This
             // call passes "s" as the second argument, where the pt.pt query below passes an empty
             // string.
             ds = new bsql().BdsHimproServer("select * from pcu.person where p_code='"+MySqlHelper.EscapeString(txt_pid.Text)+"'",  "s"  ); 
            // Tables[0] is read without a check, so the call must return a DataSet with at least
            // one table. With no match nothing is written and every box keeps what it held; with
            // several matches only the first row is used.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // msk_date (mask ##/##/####) and txt_date_char both show today's date, through the
                // same two butil1 conversions that are used for the birthdate.
                msk_date.Text = new butil1().ToTdate(DateTime.Now);
                txt_date_char.Text = new butil1().ToTdateStr(DateTime.Now);
                  txt_hospcode.Text =bglobal.pubhoscode;
                  // The HN box gets the lookup key itself, not a column of the row.
                  txt_hn.Text = txt_pid.Text;
                  txt_prename.Text  = ds.Tables[0].Rows[0]["prename"].ToString();
                  txt_name.Text = ds.Tables[0].Rows[0]["fname"].ToString();
                  txt_lname.Text =  ds.Tables[0].Rows[0]["lname"].ToString();
                  txt_hid.Text =  ds.Tables[0].Rows[0]["h_code"].ToString();
                  txt_cid.Text =  ds.Tables[0].Rows[0]["id_card"].ToString();
                  // Column values go into the narrow txt_code_* boxes, and the description boxes
                  // beside them, such as txt_sex, are not filled here. A NULL column gives an
                  // empty string through ToString.
                  txt_code_sex.Text = ds.Tables[0].Rows[0]["sex"].ToString();
                  // The birthdate round-trips through ToString and Convert.ToDateTime, so it is
                  // parsed with the current culture. A NULL birthdate becomes an empty string,
                  // so both birth date fields are skipped in that case.
                  if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["birthdate"].ToString()))
                  {
                  // Each of these two lines converts the column again. A non-empty value passes
                  // the check above, but if Convert.ToDateTime cannot parse it under the current
                  // culture, the call throws.
                  msk_birth.Text = new butil1().ToTdate(Convert.ToDateTime(ds.Tables[0].Rows[0]["birthdate"].ToString()));
                txt_birth_char.Text = new butil1().ToTdateStr(Convert.ToDateTime(ds.Tables[0].Rows[0]["birthdate"].ToString()));
                  }
                  
                  txt_code_abogroup.Text = ds.Tables[0].Rows[0]["blood_group"].ToString();
                  txt_code_rhgroup.Text = ds.Tables[0].Rows[0]["blood_rh"].ToString();
                  txt_code_race.Text  = ds.Tables[0].Rows[0]["origin"].ToString();
                  txt_code_nation.Text = ds.Tables[0].Rows[0]["nation"].ToString();
                  txt_code_religion.Text =    ds.Tables[0].Rows[0]["relig"].ToString();
                  
                // discharge and labor go into the wide description boxes txt_discharge and
                // txt_labor, while txt_code_labor is left untouched.
                txt_code_typearea.Text  =     ds.Tables[0].Rows[0]["typearea"].ToString();
                  txt_code_vstatus.Text    =   ds.Tables[0].Rows[0]["vstatus"].ToString();
                  txt_discharge.Text     =    ds.Tables[0].Rows[0]["discharge"].ToString();
                  txt_labor.Text     =   ds.Tables[0].Rows[0]["labor"].ToString();
                
                  // occu fills only the old-code occupation box, and txt_code_occupation_new keeps
                  // whatever it held.
                  txt_code_occupation_old.Text  =  ds.Tables[0].Rows[0]["occu"].ToString();
                  txt_code_education .Text   =   ds.Tables[0].Rows[0]["edu"].ToString();
                  txt_code_mstatus.Text   =   ds.Tables[0].Rows[0]["mari_stat"].ToString();

                  txt_code_fstatus.Text = ds.Tables[0].Rows[0]["position_family"].ToString();


                  DataSet ds1 = new DataSet();
                  ds1 = new bsql().BdsHimproServer("select * from pt.pt where hn='"+MySqlHelper.EscapeString(txt_pid.Text)+"'", ""); 
                  if (ds1.Tables[0].Rows.Count > 0)
                  {

                   
                  }
                 
            }
        }

        private void bt_add_Click(object sender, EventArgs e)
        {

          
        }

        


        #endregion


        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds timer_start, which was created with this.components, so disposing
            // the container also disposes the timer. The controls are disposed through
            // base.Dispose as children of the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbox_1 = new System.Windows.Forms.GroupBox();
            this.msk_date = new System.Windows.Forms.MaskedTextBox();
            this.bt_brows_hospcode = new System.Windows.Forms.Button();
            this.txt_hospname = new System.Windows.Forms.TextBox();
            this.txt_passport = new System.Windows.Forms.TextBox();
            this.lbl_passport = new System.Windows.Forms.Label();
            this.txt_pid = new System.Windows.Forms.TextBox();
            this.lbl_pid = new System.Windows.Forms.Label();
            this.txt_hn = new System.Windows.Forms.TextBox();
            this.lbl_hn = new System.Windows.Forms.Label();
            this.txt_hid = new System.Windows.Forms.TextBox();
            this.lbl_hid = new System.Windows.Forms.Label();
            this.txt_hospcode = new System.Windows.Forms.TextBox();
            this.lbl_hospcode = new System.Windows.Forms.Label();
            this.txt_date_char = new System.Windows.Forms.TextBox();
            this.lbl_date = new System.Windows.Forms.Label();
            this.txt_cid = new System.Windows.Forms.TextBox();
            this.lbl_cid = new System.Windows.Forms.Label();
            this.txt_labor = new System.Windows.Forms.TextBox();
            this.lbl_labor = new System.Windows.Forms.Label();
            this.gbox_2 = new System.Windows.Forms.GroupBox();
            this.msk_birth = new System.Windows.Forms.MaskedTextBox();
            this.txt_code_occupation_old = new System.Windows.Forms.TextBox();
            this.txt_code_occupation_new = new System.Windows.Forms.TextBox();
            this.txt_code_education = new System.Windows.Forms.TextBox();
            this.txt_code_nation = new System.Windows.Forms.TextBox();
            this.txt_code_religion = new System.Windows.Forms.TextBox();
            this.txt_code_race = new System.Windows.Forms.TextBox();
            this.txt_code_rhgroup = new System.Windows.Forms.TextBox();
            this.txt_code_abogroup = new System.Windows.Forms.TextBox();
            this.lbl_age_ymd = new System.Windows.Forms.Label();
            this.txt_code_sex = new System.Windows.Forms.TextBox();
            this.txt_code_prename = new System.Windows.Forms.TextBox();
            this.bt_brows_pic = new System.Windows.Forms.Button();
            this.bt_take_photo = new System.Windows.Forms.Button();
            this.picbox = new System.Windows.Forms.PictureBox();
            this.bt_brows_occupation_new = new System.Windows.Forms.Button();
            this.txt_occupation_new = new System.Windows.Forms.TextBox();
            this.lbl_occupation_new = new System.Windows.Forms.Label();
            this.bt_brows_occupation_old = new System.Windows.Forms.Button();
            this.txt_occupation_old = new System.Windows.Forms.TextBox();
            this.lbl_occupation_old = new System.Windows.Forms.Label();
            this.bt_brows_education = new System.Windows.Forms.Button();
            this.bt_brows_rhgroup = new System.Windows.Forms.Button();
            this.txt_rhgroup = new System.Windows.Forms.TextBox();
            this.bt_brows_abogroup = new System.Windows.Forms.Button();
            this.txt_abogroup = new System.Windows.Forms.TextBox();
            this.bt_brows_sex = new System.Windows.Forms.Button();
            this.txt_sex = new System.Windows.Forms.TextBox();
            this.bt_brows_religion = new System.Windows.Forms.Button();
            this.txt_religion = new System.Windows.Forms.TextBox();
            this.bt_brows_prename = new System.Windows.Forms.Button();
            this.txt_prename = new System.Windows.Forms.TextBox();
            this.lbl_rhgroup = new System.Windows.Forms.Label();
            this.lbl_abogroup = new System.Windows.Forms.Label();
            this.txt_education = new System.Windows.Forms.TextBox();
            this.lbl_education = new System.Windows.Forms.Label();
            this.bt_brows_nation = new System.Windows.Forms.Button();
            this.bt_brows_race = new System.Windows.Forms.Button();
            this.lbl_religion = new System.Windows.Forms.Label();
            this.txt_aged = new System.Windows.Forms.TextBox();
            this.txt_agem = new System.Windows.Forms.TextBox();
            this.txt_agey = new System.Windows.Forms.TextBox();
            this.lbl_sex = new System.Windows.Forms.Label();
            this.txt_nation = new System.Windows.Forms.TextBox();
            this.lbl_nation = new System.Windows.Forms.Label();
            this.txt_race = new System.Windows.Forms.TextBox();
            this.lbl_race = new System.Windows.Forms.Label();
            this.txt_birth_char = new System.Windows.Forms.TextBox();
            this.lbl_birth = new System.Windows.Forms.Label();
            this.txt_lname = new System.Windows.Forms.TextBox();
            this.lbl_lname = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.lbl_name = new System.Windows.Forms.Label();
            this.lbl_prename = new System.Windows.Forms.Label();
            this.lbl_mstatus = new System.Windows.Forms.Label();
            this.txt_mstatus = new System.Windows.Forms.TextBox();
            this.bt_brows_mstatus = new System.Windows.Forms.Button();
            this.lbl_fstatus = new System.Windows.Forms.Label();
            this.txt_fstatus = new System.Windows.Forms.TextBox();
            this.bt_brows_fstatus = new System.Windows.Forms.Button();
            this.bt_brows_vstatus = new System.Windows.Forms.Button();
            this.txt_vstatus = new System.Windows.Forms.TextBox();
            this.lbl_vstatus = new System.Windows.Forms.Label();
            this.gbox_3 = new System.Windows.Forms.GroupBox();
            this.txt_code_vstatus = new System.Windows.Forms.TextBox();
            this.txt_code_fstatus = new System.Windows.Forms.TextBox();
            this.txt_code_mstatus = new System.Windows.Forms.TextBox();
            this.txt_code_mother_prename = new System.Windows.Forms.TextBox();
            this.txt_code_father_prename = new System.Windows.Forms.TextBox();
            this.txt_code_spouse_prename = new System.Windows.Forms.TextBox();
            this.txt_spouse_cid = new System.Windows.Forms.TextBox();
            this.lbl_spouse_cid = new System.Windows.Forms.Label();
            this.bt_brows_mother_prename = new System.Windows.Forms.Button();
            this.txt_mother_prename = new System.Windows.Forms.TextBox();
            this.txt_mother_lname = new System.Windows.Forms.TextBox();
            this.lbl_mother_lname = new System.Windows.Forms.Label();
            this.txt_mother_name = new System.Windows.Forms.TextBox();
            this.lbl_mother_name = new System.Windows.Forms.Label();
            this.lbl_mother = new System.Windows.Forms.Label();
            this.txt_mother_cid = new System.Windows.Forms.TextBox();
            this.lbl_mother_cid = new System.Windows.Forms.Label();
            this.bt_brows_father_prename = new System.Windows.Forms.Button();
            this.txt_father_prename = new System.Windows.Forms.TextBox();
            this.txt_father_lname = new System.Windows.Forms.TextBox();
            this.lbl_father_lname = new System.Windows.Forms.Label();
            this.txt_father_name = new System.Windows.Forms.TextBox();
            this.lbl_father_name = new System.Windows.Forms.Label();
            this.lbl_father = new System.Windows.Forms.Label();
            this.txt_father_cid = new System.Windows.Forms.TextBox();
            this.lbl_father_cid = new System.Windows.Forms.Label();
            this.bt_brows_spouse_prename = new System.Windows.Forms.Button();
            this.txt_spouse_prename = new System.Windows.Forms.TextBox();
            this.txt_spouse_lname = new System.Windows.Forms.TextBox();
            this.lbl_spouse_lname = new System.Windows.Forms.Label();
            this.txt_spouse_name = new System.Windows.Forms.TextBox();
            this.lbl_spouse_name = new System.Windows.Forms.Label();
            this.lbl_spouse = new System.Windows.Forms.Label();
            this.gbox_4 = new System.Windows.Forms.GroupBox();
            this.msk_movein = new System.Windows.Forms.MaskedTextBox();
            this.txt_code_labor = new System.Windows.Forms.TextBox();
            this.txt_code_typearea = new System.Windows.Forms.TextBox();
            this.txt_d_update_char = new System.Windows.Forms.TextBox();
            this.lbl_ddischarge_char = new System.Windows.Forms.TextBox();
            this.txt_d_update = new System.Windows.Forms.TextBox();
            this.txt_ddischarge = new System.Windows.Forms.TextBox();
            this.lbl_d_update = new System.Windows.Forms.Label();
            this.lbl_ddischarge = new System.Windows.Forms.Label();
            this.txt_discharge = new System.Windows.Forms.TextBox();
            this.lbl_discharge = new System.Windows.Forms.Label();
            this.bt_brows_discharge = new System.Windows.Forms.Button();
            this.bt_brows_labor = new System.Windows.Forms.Button();
            this.txt_movein_char = new System.Windows.Forms.TextBox();
            this.lbl_movein = new System.Windows.Forms.Label();
            this.txt_typearea = new System.Windows.Forms.TextBox();
            this.lbl_typearea = new System.Windows.Forms.Label();
            this.bt_brows_typearea = new System.Windows.Forms.Button();
            this.bt_add = new System.Windows.Forms.Button();
            this.bt_edit = new System.Windows.Forms.Button();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_exit = new System.Windows.Forms.Button();
            this.lbl_creater = new System.Windows.Forms.Label();
            this.timer_start = new System.Windows.Forms.Timer(this.components);
            this.gbox_1.SuspendLayout();
            this.gbox_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).BeginInit();
            this.gbox_3.SuspendLayout();
            this.gbox_4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbox_1
            // 
            this.gbox_1.AutoSize = true;
            this.gbox_1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.gbox_1.Controls.Add(this.msk_date);
            this.gbox_1.Controls.Add(this.bt_brows_hospcode);
            this.gbox_1.Controls.Add(this.txt_hospname);
            this.gbox_1.Controls.Add(this.txt_passport);
            this.gbox_1.Controls.Add(this.lbl_passport);
            this.gbox_1.Controls.Add(this.txt_pid);
            this.gbox_1.Controls.Add(this.lbl_pid);
            this.gbox_1.Controls.Add(this.txt_hn);
            this.gbox_1.Controls.Add(this.lbl_hn);
            this.gbox_1.Controls.Add(this.txt_hid);
            this.gbox_1.Controls.Add(this.lbl_hid);
            this.gbox_1.Controls.Add(this.txt_hospcode);
            this.gbox_1.Controls.Add(this.lbl_hospcode);
            this.gbox_1.Controls.Add(this.txt_date_char);
            this.gbox_1.Controls.Add(this.lbl_date);
            this.gbox_1.Controls.Add(this.txt_cid);
            this.gbox_1.Controls.Add(this.lbl_cid);
            this.gbox_1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.gbox_1.Location = new System.Drawing.Point(14, 4);
            this.gbox_1.Margin = new System.Windows.Forms.Padding(4);
            this.gbox_1.Name = "gbox_1";
            this.gbox_1.Padding = new System.Windows.Forms.Padding(4);
            this.gbox_1.Size = new System.Drawing.Size(945, 127);
            this.gbox_1.TabIndex = 0;
            this.gbox_1.TabStop = false;
            this.gbox_1.Text = "[ ส่วนที่ 1 ข้อมูลทะเบียน ]";
            // 
            // msk_date
            // 
            this.msk_date.Location = new System.Drawing.Point(111, 21);
            this.msk_date.Mask = "##/##/####";
            this.msk_date.Name = "msk_date";
            this.msk_date.Size = new System.Drawing.Size(87, 21);
            this.msk_date.TabIndex = 17;
            // 
            // bt_brows_hospcode
            // 
            this.bt_brows_hospcode.Location = new System.Drawing.Point(374, 51);
            this.bt_brows_hospcode.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_hospcode.Name = "bt_brows_hospcode";
            this.bt_brows_hospcode.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_hospcode.TabIndex = 10;
            this.bt_brows_hospcode.Text = "...";
            this.bt_brows_hospcode.UseVisualStyleBackColor = true;
            // 
            // txt_hospname
            // 
            this.txt_hospname.BackColor = System.Drawing.SystemColors.Info;
            this.txt_hospname.ForeColor = System.Drawing.Color.Crimson;
            this.txt_hospname.Location = new System.Drawing.Point(200, 52);
            this.txt_hospname.Margin = new System.Windows.Forms.Padding(4);
            this.txt_hospname.Name = "txt_hospname";
            this.txt_hospname.Size = new System.Drawing.Size(175, 21);
            this.txt_hospname.TabIndex = 9;
            this.txt_hospname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_passport
            // 
            this.txt_passport.ForeColor = System.Drawing.Color.Blue;
            this.txt_passport.Location = new System.Drawing.Point(813, 22);
            this.txt_passport.Margin = new System.Windows.Forms.Padding(4);
            this.txt_passport.Name = "txt_passport";
            this.txt_passport.Size = new System.Drawing.Size(116, 21);
            this.txt_passport.TabIndex = 6;
            this.txt_passport.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_passport
            // 
            this.lbl_passport.AutoSize = true;
            this.lbl_passport.Location = new System.Drawing.Point(718, 30);
            this.lbl_passport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_passport.Name = "lbl_passport";
            this.lbl_passport.Size = new System.Drawing.Size(83, 15);
            this.lbl_passport.TabIndex = 5;
            this.lbl_passport.Text = "เลขที่ Passport";
            // 
            // txt_pid
            // 
            this.txt_pid.ForeColor = System.Drawing.Color.Blue;
            this.txt_pid.Location = new System.Drawing.Point(813, 52);
            this.txt_pid.Margin = new System.Windows.Forms.Padding(4);
            this.txt_pid.Name = "txt_pid";
            this.txt_pid.Size = new System.Drawing.Size(116, 21);
            this.txt_pid.TabIndex = 14;
            this.txt_pid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_pid
            // 
            this.lbl_pid.AutoSize = true;
            this.lbl_pid.Location = new System.Drawing.Point(690, 60);
            this.lbl_pid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_pid.Name = "lbl_pid";
            this.lbl_pid.Size = new System.Drawing.Size(104, 15);
            this.lbl_pid.TabIndex = 13;
            this.lbl_pid.Text = "ทะเบียนบุคคล (PID)";
            // 
            // txt_hn
            // 
            this.txt_hn.ForeColor = System.Drawing.Color.Blue;
            this.txt_hn.Location = new System.Drawing.Point(538, 52);
            this.txt_hn.Margin = new System.Windows.Forms.Padding(4);
            this.txt_hn.Name = "txt_hn";
            this.txt_hn.Size = new System.Drawing.Size(87, 21);
            this.txt_hn.TabIndex = 12;
            this.txt_hn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_hn
            // 
            this.lbl_hn.AutoSize = true;
            this.lbl_hn.Location = new System.Drawing.Point(410, 60);
            this.lbl_hn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_hn.Name = "lbl_hn";
            this.lbl_hn.Size = new System.Drawing.Size(109, 15);
            this.lbl_hn.TabIndex = 11;
            this.lbl_hn.Text = "เลขที่ผู้ป่วยนอก (HN)";
            // 
            // txt_hid
            // 
            this.txt_hid.ForeColor = System.Drawing.Color.Blue;
            this.txt_hid.Location = new System.Drawing.Point(111, 82);
            this.txt_hid.Margin = new System.Windows.Forms.Padding(4);
            this.txt_hid.Name = "txt_hid";
            this.txt_hid.Size = new System.Drawing.Size(89, 21);
            this.txt_hid.TabIndex = 16;
            this.txt_hid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_hid
            // 
            this.lbl_hid.AutoSize = true;
            this.lbl_hid.Location = new System.Drawing.Point(18, 90);
            this.lbl_hid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_hid.Name = "lbl_hid";
            this.lbl_hid.Size = new System.Drawing.Size(78, 15);
            this.lbl_hid.TabIndex = 15;
            this.lbl_hid.Text = "รหัสบ้าน (HID)";
            // 
            // txt_hospcode
            // 
            this.txt_hospcode.ForeColor = System.Drawing.Color.Blue;
            this.txt_hospcode.Location = new System.Drawing.Point(111, 52);
            this.txt_hospcode.Margin = new System.Windows.Forms.Padding(4);
            this.txt_hospcode.Name = "txt_hospcode";
            this.txt_hospcode.Size = new System.Drawing.Size(87, 21);
            this.txt_hospcode.TabIndex = 8;
            this.txt_hospcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_hospcode
            // 
            this.lbl_hospcode.AutoSize = true;
            this.lbl_hospcode.Location = new System.Drawing.Point(7, 60);
            this.lbl_hospcode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_hospcode.Name = "lbl_hospcode";
            this.lbl_hospcode.Size = new System.Drawing.Size(83, 15);
            this.lbl_hospcode.TabIndex = 7;
            this.lbl_hospcode.Text = "รหัสสถานบริการ";
            // 
            // txt_date_char
            // 
            this.txt_date_char.BackColor = System.Drawing.SystemColors.Info;
            this.txt_date_char.ForeColor = System.Drawing.Color.Crimson;
            this.txt_date_char.Location = new System.Drawing.Point(200, 22);
            this.txt_date_char.Margin = new System.Windows.Forms.Padding(4);
            this.txt_date_char.Name = "txt_date_char";
            this.txt_date_char.Size = new System.Drawing.Size(92, 21);
            this.txt_date_char.TabIndex = 2;
            this.txt_date_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_date
            // 
            this.lbl_date.AutoSize = true;
            this.lbl_date.Location = new System.Drawing.Point(71, 30);
            this.lbl_date.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(28, 15);
            this.lbl_date.TabIndex = 0;
            this.lbl_date.Text = "วันที่";
            // 
            // txt_cid
            // 
            this.txt_cid.ForeColor = System.Drawing.Color.Blue;
            this.txt_cid.Location = new System.Drawing.Point(538, 22);
            this.txt_cid.Margin = new System.Windows.Forms.Padding(4);
            this.txt_cid.Name = "txt_cid";
            this.txt_cid.Size = new System.Drawing.Size(127, 21);
            this.txt_cid.TabIndex = 4;
            this.txt_cid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_cid
            // 
            this.lbl_cid.AutoSize = true;
            this.lbl_cid.Location = new System.Drawing.Point(427, 30);
            this.lbl_cid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_cid.Name = "lbl_cid";
            this.lbl_cid.Size = new System.Drawing.Size(90, 15);
            this.lbl_cid.TabIndex = 3;
            this.lbl_cid.Text = "เลขบัตรประชาชน";
            // 
            // txt_labor
            // 
            this.txt_labor.ForeColor = System.Drawing.Color.Blue;
            this.txt_labor.Location = new System.Drawing.Point(69, 94);
            this.txt_labor.Margin = new System.Windows.Forms.Padding(4);
            this.txt_labor.Name = "txt_labor";
            this.txt_labor.Size = new System.Drawing.Size(831, 21);
            this.txt_labor.TabIndex = 5;
            this.txt_labor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_labor
            // 
            this.lbl_labor.AutoSize = true;
            this.lbl_labor.Location = new System.Drawing.Point(18, 75);
            this.lbl_labor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_labor.Name = "lbl_labor";
            this.lbl_labor.Size = new System.Drawing.Size(106, 15);
            this.lbl_labor.TabIndex = 3;
            this.lbl_labor.Text = "รหัสความเป็นต่างด้าว";
            // 
            // gbox_2
            // 
            this.gbox_2.AutoSize = true;
            this.gbox_2.Controls.Add(this.msk_birth);
            this.gbox_2.Controls.Add(this.txt_code_occupation_old);
            this.gbox_2.Controls.Add(this.txt_code_occupation_new);
            this.gbox_2.Controls.Add(this.txt_code_education);
            this.gbox_2.Controls.Add(this.txt_code_nation);
            this.gbox_2.Controls.Add(this.txt_code_religion);
            this.gbox_2.Controls.Add(this.txt_code_race);
            this.gbox_2.Controls.Add(this.txt_code_rhgroup);
            this.gbox_2.Controls.Add(this.txt_code_abogroup);
            this.gbox_2.Controls.Add(this.lbl_age_ymd);
            this.gbox_2.Controls.Add(this.txt_code_sex);
            this.gbox_2.Controls.Add(this.txt_code_prename);
            this.gbox_2.Controls.Add(this.bt_brows_pic);
            this.gbox_2.Controls.Add(this.bt_take_photo);
            this.gbox_2.Controls.Add(this.picbox);
            this.gbox_2.Controls.Add(this.bt_brows_occupation_new);
            this.gbox_2.Controls.Add(this.txt_occupation_new);
            this.gbox_2.Controls.Add(this.lbl_occupation_new);
            this.gbox_2.Controls.Add(this.bt_brows_occupation_old);
            this.gbox_2.Controls.Add(this.txt_occupation_old);
            this.gbox_2.Controls.Add(this.lbl_occupation_old);
            this.gbox_2.Controls.Add(this.bt_brows_education);
            this.gbox_2.Controls.Add(this.bt_brows_rhgroup);
            this.gbox_2.Controls.Add(this.txt_rhgroup);
            this.gbox_2.Controls.Add(this.bt_brows_abogroup);
            this.gbox_2.Controls.Add(this.txt_abogroup);
            this.gbox_2.Controls.Add(this.bt_brows_sex);
            this.gbox_2.Controls.Add(this.txt_sex);
            this.gbox_2.Controls.Add(this.bt_brows_religion);
            this.gbox_2.Controls.Add(this.txt_religion);
            this.gbox_2.Controls.Add(this.bt_brows_prename);
            this.gbox_2.Controls.Add(this.txt_prename);
            this.gbox_2.Controls.Add(this.lbl_rhgroup);
            this.gbox_2.Controls.Add(this.lbl_abogroup);
            this.gbox_2.Controls.Add(this.txt_education);
            this.gbox_2.Controls.Add(this.lbl_education);
            this.gbox_2.Controls.Add(this.bt_brows_nation);
            this.gbox_2.Controls.Add(this.bt_brows_race);
            this.gbox_2.Controls.Add(this.lbl_religion);
            this.gbox_2.Controls.Add(this.txt_aged);
            this.gbox_2.Controls.Add(this.txt_agem);
            this.gbox_2.Controls.Add(this.txt_agey);
            this.gbox_2.Controls.Add(this.lbl_sex);
            this.gbox_2.Controls.Add(this.txt_nation);
            this.gbox_2.Controls.Add(this.lbl_nation);
            this.gbox_2.Controls.Add(this.txt_race);
            this.gbox_2.Controls.Add(this.lbl_race);
            this.gbox_2.Controls.Add(this.txt_birth_char);
            this.gbox_2.Controls.Add(this.lbl_birth);
            this.gbox_2.Controls.Add(this.txt_lname);
            this.gbox_2.Controls.Add(this.lbl_lname);
            this.gbox_2.Controls.Add(this.txt_name);
            this.gbox_2.Controls.Add(this.lbl_name);
            this.gbox_2.Controls.Add(this.lbl_prename);
            this.gbox_2.Location = new System.Drawing.Point(14, 138);
            this.gbox_2.Margin = new System.Windows.Forms.Padding(4);
            this.gbox_2.Name = "gbox_2";
            this.gbox_2.Padding = new System.Windows.Forms.Padding(4);
            this.gbox_2.Size = new System.Drawing.Size(945, 248);
            this.gbox_2.TabIndex = 1;
            this.gbox_2.TabStop = false;
            this.gbox_2.Text = "[ ส่วนที่ 2 ข้อมูลส่วนบุคคล ]";
            // 
            // msk_birth
            // 
            this.msk_birth.Location = new System.Drawing.Point(367, 53);
            this.msk_birth.Mask = "##/##/####";
            this.msk_birth.Name = "msk_birth";
            this.msk_birth.Size = new System.Drawing.Size(87, 21);
            this.msk_birth.TabIndex = 53;
            // 
            // txt_code_occupation_old
            // 
            this.txt_code_occupation_old.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_occupation_old.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_occupation_old.Location = new System.Drawing.Point(111, 172);
            this.txt_code_occupation_old.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_occupation_old.Name = "txt_code_occupation_old";
            this.txt_code_occupation_old.Size = new System.Drawing.Size(46, 21);
            this.txt_code_occupation_old.TabIndex = 44;
            this.txt_code_occupation_old.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_occupation_new
            // 
            this.txt_code_occupation_new.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_occupation_new.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_occupation_new.Location = new System.Drawing.Point(111, 202);
            this.txt_code_occupation_new.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_occupation_new.Name = "txt_code_occupation_new";
            this.txt_code_occupation_new.Size = new System.Drawing.Size(46, 21);
            this.txt_code_occupation_new.TabIndex = 48;
            this.txt_code_occupation_new.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_education
            // 
            this.txt_code_education.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_education.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_education.Location = new System.Drawing.Point(367, 143);
            this.txt_code_education.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_education.Name = "txt_code_education";
            this.txt_code_education.Size = new System.Drawing.Size(46, 21);
            this.txt_code_education.TabIndex = 40;
            this.txt_code_education.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_nation
            // 
            this.txt_code_nation.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_nation.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_nation.Location = new System.Drawing.Point(367, 113);
            this.txt_code_nation.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_nation.Name = "txt_code_nation";
            this.txt_code_nation.Size = new System.Drawing.Size(46, 21);
            this.txt_code_nation.TabIndex = 32;
            this.txt_code_nation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_religion
            // 
            this.txt_code_religion.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_religion.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_religion.Location = new System.Drawing.Point(111, 142);
            this.txt_code_religion.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_religion.Name = "txt_code_religion";
            this.txt_code_religion.Size = new System.Drawing.Size(46, 21);
            this.txt_code_religion.TabIndex = 36;
            this.txt_code_religion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_race
            // 
            this.txt_code_race.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_race.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_race.Location = new System.Drawing.Point(111, 112);
            this.txt_code_race.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_race.Name = "txt_code_race";
            this.txt_code_race.Size = new System.Drawing.Size(46, 21);
            this.txt_code_race.TabIndex = 28;
            this.txt_code_race.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_rhgroup
            // 
            this.txt_code_rhgroup.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_rhgroup.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_rhgroup.Location = new System.Drawing.Point(367, 83);
            this.txt_code_rhgroup.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_rhgroup.Name = "txt_code_rhgroup";
            this.txt_code_rhgroup.Size = new System.Drawing.Size(46, 21);
            this.txt_code_rhgroup.TabIndex = 24;
            this.txt_code_rhgroup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_abogroup
            // 
            this.txt_code_abogroup.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_abogroup.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_abogroup.Location = new System.Drawing.Point(111, 82);
            this.txt_code_abogroup.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_abogroup.Name = "txt_code_abogroup";
            this.txt_code_abogroup.Size = new System.Drawing.Size(46, 21);
            this.txt_code_abogroup.TabIndex = 20;
            this.txt_code_abogroup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_age_ymd
            // 
            this.lbl_age_ymd.AutoSize = true;
            this.lbl_age_ymd.Location = new System.Drawing.Point(673, 56);
            this.lbl_age_ymd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_age_ymd.Name = "lbl_age_ymd";
            this.lbl_age_ymd.Size = new System.Drawing.Size(91, 15);
            this.lbl_age_ymd.TabIndex = 18;
            this.lbl_age_ymd.Text = "(อายุ ปี-เดือน-วัน)";
            // 
            // txt_code_sex
            // 
            this.txt_code_sex.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_sex.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_sex.Location = new System.Drawing.Point(111, 52);
            this.txt_code_sex.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_sex.Name = "txt_code_sex";
            this.txt_code_sex.Size = new System.Drawing.Size(46, 21);
            this.txt_code_sex.TabIndex = 9;
            this.txt_code_sex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_prename
            // 
            this.txt_code_prename.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_prename.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_prename.Location = new System.Drawing.Point(111, 23);
            this.txt_code_prename.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_prename.Name = "txt_code_prename";
            this.txt_code_prename.Size = new System.Drawing.Size(46, 21);
            this.txt_code_prename.TabIndex = 1;
            this.txt_code_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_brows_pic
            // 
            this.bt_brows_pic.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bt_brows_pic.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_brows_pic.Location = new System.Drawing.Point(802, 196);
            this.bt_brows_pic.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_pic.Name = "bt_brows_pic";
            this.bt_brows_pic.Size = new System.Drawing.Size(129, 29);
            this.bt_brows_pic.TabIndex = 52;
            this.bt_brows_pic.Text = "เลือกภาพจากแฟ้ม";
            this.bt_brows_pic.UseVisualStyleBackColor = false;
            // 
            // bt_take_photo
            // 
            this.bt_take_photo.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bt_take_photo.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_take_photo.Location = new System.Drawing.Point(802, 166);
            this.bt_take_photo.Margin = new System.Windows.Forms.Padding(4);
            this.bt_take_photo.Name = "bt_take_photo";
            this.bt_take_photo.Size = new System.Drawing.Size(129, 29);
            this.bt_take_photo.TabIndex = 51;
            this.bt_take_photo.Text = "ถ่ายภาพ";
            this.bt_take_photo.UseVisualStyleBackColor = false;
            // 
            // picbox
            // 
            this.picbox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.picbox.Location = new System.Drawing.Point(802, 22);
            this.picbox.Margin = new System.Windows.Forms.Padding(4);
            this.picbox.Name = "picbox";
            this.picbox.Size = new System.Drawing.Size(129, 144);
            this.picbox.TabIndex = 51;
            this.picbox.TabStop = false;
            // 
            // bt_brows_occupation_new
            // 
            this.bt_brows_occupation_new.Location = new System.Drawing.Point(414, 201);
            this.bt_brows_occupation_new.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_occupation_new.Name = "bt_brows_occupation_new";
            this.bt_brows_occupation_new.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_occupation_new.TabIndex = 50;
            this.bt_brows_occupation_new.Text = "...";
            this.bt_brows_occupation_new.UseVisualStyleBackColor = true;
            // 
            // txt_occupation_new
            // 
            this.txt_occupation_new.ForeColor = System.Drawing.Color.Blue;
            this.txt_occupation_new.Location = new System.Drawing.Point(158, 202);
            this.txt_occupation_new.Margin = new System.Windows.Forms.Padding(4);
            this.txt_occupation_new.Name = "txt_occupation_new";
            this.txt_occupation_new.Size = new System.Drawing.Size(255, 21);
            this.txt_occupation_new.TabIndex = 49;
            this.txt_occupation_new.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_occupation_new
            // 
            this.lbl_occupation_new.AutoSize = true;
            this.lbl_occupation_new.Location = new System.Drawing.Point(10, 211);
            this.lbl_occupation_new.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_occupation_new.Name = "lbl_occupation_new";
            this.lbl_occupation_new.Size = new System.Drawing.Size(83, 15);
            this.lbl_occupation_new.TabIndex = 47;
            this.lbl_occupation_new.Text = "อาชีพ (รหัสใหม่)";
            // 
            // bt_brows_occupation_old
            // 
            this.bt_brows_occupation_old.Location = new System.Drawing.Point(414, 171);
            this.bt_brows_occupation_old.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_occupation_old.Name = "bt_brows_occupation_old";
            this.bt_brows_occupation_old.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_occupation_old.TabIndex = 46;
            this.bt_brows_occupation_old.Text = "...";
            this.bt_brows_occupation_old.UseVisualStyleBackColor = true;
            // 
            // txt_occupation_old
            // 
            this.txt_occupation_old.ForeColor = System.Drawing.Color.Blue;
            this.txt_occupation_old.Location = new System.Drawing.Point(158, 172);
            this.txt_occupation_old.Margin = new System.Windows.Forms.Padding(4);
            this.txt_occupation_old.Name = "txt_occupation_old";
            this.txt_occupation_old.Size = new System.Drawing.Size(255, 21);
            this.txt_occupation_old.TabIndex = 45;
            this.txt_occupation_old.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_occupation_old
            // 
            this.lbl_occupation_old.AutoSize = true;
            this.lbl_occupation_old.Location = new System.Drawing.Point(13, 180);
            this.lbl_occupation_old.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_occupation_old.Name = "lbl_occupation_old";
            this.lbl_occupation_old.Size = new System.Drawing.Size(80, 15);
            this.lbl_occupation_old.TabIndex = 43;
            this.lbl_occupation_old.Text = "อาชีพ (รหัสเก่า)";
            // 
            // bt_brows_education
            // 
            this.bt_brows_education.Location = new System.Drawing.Point(666, 142);
            this.bt_brows_education.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_education.Name = "bt_brows_education";
            this.bt_brows_education.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_education.TabIndex = 42;
            this.bt_brows_education.Text = "...";
            this.bt_brows_education.UseVisualStyleBackColor = true;
            // 
            // bt_brows_rhgroup
            // 
            this.bt_brows_rhgroup.Location = new System.Drawing.Point(531, 82);
            this.bt_brows_rhgroup.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_rhgroup.Name = "bt_brows_rhgroup";
            this.bt_brows_rhgroup.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_rhgroup.TabIndex = 26;
            this.bt_brows_rhgroup.Text = "...";
            this.bt_brows_rhgroup.UseVisualStyleBackColor = true;
            // 
            // txt_rhgroup
            // 
            this.txt_rhgroup.ForeColor = System.Drawing.Color.Blue;
            this.txt_rhgroup.Location = new System.Drawing.Point(414, 83);
            this.txt_rhgroup.Margin = new System.Windows.Forms.Padding(4);
            this.txt_rhgroup.Name = "txt_rhgroup";
            this.txt_rhgroup.Size = new System.Drawing.Size(116, 21);
            this.txt_rhgroup.TabIndex = 25;
            this.txt_rhgroup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_brows_abogroup
            // 
            this.bt_brows_abogroup.Location = new System.Drawing.Point(246, 81);
            this.bt_brows_abogroup.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_abogroup.Name = "bt_brows_abogroup";
            this.bt_brows_abogroup.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_abogroup.TabIndex = 22;
            this.bt_brows_abogroup.Text = "...";
            this.bt_brows_abogroup.UseVisualStyleBackColor = true;
            // 
            // txt_abogroup
            // 
            this.txt_abogroup.ForeColor = System.Drawing.Color.Blue;
            this.txt_abogroup.Location = new System.Drawing.Point(158, 82);
            this.txt_abogroup.Margin = new System.Windows.Forms.Padding(4);
            this.txt_abogroup.Name = "txt_abogroup";
            this.txt_abogroup.Size = new System.Drawing.Size(87, 21);
            this.txt_abogroup.TabIndex = 21;
            this.txt_abogroup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_brows_sex
            // 
            this.bt_brows_sex.Location = new System.Drawing.Point(246, 51);
            this.bt_brows_sex.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_sex.Name = "bt_brows_sex";
            this.bt_brows_sex.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_sex.TabIndex = 11;
            this.bt_brows_sex.Text = "...";
            this.bt_brows_sex.UseVisualStyleBackColor = true;
            // 
            // txt_sex
            // 
            this.txt_sex.ForeColor = System.Drawing.Color.Blue;
            this.txt_sex.Location = new System.Drawing.Point(158, 52);
            this.txt_sex.Margin = new System.Windows.Forms.Padding(4);
            this.txt_sex.Name = "txt_sex";
            this.txt_sex.Size = new System.Drawing.Size(87, 21);
            this.txt_sex.TabIndex = 10;
            this.txt_sex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_brows_religion
            // 
            this.bt_brows_religion.Location = new System.Drawing.Point(246, 141);
            this.bt_brows_religion.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_religion.Name = "bt_brows_religion";
            this.bt_brows_religion.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_religion.TabIndex = 38;
            this.bt_brows_religion.Text = "...";
            this.bt_brows_religion.UseVisualStyleBackColor = true;
            // 
            // txt_religion
            // 
            this.txt_religion.ForeColor = System.Drawing.Color.Blue;
            this.txt_religion.Location = new System.Drawing.Point(158, 142);
            this.txt_religion.Margin = new System.Windows.Forms.Padding(4);
            this.txt_religion.Name = "txt_religion";
            this.txt_religion.Size = new System.Drawing.Size(87, 21);
            this.txt_religion.TabIndex = 37;
            this.txt_religion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_brows_prename
            // 
            this.bt_brows_prename.Location = new System.Drawing.Point(276, 22);
            this.bt_brows_prename.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_prename.Name = "bt_brows_prename";
            this.bt_brows_prename.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_prename.TabIndex = 3;
            this.bt_brows_prename.Text = "...";
            this.bt_brows_prename.UseVisualStyleBackColor = true;
            // 
            // txt_prename
            // 
            this.txt_prename.ForeColor = System.Drawing.Color.Blue;
            this.txt_prename.Location = new System.Drawing.Point(158, 23);
            this.txt_prename.Margin = new System.Windows.Forms.Padding(4);
            this.txt_prename.Name = "txt_prename";
            this.txt_prename.Size = new System.Drawing.Size(116, 21);
            this.txt_prename.TabIndex = 2;
            this.txt_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_rhgroup
            // 
            this.lbl_rhgroup.AutoSize = true;
            this.lbl_rhgroup.Location = new System.Drawing.Point(312, 91);
            this.lbl_rhgroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_rhgroup.Name = "lbl_rhgroup";
            this.lbl_rhgroup.Size = new System.Drawing.Size(42, 15);
            this.lbl_rhgroup.TabIndex = 23;
            this.lbl_rhgroup.Text = "หมู่ RH";
            // 
            // lbl_abogroup
            // 
            this.lbl_abogroup.AutoSize = true;
            this.lbl_abogroup.Location = new System.Drawing.Point(52, 90);
            this.lbl_abogroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_abogroup.Name = "lbl_abogroup";
            this.lbl_abogroup.Size = new System.Drawing.Size(45, 15);
            this.lbl_abogroup.TabIndex = 19;
            this.lbl_abogroup.Text = "หมู่เลือด";
            // 
            // txt_education
            // 
            this.txt_education.ForeColor = System.Drawing.Color.Blue;
            this.txt_education.Location = new System.Drawing.Point(414, 143);
            this.txt_education.Margin = new System.Windows.Forms.Padding(4);
            this.txt_education.Name = "txt_education";
            this.txt_education.Size = new System.Drawing.Size(252, 21);
            this.txt_education.TabIndex = 41;
            this.txt_education.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_education
            // 
            this.lbl_education.AutoSize = true;
            this.lbl_education.Location = new System.Drawing.Point(298, 150);
            this.lbl_education.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_education.Name = "lbl_education";
            this.lbl_education.Size = new System.Drawing.Size(53, 15);
            this.lbl_education.TabIndex = 39;
            this.lbl_education.Text = "การศึกษา";
            // 
            // bt_brows_nation
            // 
            this.bt_brows_nation.Location = new System.Drawing.Point(531, 112);
            this.bt_brows_nation.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_nation.Name = "bt_brows_nation";
            this.bt_brows_nation.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_nation.TabIndex = 34;
            this.bt_brows_nation.Text = "...";
            this.bt_brows_nation.UseVisualStyleBackColor = true;
            // 
            // bt_brows_race
            // 
            this.bt_brows_race.Location = new System.Drawing.Point(276, 111);
            this.bt_brows_race.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_race.Name = "bt_brows_race";
            this.bt_brows_race.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_race.TabIndex = 30;
            this.bt_brows_race.Text = "...";
            this.bt_brows_race.UseVisualStyleBackColor = true;
            // 
            // lbl_religion
            // 
            this.lbl_religion.AutoSize = true;
            this.lbl_religion.Location = new System.Drawing.Point(59, 150);
            this.lbl_religion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_religion.Name = "lbl_religion";
            this.lbl_religion.Size = new System.Drawing.Size(39, 15);
            this.lbl_religion.TabIndex = 35;
            this.lbl_religion.Text = "ศาสนา";
            // 
            // txt_aged
            // 
            this.txt_aged.BackColor = System.Drawing.SystemColors.Info;
            this.txt_aged.ForeColor = System.Drawing.Color.Crimson;
            this.txt_aged.Location = new System.Drawing.Point(631, 52);
            this.txt_aged.Margin = new System.Windows.Forms.Padding(4);
            this.txt_aged.Name = "txt_aged";
            this.txt_aged.Size = new System.Drawing.Size(35, 21);
            this.txt_aged.TabIndex = 17;
            this.txt_aged.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_agem
            // 
            this.txt_agem.BackColor = System.Drawing.SystemColors.Info;
            this.txt_agem.ForeColor = System.Drawing.Color.Crimson;
            this.txt_agem.Location = new System.Drawing.Point(595, 52);
            this.txt_agem.Margin = new System.Windows.Forms.Padding(4);
            this.txt_agem.Name = "txt_agem";
            this.txt_agem.Size = new System.Drawing.Size(35, 21);
            this.txt_agem.TabIndex = 16;
            this.txt_agem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_agey
            // 
            this.txt_agey.BackColor = System.Drawing.SystemColors.Info;
            this.txt_agey.ForeColor = System.Drawing.Color.Crimson;
            this.txt_agey.Location = new System.Drawing.Point(559, 52);
            this.txt_agey.Margin = new System.Windows.Forms.Padding(4);
            this.txt_agey.Name = "txt_agey";
            this.txt_agey.Size = new System.Drawing.Size(35, 21);
            this.txt_agey.TabIndex = 15;
            this.txt_agey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_sex
            // 
            this.lbl_sex.AutoSize = true;
            this.lbl_sex.Location = new System.Drawing.Point(71, 60);
            this.lbl_sex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_sex.Name = "lbl_sex";
            this.lbl_sex.Size = new System.Drawing.Size(28, 15);
            this.lbl_sex.TabIndex = 8;
            this.lbl_sex.Text = "เพศ";
            // 
            // txt_nation
            // 
            this.txt_nation.ForeColor = System.Drawing.Color.Blue;
            this.txt_nation.Location = new System.Drawing.Point(414, 113);
            this.txt_nation.Margin = new System.Windows.Forms.Padding(4);
            this.txt_nation.Name = "txt_nation";
            this.txt_nation.Size = new System.Drawing.Size(116, 21);
            this.txt_nation.TabIndex = 33;
            this.txt_nation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_nation
            // 
            this.lbl_nation.AutoSize = true;
            this.lbl_nation.Location = new System.Drawing.Point(312, 120);
            this.lbl_nation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_nation.Name = "lbl_nation";
            this.lbl_nation.Size = new System.Drawing.Size(41, 15);
            this.lbl_nation.TabIndex = 31;
            this.lbl_nation.Text = "สัญชาติ";
            // 
            // txt_race
            // 
            this.txt_race.ForeColor = System.Drawing.Color.Blue;
            this.txt_race.Location = new System.Drawing.Point(158, 112);
            this.txt_race.Margin = new System.Windows.Forms.Padding(4);
            this.txt_race.Name = "txt_race";
            this.txt_race.Size = new System.Drawing.Size(116, 21);
            this.txt_race.TabIndex = 29;
            this.txt_race.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_race
            // 
            this.lbl_race.AutoSize = true;
            this.lbl_race.Location = new System.Drawing.Point(52, 120);
            this.lbl_race.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_race.Name = "lbl_race";
            this.lbl_race.Size = new System.Drawing.Size(44, 15);
            this.lbl_race.TabIndex = 27;
            this.lbl_race.Text = "เชื้อชาติ";
            // 
            // txt_birth_char
            // 
            this.txt_birth_char.BackColor = System.Drawing.SystemColors.Info;
            this.txt_birth_char.ForeColor = System.Drawing.Color.Crimson;
            this.txt_birth_char.Location = new System.Drawing.Point(455, 53);
            this.txt_birth_char.Margin = new System.Windows.Forms.Padding(4);
            this.txt_birth_char.Name = "txt_birth_char";
            this.txt_birth_char.Size = new System.Drawing.Size(92, 21);
            this.txt_birth_char.TabIndex = 14;
            this.txt_birth_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_birth
            // 
            this.lbl_birth.AutoSize = true;
            this.lbl_birth.Location = new System.Drawing.Point(312, 61);
            this.lbl_birth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_birth.Name = "lbl_birth";
            this.lbl_birth.Size = new System.Drawing.Size(40, 15);
            this.lbl_birth.TabIndex = 12;
            this.lbl_birth.Text = "วันเกิด";
            // 
            // txt_lname
            // 
            this.txt_lname.ForeColor = System.Drawing.Color.Blue;
            this.txt_lname.Location = new System.Drawing.Point(538, 22);
            this.txt_lname.Margin = new System.Windows.Forms.Padding(4);
            this.txt_lname.Name = "txt_lname";
            this.txt_lname.Size = new System.Drawing.Size(127, 21);
            this.txt_lname.TabIndex = 7;
            this.txt_lname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_lname
            // 
            this.lbl_lname.AutoSize = true;
            this.lbl_lname.Location = new System.Drawing.Point(501, 30);
            this.lbl_lname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_lname.Name = "lbl_lname";
            this.lbl_lname.Size = new System.Drawing.Size(26, 15);
            this.lbl_lname.TabIndex = 6;
            this.lbl_lname.Text = "สกุล";
            // 
            // txt_name
            // 
            this.txt_name.ForeColor = System.Drawing.Color.Blue;
            this.txt_name.Location = new System.Drawing.Point(367, 23);
            this.txt_name.Margin = new System.Windows.Forms.Padding(4);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(127, 21);
            this.txt_name.TabIndex = 5;
            this.txt_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(336, 31);
            this.lbl_name.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(20, 15);
            this.lbl_name.TabIndex = 4;
            this.lbl_name.Text = "ชื่อ";
            // 
            // lbl_prename
            // 
            this.lbl_prename.AutoSize = true;
            this.lbl_prename.Location = new System.Drawing.Point(28, 30);
            this.lbl_prename.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_prename.Name = "lbl_prename";
            this.lbl_prename.Size = new System.Drawing.Size(65, 15);
            this.lbl_prename.TabIndex = 0;
            this.lbl_prename.Text = "คำนำหน้าชื่อ";
            // 
            // lbl_mstatus
            // 
            this.lbl_mstatus.AutoSize = true;
            this.lbl_mstatus.Location = new System.Drawing.Point(31, 30);
            this.lbl_mstatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_mstatus.Name = "lbl_mstatus";
            this.lbl_mstatus.Size = new System.Drawing.Size(63, 15);
            this.lbl_mstatus.TabIndex = 0;
            this.lbl_mstatus.Text = "สถานะสมรส";
            // 
            // txt_mstatus
            // 
            this.txt_mstatus.ForeColor = System.Drawing.Color.Blue;
            this.txt_mstatus.Location = new System.Drawing.Point(158, 22);
            this.txt_mstatus.Margin = new System.Windows.Forms.Padding(4);
            this.txt_mstatus.Name = "txt_mstatus";
            this.txt_mstatus.Size = new System.Drawing.Size(116, 21);
            this.txt_mstatus.TabIndex = 2;
            this.txt_mstatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_brows_mstatus
            // 
            this.bt_brows_mstatus.Location = new System.Drawing.Point(276, 21);
            this.bt_brows_mstatus.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_mstatus.Name = "bt_brows_mstatus";
            this.bt_brows_mstatus.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_mstatus.TabIndex = 3;
            this.bt_brows_mstatus.Text = "...";
            this.bt_brows_mstatus.UseVisualStyleBackColor = true;
            // 
            // lbl_fstatus
            // 
            this.lbl_fstatus.AutoSize = true;
            this.lbl_fstatus.Location = new System.Drawing.Point(311, 30);
            this.lbl_fstatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_fstatus.Name = "lbl_fstatus";
            this.lbl_fstatus.Size = new System.Drawing.Size(97, 15);
            this.lbl_fstatus.TabIndex = 4;
            this.lbl_fstatus.Text = "สถานะในครอบครัว";
            // 
            // txt_fstatus
            // 
            this.txt_fstatus.ForeColor = System.Drawing.Color.Blue;
            this.txt_fstatus.Location = new System.Drawing.Point(479, 22);
            this.txt_fstatus.Margin = new System.Windows.Forms.Padding(4);
            this.txt_fstatus.Name = "txt_fstatus";
            this.txt_fstatus.Size = new System.Drawing.Size(92, 21);
            this.txt_fstatus.TabIndex = 6;
            this.txt_fstatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_brows_fstatus
            // 
            this.bt_brows_fstatus.Location = new System.Drawing.Point(571, 21);
            this.bt_brows_fstatus.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_fstatus.Name = "bt_brows_fstatus";
            this.bt_brows_fstatus.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_fstatus.TabIndex = 7;
            this.bt_brows_fstatus.Text = "...";
            this.bt_brows_fstatus.UseVisualStyleBackColor = true;
            // 
            // bt_brows_vstatus
            // 
            this.bt_brows_vstatus.Location = new System.Drawing.Point(900, 19);
            this.bt_brows_vstatus.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_vstatus.Name = "bt_brows_vstatus";
            this.bt_brows_vstatus.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_vstatus.TabIndex = 11;
            this.bt_brows_vstatus.Text = "...";
            this.bt_brows_vstatus.UseVisualStyleBackColor = true;
            // 
            // txt_vstatus
            // 
            this.txt_vstatus.ForeColor = System.Drawing.Color.Blue;
            this.txt_vstatus.Location = new System.Drawing.Point(773, 20);
            this.txt_vstatus.Margin = new System.Windows.Forms.Padding(4);
            this.txt_vstatus.Name = "txt_vstatus";
            this.txt_vstatus.Size = new System.Drawing.Size(127, 21);
            this.txt_vstatus.TabIndex = 10;
            this.txt_vstatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_vstatus
            // 
            this.lbl_vstatus.AutoSize = true;
            this.lbl_vstatus.Location = new System.Drawing.Point(623, 26);
            this.lbl_vstatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_vstatus.Name = "lbl_vstatus";
            this.lbl_vstatus.Size = new System.Drawing.Size(81, 15);
            this.lbl_vstatus.TabIndex = 8;
            this.lbl_vstatus.Text = "สถานะในชุมชน";
            // 
            // gbox_3
            // 
            this.gbox_3.AutoSize = true;
            this.gbox_3.Controls.Add(this.txt_code_vstatus);
            this.gbox_3.Controls.Add(this.txt_code_fstatus);
            this.gbox_3.Controls.Add(this.txt_code_mstatus);
            this.gbox_3.Controls.Add(this.txt_code_mother_prename);
            this.gbox_3.Controls.Add(this.txt_code_father_prename);
            this.gbox_3.Controls.Add(this.txt_code_spouse_prename);
            this.gbox_3.Controls.Add(this.txt_spouse_cid);
            this.gbox_3.Controls.Add(this.lbl_spouse_cid);
            this.gbox_3.Controls.Add(this.bt_brows_mother_prename);
            this.gbox_3.Controls.Add(this.txt_mother_prename);
            this.gbox_3.Controls.Add(this.txt_mother_lname);
            this.gbox_3.Controls.Add(this.lbl_mother_lname);
            this.gbox_3.Controls.Add(this.txt_vstatus);
            this.gbox_3.Controls.Add(this.lbl_vstatus);
            this.gbox_3.Controls.Add(this.txt_mother_name);
            this.gbox_3.Controls.Add(this.bt_brows_vstatus);
            this.gbox_3.Controls.Add(this.lbl_mother_name);
            this.gbox_3.Controls.Add(this.lbl_mother);
            this.gbox_3.Controls.Add(this.txt_mother_cid);
            this.gbox_3.Controls.Add(this.lbl_mother_cid);
            this.gbox_3.Controls.Add(this.bt_brows_father_prename);
            this.gbox_3.Controls.Add(this.txt_father_prename);
            this.gbox_3.Controls.Add(this.txt_father_lname);
            this.gbox_3.Controls.Add(this.lbl_father_lname);
            this.gbox_3.Controls.Add(this.txt_father_name);
            this.gbox_3.Controls.Add(this.lbl_father_name);
            this.gbox_3.Controls.Add(this.lbl_father);
            this.gbox_3.Controls.Add(this.txt_father_cid);
            this.gbox_3.Controls.Add(this.lbl_father_cid);
            this.gbox_3.Controls.Add(this.bt_brows_spouse_prename);
            this.gbox_3.Controls.Add(this.txt_spouse_prename);
            this.gbox_3.Controls.Add(this.txt_spouse_lname);
            this.gbox_3.Controls.Add(this.lbl_spouse_lname);
            this.gbox_3.Controls.Add(this.txt_spouse_name);
            this.gbox_3.Controls.Add(this.lbl_spouse_name);
            this.gbox_3.Controls.Add(this.lbl_spouse);
            this.gbox_3.Controls.Add(this.txt_mstatus);
            this.gbox_3.Controls.Add(this.lbl_mstatus);
            this.gbox_3.Controls.Add(this.bt_brows_mstatus);
            this.gbox_3.Controls.Add(this.lbl_fstatus);
            this.gbox_3.Controls.Add(this.bt_brows_fstatus);
            this.gbox_3.Controls.Add(this.txt_fstatus);
            this.gbox_3.Location = new System.Drawing.Point(14, 393);
            this.gbox_3.Margin = new System.Windows.Forms.Padding(4);
            this.gbox_3.Name = "gbox_3";
            this.gbox_3.Padding = new System.Windows.Forms.Padding(4);
            this.gbox_3.Size = new System.Drawing.Size(945, 158);
            this.gbox_3.TabIndex = 2;
            this.gbox_3.TabStop = false;
            this.gbox_3.Text = "[ ส่วนที่ 3 ข้อมูลครอบครัว ]";
            // 
            // txt_code_vstatus
            // 
            this.txt_code_vstatus.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_vstatus.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_vstatus.Location = new System.Drawing.Point(724, 20);
            this.txt_code_vstatus.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_vstatus.Name = "txt_code_vstatus";
            this.txt_code_vstatus.Size = new System.Drawing.Size(46, 21);
            this.txt_code_vstatus.TabIndex = 9;
            this.txt_code_vstatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_fstatus
            // 
            this.txt_code_fstatus.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_fstatus.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_fstatus.Location = new System.Drawing.Point(430, 22);
            this.txt_code_fstatus.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_fstatus.Name = "txt_code_fstatus";
            this.txt_code_fstatus.Size = new System.Drawing.Size(46, 21);
            this.txt_code_fstatus.TabIndex = 5;
            this.txt_code_fstatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_mstatus
            // 
            this.txt_code_mstatus.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_mstatus.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_mstatus.Location = new System.Drawing.Point(111, 22);
            this.txt_code_mstatus.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_mstatus.Name = "txt_code_mstatus";
            this.txt_code_mstatus.Size = new System.Drawing.Size(46, 21);
            this.txt_code_mstatus.TabIndex = 1;
            this.txt_code_mstatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_mother_prename
            // 
            this.txt_code_mother_prename.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_mother_prename.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_mother_prename.Location = new System.Drawing.Point(111, 112);
            this.txt_code_mother_prename.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_mother_prename.Name = "txt_code_mother_prename";
            this.txt_code_mother_prename.Size = new System.Drawing.Size(46, 21);
            this.txt_code_mother_prename.TabIndex = 33;
            this.txt_code_mother_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_father_prename
            // 
            this.txt_code_father_prename.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_father_prename.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_father_prename.Location = new System.Drawing.Point(111, 82);
            this.txt_code_father_prename.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_father_prename.Name = "txt_code_father_prename";
            this.txt_code_father_prename.Size = new System.Drawing.Size(46, 21);
            this.txt_code_father_prename.TabIndex = 23;
            this.txt_code_father_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_spouse_prename
            // 
            this.txt_code_spouse_prename.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_spouse_prename.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_spouse_prename.Location = new System.Drawing.Point(111, 52);
            this.txt_code_spouse_prename.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_spouse_prename.Name = "txt_code_spouse_prename";
            this.txt_code_spouse_prename.Size = new System.Drawing.Size(46, 21);
            this.txt_code_spouse_prename.TabIndex = 13;
            this.txt_code_spouse_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_spouse_cid
            // 
            this.txt_spouse_cid.ForeColor = System.Drawing.Color.Blue;
            this.txt_spouse_cid.Location = new System.Drawing.Point(773, 51);
            this.txt_spouse_cid.Margin = new System.Windows.Forms.Padding(4);
            this.txt_spouse_cid.Name = "txt_spouse_cid";
            this.txt_spouse_cid.Size = new System.Drawing.Size(127, 21);
            this.txt_spouse_cid.TabIndex = 21;
            this.txt_spouse_cid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_spouse_cid
            // 
            this.lbl_spouse_cid.AutoSize = true;
            this.lbl_spouse_cid.Location = new System.Drawing.Point(662, 59);
            this.lbl_spouse_cid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_spouse_cid.Name = "lbl_spouse_cid";
            this.lbl_spouse_cid.Size = new System.Drawing.Size(90, 15);
            this.lbl_spouse_cid.TabIndex = 20;
            this.lbl_spouse_cid.Text = "เลขบัตรประชาชน";
            // 
            // bt_brows_mother_prename
            // 
            this.bt_brows_mother_prename.Location = new System.Drawing.Point(276, 111);
            this.bt_brows_mother_prename.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_mother_prename.Name = "bt_brows_mother_prename";
            this.bt_brows_mother_prename.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_mother_prename.TabIndex = 35;
            this.bt_brows_mother_prename.Text = "...";
            this.bt_brows_mother_prename.UseVisualStyleBackColor = true;
            // 
            // txt_mother_prename
            // 
            this.txt_mother_prename.ForeColor = System.Drawing.Color.Blue;
            this.txt_mother_prename.Location = new System.Drawing.Point(158, 112);
            this.txt_mother_prename.Margin = new System.Windows.Forms.Padding(4);
            this.txt_mother_prename.Name = "txt_mother_prename";
            this.txt_mother_prename.Size = new System.Drawing.Size(116, 21);
            this.txt_mother_prename.TabIndex = 34;
            this.txt_mother_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_mother_lname
            // 
            this.txt_mother_lname.ForeColor = System.Drawing.Color.Blue;
            this.txt_mother_lname.Location = new System.Drawing.Point(507, 112);
            this.txt_mother_lname.Margin = new System.Windows.Forms.Padding(4);
            this.txt_mother_lname.Name = "txt_mother_lname";
            this.txt_mother_lname.Size = new System.Drawing.Size(127, 21);
            this.txt_mother_lname.TabIndex = 39;
            this.txt_mother_lname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_mother_lname
            // 
            this.lbl_mother_lname.AutoSize = true;
            this.lbl_mother_lname.Location = new System.Drawing.Point(469, 120);
            this.lbl_mother_lname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_mother_lname.Name = "lbl_mother_lname";
            this.lbl_mother_lname.Size = new System.Drawing.Size(26, 15);
            this.lbl_mother_lname.TabIndex = 38;
            this.lbl_mother_lname.Text = "สกุล";
            // 
            // txt_mother_name
            // 
            this.txt_mother_name.ForeColor = System.Drawing.Color.Blue;
            this.txt_mother_name.Location = new System.Drawing.Point(343, 112);
            this.txt_mother_name.Margin = new System.Windows.Forms.Padding(4);
            this.txt_mother_name.Name = "txt_mother_name";
            this.txt_mother_name.Size = new System.Drawing.Size(116, 21);
            this.txt_mother_name.TabIndex = 37;
            this.txt_mother_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_mother_name
            // 
            this.lbl_mother_name.AutoSize = true;
            this.lbl_mother_name.Location = new System.Drawing.Point(312, 120);
            this.lbl_mother_name.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_mother_name.Name = "lbl_mother_name";
            this.lbl_mother_name.Size = new System.Drawing.Size(20, 15);
            this.lbl_mother_name.TabIndex = 36;
            this.lbl_mother_name.Text = "ชื่อ";
            // 
            // lbl_mother
            // 
            this.lbl_mother.AutoSize = true;
            this.lbl_mother.Location = new System.Drawing.Point(60, 121);
            this.lbl_mother.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_mother.Name = "lbl_mother";
            this.lbl_mother.Size = new System.Drawing.Size(37, 15);
            this.lbl_mother.TabIndex = 32;
            this.lbl_mother.Text = "มารดา";
            // 
            // txt_mother_cid
            // 
            this.txt_mother_cid.ForeColor = System.Drawing.Color.Blue;
            this.txt_mother_cid.Location = new System.Drawing.Point(773, 111);
            this.txt_mother_cid.Margin = new System.Windows.Forms.Padding(4);
            this.txt_mother_cid.Name = "txt_mother_cid";
            this.txt_mother_cid.Size = new System.Drawing.Size(127, 21);
            this.txt_mother_cid.TabIndex = 41;
            this.txt_mother_cid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_mother_cid
            // 
            this.lbl_mother_cid.AutoSize = true;
            this.lbl_mother_cid.Location = new System.Drawing.Point(662, 119);
            this.lbl_mother_cid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_mother_cid.Name = "lbl_mother_cid";
            this.lbl_mother_cid.Size = new System.Drawing.Size(90, 15);
            this.lbl_mother_cid.TabIndex = 40;
            this.lbl_mother_cid.Text = "เลขบัตรประชาชน";
            // 
            // bt_brows_father_prename
            // 
            this.bt_brows_father_prename.Location = new System.Drawing.Point(276, 81);
            this.bt_brows_father_prename.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_father_prename.Name = "bt_brows_father_prename";
            this.bt_brows_father_prename.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_father_prename.TabIndex = 25;
            this.bt_brows_father_prename.Text = "...";
            this.bt_brows_father_prename.UseVisualStyleBackColor = true;
            // 
            // txt_father_prename
            // 
            this.txt_father_prename.ForeColor = System.Drawing.Color.Blue;
            this.txt_father_prename.Location = new System.Drawing.Point(158, 82);
            this.txt_father_prename.Margin = new System.Windows.Forms.Padding(4);
            this.txt_father_prename.Name = "txt_father_prename";
            this.txt_father_prename.Size = new System.Drawing.Size(116, 21);
            this.txt_father_prename.TabIndex = 24;
            this.txt_father_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_father_lname
            // 
            this.txt_father_lname.ForeColor = System.Drawing.Color.Blue;
            this.txt_father_lname.Location = new System.Drawing.Point(507, 82);
            this.txt_father_lname.Margin = new System.Windows.Forms.Padding(4);
            this.txt_father_lname.Name = "txt_father_lname";
            this.txt_father_lname.Size = new System.Drawing.Size(127, 21);
            this.txt_father_lname.TabIndex = 29;
            this.txt_father_lname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_father_lname
            // 
            this.lbl_father_lname.AutoSize = true;
            this.lbl_father_lname.Location = new System.Drawing.Point(469, 90);
            this.lbl_father_lname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_father_lname.Name = "lbl_father_lname";
            this.lbl_father_lname.Size = new System.Drawing.Size(26, 15);
            this.lbl_father_lname.TabIndex = 28;
            this.lbl_father_lname.Text = "สกุล";
            // 
            // txt_father_name
            // 
            this.txt_father_name.ForeColor = System.Drawing.Color.Blue;
            this.txt_father_name.Location = new System.Drawing.Point(343, 82);
            this.txt_father_name.Margin = new System.Windows.Forms.Padding(4);
            this.txt_father_name.Name = "txt_father_name";
            this.txt_father_name.Size = new System.Drawing.Size(116, 21);
            this.txt_father_name.TabIndex = 27;
            this.txt_father_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_father_name
            // 
            this.lbl_father_name.AutoSize = true;
            this.lbl_father_name.Location = new System.Drawing.Point(312, 90);
            this.lbl_father_name.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_father_name.Name = "lbl_father_name";
            this.lbl_father_name.Size = new System.Drawing.Size(20, 15);
            this.lbl_father_name.TabIndex = 26;
            this.lbl_father_name.Text = "ชื่อ";
            // 
            // lbl_father
            // 
            this.lbl_father.AutoSize = true;
            this.lbl_father.Location = new System.Drawing.Point(74, 91);
            this.lbl_father.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_father.Name = "lbl_father";
            this.lbl_father.Size = new System.Drawing.Size(26, 15);
            this.lbl_father.TabIndex = 22;
            this.lbl_father.Text = "บิดา";
            // 
            // txt_father_cid
            // 
            this.txt_father_cid.ForeColor = System.Drawing.Color.Blue;
            this.txt_father_cid.Location = new System.Drawing.Point(773, 81);
            this.txt_father_cid.Margin = new System.Windows.Forms.Padding(4);
            this.txt_father_cid.Name = "txt_father_cid";
            this.txt_father_cid.Size = new System.Drawing.Size(127, 21);
            this.txt_father_cid.TabIndex = 31;
            this.txt_father_cid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_father_cid
            // 
            this.lbl_father_cid.AutoSize = true;
            this.lbl_father_cid.Location = new System.Drawing.Point(662, 89);
            this.lbl_father_cid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_father_cid.Name = "lbl_father_cid";
            this.lbl_father_cid.Size = new System.Drawing.Size(90, 15);
            this.lbl_father_cid.TabIndex = 30;
            this.lbl_father_cid.Text = "เลขบัตรประชาชน";
            // 
            // bt_brows_spouse_prename
            // 
            this.bt_brows_spouse_prename.Location = new System.Drawing.Point(276, 51);
            this.bt_brows_spouse_prename.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_spouse_prename.Name = "bt_brows_spouse_prename";
            this.bt_brows_spouse_prename.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_spouse_prename.TabIndex = 15;
            this.bt_brows_spouse_prename.Text = "...";
            this.bt_brows_spouse_prename.UseVisualStyleBackColor = true;
            // 
            // txt_spouse_prename
            // 
            this.txt_spouse_prename.ForeColor = System.Drawing.Color.Blue;
            this.txt_spouse_prename.Location = new System.Drawing.Point(158, 52);
            this.txt_spouse_prename.Margin = new System.Windows.Forms.Padding(4);
            this.txt_spouse_prename.Name = "txt_spouse_prename";
            this.txt_spouse_prename.Size = new System.Drawing.Size(116, 21);
            this.txt_spouse_prename.TabIndex = 14;
            this.txt_spouse_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_spouse_lname
            // 
            this.txt_spouse_lname.ForeColor = System.Drawing.Color.Blue;
            this.txt_spouse_lname.Location = new System.Drawing.Point(507, 52);
            this.txt_spouse_lname.Margin = new System.Windows.Forms.Padding(4);
            this.txt_spouse_lname.Name = "txt_spouse_lname";
            this.txt_spouse_lname.Size = new System.Drawing.Size(127, 21);
            this.txt_spouse_lname.TabIndex = 19;
            this.txt_spouse_lname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_spouse_lname
            // 
            this.lbl_spouse_lname.AutoSize = true;
            this.lbl_spouse_lname.Location = new System.Drawing.Point(469, 60);
            this.lbl_spouse_lname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_spouse_lname.Name = "lbl_spouse_lname";
            this.lbl_spouse_lname.Size = new System.Drawing.Size(26, 15);
            this.lbl_spouse_lname.TabIndex = 18;
            this.lbl_spouse_lname.Text = "สกุล";
            // 
            // txt_spouse_name
            // 
            this.txt_spouse_name.ForeColor = System.Drawing.Color.Blue;
            this.txt_spouse_name.Location = new System.Drawing.Point(343, 52);
            this.txt_spouse_name.Margin = new System.Windows.Forms.Padding(4);
            this.txt_spouse_name.Name = "txt_spouse_name";
            this.txt_spouse_name.Size = new System.Drawing.Size(116, 21);
            this.txt_spouse_name.TabIndex = 17;
            this.txt_spouse_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_spouse_name
            // 
            this.lbl_spouse_name.AutoSize = true;
            this.lbl_spouse_name.Location = new System.Drawing.Point(312, 60);
            this.lbl_spouse_name.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_spouse_name.Name = "lbl_spouse_name";
            this.lbl_spouse_name.Size = new System.Drawing.Size(20, 15);
            this.lbl_spouse_name.TabIndex = 16;
            this.lbl_spouse_name.Text = "ชื่อ";
            // 
            // lbl_spouse
            // 
            this.lbl_spouse.AutoSize = true;
            this.lbl_spouse.Location = new System.Drawing.Point(59, 61);
            this.lbl_spouse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_spouse.Name = "lbl_spouse";
            this.lbl_spouse.Size = new System.Drawing.Size(39, 15);
            this.lbl_spouse.TabIndex = 12;
            this.lbl_spouse.Text = "คู่สมรส";
            // 
            // gbox_4
            // 
            this.gbox_4.AutoSize = true;
            this.gbox_4.Controls.Add(this.msk_movein);
            this.gbox_4.Controls.Add(this.txt_code_labor);
            this.gbox_4.Controls.Add(this.txt_code_typearea);
            this.gbox_4.Controls.Add(this.txt_d_update_char);
            this.gbox_4.Controls.Add(this.lbl_ddischarge_char);
            this.gbox_4.Controls.Add(this.txt_d_update);
            this.gbox_4.Controls.Add(this.txt_ddischarge);
            this.gbox_4.Controls.Add(this.lbl_d_update);
            this.gbox_4.Controls.Add(this.lbl_ddischarge);
            this.gbox_4.Controls.Add(this.txt_discharge);
            this.gbox_4.Controls.Add(this.lbl_discharge);
            this.gbox_4.Controls.Add(this.bt_brows_discharge);
            this.gbox_4.Controls.Add(this.bt_brows_labor);
            this.gbox_4.Controls.Add(this.txt_labor);
            this.gbox_4.Controls.Add(this.lbl_labor);
            this.gbox_4.Controls.Add(this.txt_movein_char);
            this.gbox_4.Controls.Add(this.lbl_movein);
            this.gbox_4.Controls.Add(this.txt_typearea);
            this.gbox_4.Controls.Add(this.lbl_typearea);
            this.gbox_4.Controls.Add(this.bt_brows_typearea);
            this.gbox_4.Location = new System.Drawing.Point(14, 555);
            this.gbox_4.Margin = new System.Windows.Forms.Padding(4);
            this.gbox_4.Name = "gbox_4";
            this.gbox_4.Padding = new System.Windows.Forms.Padding(4);
            this.gbox_4.Size = new System.Drawing.Size(945, 185);
            this.gbox_4.TabIndex = 3;
            this.gbox_4.TabStop = false;
            this.gbox_4.Text = "[ ส่วนที่ 4 อื่นๆ ]";
            // 
            // msk_movein
            // 
            this.msk_movein.Location = new System.Drawing.Point(21, 139);
            this.msk_movein.Mask = "##/##/####";
            this.msk_movein.Name = "msk_movein";
            this.msk_movein.Size = new System.Drawing.Size(80, 21);
            this.msk_movein.TabIndex = 54;
            // 
            // txt_code_labor
            // 
            this.txt_code_labor.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_labor.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_labor.Location = new System.Drawing.Point(21, 94);
            this.txt_code_labor.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_labor.Name = "txt_code_labor";
            this.txt_code_labor.Size = new System.Drawing.Size(46, 21);
            this.txt_code_labor.TabIndex = 4;
            this.txt_code_labor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_typearea
            // 
            this.txt_code_typearea.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_typearea.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_typearea.Location = new System.Drawing.Point(21, 49);
            this.txt_code_typearea.Margin = new System.Windows.Forms.Padding(4);
            this.txt_code_typearea.Name = "txt_code_typearea";
            this.txt_code_typearea.Size = new System.Drawing.Size(46, 21);
            this.txt_code_typearea.TabIndex = 1;
            this.txt_code_typearea.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_d_update_char
            // 
            this.txt_d_update_char.BackColor = System.Drawing.SystemColors.Info;
            this.txt_d_update_char.ForeColor = System.Drawing.Color.Crimson;
            this.txt_d_update_char.Location = new System.Drawing.Point(795, 139);
            this.txt_d_update_char.Margin = new System.Windows.Forms.Padding(4);
            this.txt_d_update_char.Name = "txt_d_update_char";
            this.txt_d_update_char.Size = new System.Drawing.Size(134, 21);
            this.txt_d_update_char.TabIndex = 18;
            this.txt_d_update_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_ddischarge_char
            // 
            this.lbl_ddischarge_char.BackColor = System.Drawing.SystemColors.Info;
            this.lbl_ddischarge_char.ForeColor = System.Drawing.Color.Crimson;
            this.lbl_ddischarge_char.Location = new System.Drawing.Point(536, 139);
            this.lbl_ddischarge_char.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_ddischarge_char.Name = "lbl_ddischarge_char";
            this.lbl_ddischarge_char.Size = new System.Drawing.Size(92, 21);
            this.lbl_ddischarge_char.TabIndex = 15;
            this.lbl_ddischarge_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_d_update
            // 
            this.txt_d_update.ForeColor = System.Drawing.Color.Blue;
            this.txt_d_update.Location = new System.Drawing.Point(661, 139);
            this.txt_d_update.Margin = new System.Windows.Forms.Padding(4);
            this.txt_d_update.Name = "txt_d_update";
            this.txt_d_update.Size = new System.Drawing.Size(134, 21);
            this.txt_d_update.TabIndex = 17;
            this.txt_d_update.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_ddischarge
            // 
            this.txt_ddischarge.ForeColor = System.Drawing.Color.Blue;
            this.txt_ddischarge.Location = new System.Drawing.Point(448, 139);
            this.txt_ddischarge.Margin = new System.Windows.Forms.Padding(4);
            this.txt_ddischarge.Name = "txt_ddischarge";
            this.txt_ddischarge.Size = new System.Drawing.Size(87, 21);
            this.txt_ddischarge.TabIndex = 14;
            this.txt_ddischarge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_d_update
            // 
            this.lbl_d_update.AutoSize = true;
            this.lbl_d_update.Location = new System.Drawing.Point(657, 120);
            this.lbl_d_update.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_d_update.Name = "lbl_d_update";
            this.lbl_d_update.Size = new System.Drawing.Size(114, 15);
            this.lbl_d_update.TabIndex = 16;
            this.lbl_d_update.Text = "วันเวลาที่ปรับปรุงข้อมูล";
            // 
            // lbl_ddischarge
            // 
            this.lbl_ddischarge.AutoSize = true;
            this.lbl_ddischarge.Location = new System.Drawing.Point(444, 120);
            this.lbl_ddischarge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ddischarge.Name = "lbl_ddischarge";
            this.lbl_ddischarge.Size = new System.Drawing.Size(66, 15);
            this.lbl_ddischarge.TabIndex = 13;
            this.lbl_ddischarge.Text = "วันที่จำหน่าย";
            // 
            // txt_discharge
            // 
            this.txt_discharge.ForeColor = System.Drawing.Color.Blue;
            this.txt_discharge.Location = new System.Drawing.Point(234, 139);
            this.txt_discharge.Margin = new System.Windows.Forms.Padding(4);
            this.txt_discharge.Name = "txt_discharge";
            this.txt_discharge.Size = new System.Drawing.Size(178, 21);
            this.txt_discharge.TabIndex = 11;
            this.txt_discharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_discharge
            // 
            this.lbl_discharge.AutoSize = true;
            this.lbl_discharge.Location = new System.Drawing.Point(231, 120);
            this.lbl_discharge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_discharge.Name = "lbl_discharge";
            this.lbl_discharge.Size = new System.Drawing.Size(133, 15);
            this.lbl_discharge.TabIndex = 10;
            this.lbl_discharge.Text = "สถานะ / สาเหตุการจำหน่าย";
            // 
            // bt_brows_discharge
            // 
            this.bt_brows_discharge.Location = new System.Drawing.Point(412, 137);
            this.bt_brows_discharge.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_discharge.Name = "bt_brows_discharge";
            this.bt_brows_discharge.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_discharge.TabIndex = 12;
            this.bt_brows_discharge.Text = "...";
            this.bt_brows_discharge.UseVisualStyleBackColor = true;
            // 
            // bt_brows_labor
            // 
            this.bt_brows_labor.Location = new System.Drawing.Point(900, 92);
            this.bt_brows_labor.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_labor.Name = "bt_brows_labor";
            this.bt_brows_labor.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_labor.TabIndex = 6;
            this.bt_brows_labor.Text = "...";
            this.bt_brows_labor.UseVisualStyleBackColor = true;
            // 
            // txt_movein_char
            // 
            this.txt_movein_char.BackColor = System.Drawing.SystemColors.Info;
            this.txt_movein_char.ForeColor = System.Drawing.Color.Crimson;
            this.txt_movein_char.Location = new System.Drawing.Point(100, 139);
            this.txt_movein_char.Margin = new System.Windows.Forms.Padding(4);
            this.txt_movein_char.Name = "txt_movein_char";
            this.txt_movein_char.Size = new System.Drawing.Size(100, 21);
            this.txt_movein_char.TabIndex = 9;
            this.txt_movein_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_movein
            // 
            this.lbl_movein.AutoSize = true;
            this.lbl_movein.Location = new System.Drawing.Point(18, 120);
            this.lbl_movein.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_movein.Name = "lbl_movein";
            this.lbl_movein.Size = new System.Drawing.Size(132, 15);
            this.lbl_movein.TabIndex = 7;
            this.lbl_movein.Text = "วันที่ย้ายเข้ามาในเขตพื้นที่";
            // 
            // txt_typearea
            // 
            this.txt_typearea.ForeColor = System.Drawing.Color.Blue;
            this.txt_typearea.Location = new System.Drawing.Point(69, 49);
            this.txt_typearea.Margin = new System.Windows.Forms.Padding(4);
            this.txt_typearea.Name = "txt_typearea";
            this.txt_typearea.Size = new System.Drawing.Size(831, 21);
            this.txt_typearea.TabIndex = 2;
            this.txt_typearea.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_typearea
            // 
            this.lbl_typearea.AutoSize = true;
            this.lbl_typearea.Location = new System.Drawing.Point(18, 30);
            this.lbl_typearea.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_typearea.Name = "lbl_typearea";
            this.lbl_typearea.Size = new System.Drawing.Size(65, 15);
            this.lbl_typearea.TabIndex = 0;
            this.lbl_typearea.Text = "สถานะบุคคล";
            // 
            // bt_brows_typearea
            // 
            this.bt_brows_typearea.Location = new System.Drawing.Point(900, 47);
            this.bt_brows_typearea.Margin = new System.Windows.Forms.Padding(4);
            this.bt_brows_typearea.Name = "bt_brows_typearea";
            this.bt_brows_typearea.Size = new System.Drawing.Size(29, 25);
            this.bt_brows_typearea.TabIndex = 2;
            this.bt_brows_typearea.Text = "...";
            this.bt_brows_typearea.UseVisualStyleBackColor = true;
            // 
            // bt_add
            // 
            this.bt_add.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bt_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_add.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_add.Location = new System.Drawing.Point(588, 746);
            this.bt_add.Margin = new System.Windows.Forms.Padding(4);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(88, 35);
            this.bt_add.TabIndex = 4;
            this.bt_add.Text = "เพิ่มข้อมูล";
            this.bt_add.UseVisualStyleBackColor = false;
            this.bt_add.Click += new System.EventHandler(this.bt_add_Click);
            // 
            // bt_edit
            // 
            this.bt_edit.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bt_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_edit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_edit.Location = new System.Drawing.Point(682, 746);
            this.bt_edit.Margin = new System.Windows.Forms.Padding(4);
            this.bt_edit.Name = "bt_edit";
            this.bt_edit.Size = new System.Drawing.Size(88, 35);
            this.bt_edit.TabIndex = 5;
            this.bt_edit.Text = "แก้ไขข้อมูล";
            this.bt_edit.UseVisualStyleBackColor = false;
            // 
            // bt_save
            // 
            this.bt_save.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bt_save.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_save.Location = new System.Drawing.Point(777, 746);
            this.bt_save.Margin = new System.Windows.Forms.Padding(4);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(88, 35);
            this.bt_save.TabIndex = 6;
            this.bt_save.Text = "บันทึกข้อมูล";
            this.bt_save.UseVisualStyleBackColor = false;
            // 
            // bt_exit
            // 
            this.bt_exit.BackColor = System.Drawing.Color.Crimson;
            this.bt_exit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_exit.Location = new System.Drawing.Point(872, 746);
            this.bt_exit.Margin = new System.Windows.Forms.Padding(4);
            this.bt_exit.Name = "bt_exit";
            this.bt_exit.Size = new System.Drawing.Size(88, 35);
            this.bt_exit.TabIndex = 7;
            this.bt_exit.Text = "ปิด";
            this.bt_exit.UseVisualStyleBackColor = false;
            this.bt_exit.Click += new System.EventHandler(this.bt_exit_Click);
            // 
            // lbl_creater
            // 
            this.lbl_creater.AutoSize = true;
            this.lbl_creater.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbl_creater.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbl_creater.Location = new System.Drawing.Point(10, 766);
            this.lbl_creater.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_creater.Name = "lbl_creater";
            this.lbl_creater.Size = new System.Drawing.Size(265, 13);
            this.lbl_creater.TabIndex = 8;
            this.lbl_creater.Text = "Create Form : SGT. John Doe ( 2014-06-19 )";
            // 
            // timer_start
            // 
            this.timer_start.Enabled = true;
            this.timer_start.Tick += new System.EventHandler(this.timer_start_Tick);
            // 
            // frm_person
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(973, 788);
            this.Controls.Add(this.lbl_creater);
            this.Controls.Add(this.bt_exit);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_edit);
            this.Controls.Add(this.bt_add);
            this.Controls.Add(this.gbox_4);
            this.Controls.Add(this.gbox_3);
            this.Controls.Add(this.gbox_2);
            this.Controls.Add(this.gbox_1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frm_person";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Person เชื่อมโดย PID";
            this.Load += new System.EventHandler(this.frm_person_Load);
            this.gbox_1.ResumeLayout(false);
            this.gbox_1.PerformLayout();
            this.gbox_2.ResumeLayout(false);
            this.gbox_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).EndInit();
            this.gbox_3.ResumeLayout(false);
            this.gbox_3.PerformLayout();
            this.gbox_4.ResumeLayout(false);
            this.gbox_4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The four group boxes sit at x 14, at y 4, 138, 393 and 555, and each is 945 wide. The
        /// action buttons sit below them at y 746.
        /// </summary>
        private System.Windows.Forms.GroupBox gbox_1;
        private System.Windows.Forms.TextBox txt_date_char;
        private System.Windows.Forms.TextBox txt_hospcode;
        private System.Windows.Forms.Label lbl_hospcode;
        private System.Windows.Forms.TextBox txt_hid;
        private System.Windows.Forms.Label lbl_hid;
        private System.Windows.Forms.Label lbl_cid;
        private System.Windows.Forms.TextBox txt_cid;
        private System.Windows.Forms.TextBox txt_hn;
        private System.Windows.Forms.Label lbl_hn;
        private System.Windows.Forms.Label lbl_pid;
        private System.Windows.Forms.TextBox txt_passport;
        private System.Windows.Forms.Label lbl_passport;
        private System.Windows.Forms.GroupBox gbox_2;
        private System.Windows.Forms.Label lbl_prename;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.TextBox txt_lname;
        private System.Windows.Forms.Label lbl_lname;
        private System.Windows.Forms.Label lbl_birth;
        private System.Windows.Forms.TextBox txt_birth_char;
        private System.Windows.Forms.TextBox txt_race;
        private System.Windows.Forms.Label lbl_race;
        private System.Windows.Forms.TextBox txt_nation;
        private System.Windows.Forms.Label lbl_nation;
        private System.Windows.Forms.Label lbl_sex;
        private System.Windows.Forms.TextBox txt_agem;
        private System.Windows.Forms.TextBox txt_agey;
        private System.Windows.Forms.TextBox txt_aged;
        /// <summary>
        /// Although declared among the first group's fields, txt_labor and lbl_labor are added only
        /// to gbox_4's Controls, so they appear in the fourth group.
        /// </summary>
        private System.Windows.Forms.TextBox txt_labor;
        private System.Windows.Forms.Label lbl_labor;
        private System.Windows.Forms.Button bt_brows_nation;
        private System.Windows.Forms.Button bt_brows_race;
        private System.Windows.Forms.Label lbl_religion;
        private System.Windows.Forms.TextBox txt_education;
        private System.Windows.Forms.Label lbl_education;
        private System.Windows.Forms.Label lbl_mstatus;
        private System.Windows.Forms.Label lbl_abogroup;
        private System.Windows.Forms.Label lbl_rhgroup;
        private System.Windows.Forms.TextBox txt_prename;
        private System.Windows.Forms.Button bt_brows_prename;
        private System.Windows.Forms.Button bt_brows_rhgroup;
        private System.Windows.Forms.TextBox txt_rhgroup;
        private System.Windows.Forms.Button bt_brows_abogroup;
        private System.Windows.Forms.TextBox txt_abogroup;
        private System.Windows.Forms.Button bt_brows_sex;
        private System.Windows.Forms.TextBox txt_sex;
        private System.Windows.Forms.Button bt_brows_religion;
        private System.Windows.Forms.TextBox txt_religion;
        /// <summary>
        /// The marital, family and community status controls declared here are parented to gbox_3,
        /// not gbox_2.
        /// </summary>
        private System.Windows.Forms.TextBox txt_mstatus;
        private System.Windows.Forms.Button bt_brows_mstatus;
        private System.Windows.Forms.Button bt_brows_education;
        private System.Windows.Forms.Button bt_brows_occupation_old;
        private System.Windows.Forms.TextBox txt_occupation_old;
        private System.Windows.Forms.Label lbl_occupation_old;
        private System.Windows.Forms.Button bt_brows_occupation_new;
        private System.Windows.Forms.TextBox txt_occupation_new;
        private System.Windows.Forms.Label lbl_occupation_new;
        private System.Windows.Forms.Label lbl_fstatus;
        private System.Windows.Forms.TextBox txt_fstatus;
        private System.Windows.Forms.Button bt_brows_fstatus;
        private System.Windows.Forms.Button bt_brows_vstatus;
        private System.Windows.Forms.TextBox txt_vstatus;
        private System.Windows.Forms.Label lbl_vstatus;
        private System.Windows.Forms.PictureBox picbox;
        private System.Windows.Forms.GroupBox gbox_3;
        private System.Windows.Forms.Label lbl_date;
        private System.Windows.Forms.Button bt_brows_mother_prename;
        private System.Windows.Forms.TextBox txt_mother_prename;
        private System.Windows.Forms.TextBox txt_mother_lname;
        private System.Windows.Forms.Label lbl_mother_lname;
        private System.Windows.Forms.TextBox txt_mother_name;
        private System.Windows.Forms.Label lbl_mother_name;
        private System.Windows.Forms.Label lbl_mother;
        private System.Windows.Forms.TextBox txt_mother_cid;
        private System.Windows.Forms.Label lbl_mother_cid;
        private System.Windows.Forms.Button bt_brows_father_prename;
        private System.Windows.Forms.TextBox txt_father_prename;
        private System.Windows.Forms.TextBox txt_father_lname;
        private System.Windows.Forms.Label lbl_father_lname;
        private System.Windows.Forms.TextBox txt_father_name;
        private System.Windows.Forms.Label lbl_father_name;
        private System.Windows.Forms.Label lbl_father;
        private System.Windows.Forms.TextBox txt_father_cid;
        private System.Windows.Forms.Label lbl_father_cid;
        private System.Windows.Forms.Button bt_brows_spouse_prename;
        private System.Windows.Forms.TextBox txt_spouse_prename;
        private System.Windows.Forms.TextBox txt_spouse_lname;
        private System.Windows.Forms.Label lbl_spouse_lname;
        private System.Windows.Forms.TextBox txt_spouse_name;
        private System.Windows.Forms.Label lbl_spouse_name;
        private System.Windows.Forms.Label lbl_spouse;
        private System.Windows.Forms.GroupBox gbox_4;
        private System.Windows.Forms.TextBox txt_spouse_cid;
        private System.Windows.Forms.Label lbl_spouse_cid;
        private System.Windows.Forms.TextBox txt_typearea;
        private System.Windows.Forms.Label lbl_typearea;
        private System.Windows.Forms.Button bt_brows_typearea;
        private System.Windows.Forms.TextBox txt_movein_char;
        private System.Windows.Forms.Label lbl_movein;
        private System.Windows.Forms.Button bt_brows_labor;
        /// <summary>
        /// This field is a TextBox despite its prefix. It sits at 536,139, directly right of
        /// txt_ddischarge, and show_data does not fill it.
        /// </summary>
        private System.Windows.Forms.TextBox lbl_ddischarge_char;
        private System.Windows.Forms.TextBox txt_ddischarge;
        private System.Windows.Forms.Label lbl_ddischarge;
        private System.Windows.Forms.TextBox txt_discharge;
        private System.Windows.Forms.Label lbl_discharge;
        private System.Windows.Forms.Button bt_brows_discharge;
        private System.Windows.Forms.TextBox txt_d_update_char;
        private System.Windows.Forms.TextBox txt_d_update;
        private System.Windows.Forms.Label lbl_d_update;
        private System.Windows.Forms.Button bt_brows_pic;
        private System.Windows.Forms.Button bt_take_photo;
        private System.Windows.Forms.Button bt_add;
        private System.Windows.Forms.Button bt_edit;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_exit;
        private System.Windows.Forms.Label lbl_creater;
        private System.Windows.Forms.TextBox txt_hospname;
        private System.Windows.Forms.TextBox txt_code_sex;
        private System.Windows.Forms.TextBox txt_code_prename;
        private System.Windows.Forms.Button bt_brows_hospcode;
        private System.Windows.Forms.TextBox txt_code_rhgroup;
        private System.Windows.Forms.TextBox txt_code_abogroup;
        private System.Windows.Forms.TextBox txt_code_religion;
        private System.Windows.Forms.TextBox txt_code_race;
        private System.Windows.Forms.TextBox txt_code_occupation_old;
        private System.Windows.Forms.TextBox txt_code_occupation_new;
        private System.Windows.Forms.TextBox txt_code_education;
        private System.Windows.Forms.TextBox txt_code_nation;
        private System.Windows.Forms.Label lbl_age_ymd;
        private System.Windows.Forms.TextBox txt_code_mother_prename;
        private System.Windows.Forms.TextBox txt_code_father_prename;
        private System.Windows.Forms.TextBox txt_code_spouse_prename;
        private System.Windows.Forms.TextBox txt_code_fstatus;
        private System.Windows.Forms.TextBox txt_code_mstatus;
        private System.Windows.Forms.TextBox txt_code_vstatus;
        private System.Windows.Forms.TextBox txt_code_labor;
        private System.Windows.Forms.TextBox txt_code_typearea;
        /// <summary>
        /// Created with this.components and enabled at design time. Its only job is to delay
        /// show_data until after construction.
        /// </summary>
        private System.Windows.Forms.Timer timer_start;
        /// <summary>
        /// The only public control, so a caller can set the lookup key from outside. show_data also
        /// copies it into txt_hn.
        /// </summary>
        public System.Windows.Forms.TextBox txt_pid;
        /// <summary>
        /// All three masked boxes use the mask ##/##/####. show_data fills msk_date and msk_birth
        /// but never msk_movein.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox msk_date;
        private System.Windows.Forms.MaskedTextBox msk_birth;
        private System.Windows.Forms.MaskedTextBox msk_movein;

        #endregion
    }
}
