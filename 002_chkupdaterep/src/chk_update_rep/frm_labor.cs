/*
 * Builds a fixed-layout Windows Forms screen for one delivery record, laid out in three group
 * boxes: registration identifiers, the mother's pregnancy and delivery details, and the birth
 * attendant with an update time. InitializeComponent creates every control, places it at absolute
 * pixel positions inside its box, and adds the boxes and the bottom button row between
 * SuspendLayout and ResumeLayout. The close button is the one control given a handler here, and
 * entered values live only in the text boxes' Text properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace chk_update_rep
{
    public class frm_labor : Form
    {
        /// <summary>
        /// gbox_1 has TabIndex 0, so it comes first in tab order, ahead of gbox_2 (1) and gbox_3
        /// (2).
        /// </summary>
        private System.Windows.Forms.GroupBox gbox_1;
        private System.Windows.Forms.Button bt_brows_hospcode;
        private System.Windows.Forms.TextBox txt_hospname;
        private System.Windows.Forms.TextBox txt_hospcode;
        private System.Windows.Forms.Label lbl_hospcode;
        private System.Windows.Forms.TextBox txt_cid;
        private System.Windows.Forms.Label lbl_cid;
        private System.Windows.Forms.TextBox txt_pid;
        private System.Windows.Forms.Label lbl_pid;
        private System.Windows.Forms.TextBox txt_hn;
        private System.Windows.Forms.Label lbl_hn;
        /// <summary>
        /// Although declared beside the section 1 fields, the prename, name and surname controls
        /// are added to gbox_2 and take its tab indices 0 to 7.
        /// </summary>
        private System.Windows.Forms.TextBox txt_code_prename;
        private System.Windows.Forms.Button bt_brows_prename;
        private System.Windows.Forms.TextBox txt_prename;
        private System.Windows.Forms.Label lbl_prename;
        private System.Windows.Forms.TextBox txt_lname;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.Label lbl_lname;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.TextBox txt_an;
        private System.Windows.Forms.Label lbl_an;
        private System.Windows.Forms.GroupBox gbox_2;
        /// <summary>
        /// Each "_char" box is a second, Info-coloured box placed to the right of its date entry
        /// box, as with LMP, EDC, delivery date and update time.
        /// </summary>
        private System.Windows.Forms.TextBox txt_lmp_char;
        private System.Windows.Forms.TextBox txt_lmp;
        private System.Windows.Forms.Label lbl_lmp;
        private System.Windows.Forms.TextBox txt_edc_char;
        private System.Windows.Forms.TextBox txt_edc;
        private System.Windows.Forms.Label lbl_edc;
        private System.Windows.Forms.TextBox txt_gravida;
        private System.Windows.Forms.Label lbl_gravida;
        private System.Windows.Forms.TextBox txt_bplace;
        /// <summary>
        /// This 52 px code box pairs with txt_bplace and the "..." button beside it. The same code,
        /// name and button group repeats for delivery type, attendant type and attendant prename.
        /// </summary>
        private System.Windows.Forms.TextBox txt_code_bplace;
        private System.Windows.Forms.Button bt_brows_bplace;
        private System.Windows.Forms.Label lbl_bplace;
        private System.Windows.Forms.Button bt_brows_bhosp;
        private System.Windows.Forms.TextBox txt_bhosp_name;
        private System.Windows.Forms.Label lbl_bhosp;
        private System.Windows.Forms.TextBox txt_bhosp;
        private System.Windows.Forms.TextBox txt_btype;
        private System.Windows.Forms.TextBox txt_code_btype;
        private System.Windows.Forms.Label lbl_btype;
        private System.Windows.Forms.Button bt_brows_btype;
        private System.Windows.Forms.Label lbl_finish;
        private System.Windows.Forms.TextBox txt_bdate_char;
        private System.Windows.Forms.TextBox txt_bdate;
        private System.Windows.Forms.Label lbl_bdate;
        private System.Windows.Forms.Button bt_brows_bresult;
        private System.Windows.Forms.TextBox txt_bresult_char;
        private System.Windows.Forms.TextBox txt_bresult;
        private System.Windows.Forms.Label lbl_bresult;
        private System.Windows.Forms.TextBox txt_sborn;
        private System.Windows.Forms.Label lbl_sborn;
        private System.Windows.Forms.TextBox txt_lborn;
        private System.Windows.Forms.Label lbl_lborn;
        private System.Windows.Forms.Label lbl_creater;
        /// <summary>
        /// The four bottom buttons share the row at y=572, spaced 108 px apart (392, 500, 608,
        /// 716), with TabIndex 3 to 6 after the group boxes.
        /// </summary>
        private System.Windows.Forms.Button bt_exit;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_edit;
        private System.Windows.Forms.Button bt_add;
        private System.Windows.Forms.TextBox txt_bdoctor;
        private System.Windows.Forms.TextBox txt_code_bdoctor;
        private System.Windows.Forms.Label lbl_bdoctor;
        private System.Windows.Forms.Button bt_brows_bdoctor;
        private System.Windows.Forms.TextBox txt_bdoctor_prename;
        private System.Windows.Forms.TextBox txt_code_bdoctor_prename;
        private System.Windows.Forms.Label lbl_bdoctor_prename;
        private System.Windows.Forms.TextBox txt_bdoctor_lname;
        private System.Windows.Forms.Label lbl_bdoctor_name;
        private System.Windows.Forms.Button bt_brows_bdoctor_prename;
        private System.Windows.Forms.Label lbl_bdoctor_lname;
        private System.Windows.Forms.TextBox txt_bdoctor_name;
        private System.Windows.Forms.TextBox txt_d_update_char;
        private System.Windows.Forms.TextBox txt_d_update;
        private System.Windows.Forms.Label lbl_d_update;
        /// <summary>
        /// gbox_3 starts at y=414, just below gbox_2, which ends at 126 + 281 = 407.
        /// </summary>
        private System.Windows.Forms.GroupBox gbox_3;
        /// <summary>
        /// Nothing in InitializeComponent adds to components, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frm_labor()
        {
            // Every control field is null until InitializeComponent assigns it.
            InitializeComponent();
        }

        private void bt_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// Clean up any resources being used.
        ///<summary><param name="disposing">true if managed resources should be disposed; otherwise, false.</param></summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false on the finalizer path, where managed objects must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// Required method for Designer support - do not modify the contents of this method with the code editor.

        private void InitializeComponent()
        {
            this.gbox_1 = new System.Windows.Forms.GroupBox();
            this.txt_an = new System.Windows.Forms.TextBox();
            this.lbl_an = new System.Windows.Forms.Label();
            this.bt_brows_hospcode = new System.Windows.Forms.Button();
            this.txt_hospname = new System.Windows.Forms.TextBox();
            this.txt_hospcode = new System.Windows.Forms.TextBox();
            this.lbl_hospcode = new System.Windows.Forms.Label();
            this.txt_cid = new System.Windows.Forms.TextBox();
            this.lbl_cid = new System.Windows.Forms.Label();
            this.txt_pid = new System.Windows.Forms.TextBox();
            this.lbl_pid = new System.Windows.Forms.Label();
            this.txt_hn = new System.Windows.Forms.TextBox();
            this.lbl_hn = new System.Windows.Forms.Label();
            this.txt_code_prename = new System.Windows.Forms.TextBox();
            this.bt_brows_prename = new System.Windows.Forms.Button();
            this.txt_prename = new System.Windows.Forms.TextBox();
            this.lbl_prename = new System.Windows.Forms.Label();
            this.txt_lname = new System.Windows.Forms.TextBox();
            this.lbl_name = new System.Windows.Forms.Label();
            this.lbl_lname = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.gbox_2 = new System.Windows.Forms.GroupBox();
            this.bt_brows_bresult = new System.Windows.Forms.Button();
            this.txt_bresult_char = new System.Windows.Forms.TextBox();
            this.txt_bresult = new System.Windows.Forms.TextBox();
            this.lbl_bresult = new System.Windows.Forms.Label();
            this.txt_sborn = new System.Windows.Forms.TextBox();
            this.lbl_sborn = new System.Windows.Forms.Label();
            this.txt_lborn = new System.Windows.Forms.TextBox();
            this.lbl_lborn = new System.Windows.Forms.Label();
            this.txt_btype = new System.Windows.Forms.TextBox();
            this.txt_code_btype = new System.Windows.Forms.TextBox();
            this.lbl_btype = new System.Windows.Forms.Label();
            this.bt_brows_btype = new System.Windows.Forms.Button();
            this.lbl_finish = new System.Windows.Forms.Label();
            this.txt_bdate_char = new System.Windows.Forms.TextBox();
            this.txt_bdate = new System.Windows.Forms.TextBox();
            this.lbl_bdate = new System.Windows.Forms.Label();
            this.bt_brows_bhosp = new System.Windows.Forms.Button();
            this.txt_bhosp_name = new System.Windows.Forms.TextBox();
            this.lbl_bhosp = new System.Windows.Forms.Label();
            this.txt_bhosp = new System.Windows.Forms.TextBox();
            this.txt_bplace = new System.Windows.Forms.TextBox();
            this.txt_code_bplace = new System.Windows.Forms.TextBox();
            this.bt_brows_bplace = new System.Windows.Forms.Button();
            this.lbl_bplace = new System.Windows.Forms.Label();
            this.txt_edc_char = new System.Windows.Forms.TextBox();
            this.txt_edc = new System.Windows.Forms.TextBox();
            this.lbl_edc = new System.Windows.Forms.Label();
            this.txt_gravida = new System.Windows.Forms.TextBox();
            this.lbl_gravida = new System.Windows.Forms.Label();
            this.txt_lmp_char = new System.Windows.Forms.TextBox();
            this.txt_lmp = new System.Windows.Forms.TextBox();
            this.lbl_lmp = new System.Windows.Forms.Label();
            this.lbl_creater = new System.Windows.Forms.Label();
            this.bt_exit = new System.Windows.Forms.Button();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_edit = new System.Windows.Forms.Button();
            this.bt_add = new System.Windows.Forms.Button();
            this.txt_bdoctor = new System.Windows.Forms.TextBox();
            this.txt_code_bdoctor = new System.Windows.Forms.TextBox();
            this.lbl_bdoctor = new System.Windows.Forms.Label();
            this.bt_brows_bdoctor = new System.Windows.Forms.Button();
            this.txt_bdoctor_prename = new System.Windows.Forms.TextBox();
            this.txt_code_bdoctor_prename = new System.Windows.Forms.TextBox();
            this.lbl_bdoctor_prename = new System.Windows.Forms.Label();
            this.txt_bdoctor_lname = new System.Windows.Forms.TextBox();
            this.lbl_bdoctor_name = new System.Windows.Forms.Label();
            this.bt_brows_bdoctor_prename = new System.Windows.Forms.Button();
            this.lbl_bdoctor_lname = new System.Windows.Forms.Label();
            this.txt_bdoctor_name = new System.Windows.Forms.TextBox();
            this.txt_d_update_char = new System.Windows.Forms.TextBox();
            this.txt_d_update = new System.Windows.Forms.TextBox();
            this.lbl_d_update = new System.Windows.Forms.Label();
            this.gbox_3 = new System.Windows.Forms.GroupBox();
            this.gbox_1.SuspendLayout();
            this.gbox_2.SuspendLayout();
            this.gbox_3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbox_1
            // 
            this.gbox_1.AutoSize = true;
            this.gbox_1.Controls.Add(this.txt_an);
            this.gbox_1.Controls.Add(this.lbl_an);
            this.gbox_1.Controls.Add(this.bt_brows_hospcode);
            this.gbox_1.Controls.Add(this.txt_hospname);
            this.gbox_1.Controls.Add(this.txt_hospcode);
            this.gbox_1.Controls.Add(this.lbl_hospcode);
            this.gbox_1.Controls.Add(this.txt_cid);
            this.gbox_1.Controls.Add(this.lbl_cid);
            this.gbox_1.Controls.Add(this.txt_pid);
            this.gbox_1.Controls.Add(this.lbl_pid);
            this.gbox_1.Controls.Add(this.txt_hn);
            this.gbox_1.Controls.Add(this.lbl_hn);
            this.gbox_1.Location = new System.Drawing.Point(16, 15);
            this.gbox_1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbox_1.Name = "gbox_1";
            this.gbox_1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbox_1.Size = new System.Drawing.Size(800, 105);
            this.gbox_1.TabIndex = 0;
            this.gbox_1.TabStop = false;
            this.gbox_1.Text = "[ ส่วนที่ 1 ข้อมูลทะเบียน ]";
            // 
            // txt_an
            // 
            this.txt_an.ForeColor = System.Drawing.Color.Blue;
            this.txt_an.Location = new System.Drawing.Point(288, 55);
            this.txt_an.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_an.Name = "txt_an";
            this.txt_an.Size = new System.Drawing.Size(99, 22);
            this.txt_an.TabIndex = 9;
            this.txt_an.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_an
            // 
            this.lbl_an.AutoSize = true;
            this.lbl_an.Location = new System.Drawing.Point(249, 64);
            this.lbl_an.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_an.Name = "lbl_an";
            this.lbl_an.Size = new System.Drawing.Size(27, 16);
            this.lbl_an.TabIndex = 8;
            this.lbl_an.Text = "AN";
            // 
            // bt_brows_hospcode
            // 
            this.bt_brows_hospcode.Location = new System.Drawing.Point(437, 22);
            this.bt_brows_hospcode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_brows_hospcode.Name = "bt_brows_hospcode";
            this.bt_brows_hospcode.Size = new System.Drawing.Size(33, 27);
            this.bt_brows_hospcode.TabIndex = 3;
            this.bt_brows_hospcode.Text = "...";
            this.bt_brows_hospcode.UseVisualStyleBackColor = true;
            // 
            // txt_hospname
            // 
            this.txt_hospname.BackColor = System.Drawing.SystemColors.Info;
            this.txt_hospname.ForeColor = System.Drawing.Color.Crimson;
            this.txt_hospname.Location = new System.Drawing.Point(237, 23);
            this.txt_hospname.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_hospname.Name = "txt_hospname";
            this.txt_hospname.Size = new System.Drawing.Size(199, 22);
            this.txt_hospname.TabIndex = 2;
            this.txt_hospname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_hospcode
            // 
            this.txt_hospcode.ForeColor = System.Drawing.Color.Blue;
            this.txt_hospcode.Location = new System.Drawing.Point(136, 23);
            this.txt_hospcode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_hospcode.Name = "txt_hospcode";
            this.txt_hospcode.Size = new System.Drawing.Size(99, 22);
            this.txt_hospcode.TabIndex = 1;
            this.txt_hospcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_hospcode
            // 
            this.lbl_hospcode.AutoSize = true;
            this.lbl_hospcode.Location = new System.Drawing.Point(17, 32);
            this.lbl_hospcode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_hospcode.Name = "lbl_hospcode";
            this.lbl_hospcode.Size = new System.Drawing.Size(84, 16);
            this.lbl_hospcode.TabIndex = 0;
            this.lbl_hospcode.Text = "รหัสสถานบริการ";
            // 
            // txt_cid
            // 
            this.txt_cid.ForeColor = System.Drawing.Color.Blue;
            this.txt_cid.Location = new System.Drawing.Point(635, 23);
            this.txt_cid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_cid.Name = "txt_cid";
            this.txt_cid.Size = new System.Drawing.Size(145, 22);
            this.txt_cid.TabIndex = 5;
            this.txt_cid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_cid
            // 
            this.lbl_cid.AutoSize = true;
            this.lbl_cid.Location = new System.Drawing.Point(508, 32);
            this.lbl_cid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_cid.Name = "lbl_cid";
            this.lbl_cid.Size = new System.Drawing.Size(89, 16);
            this.lbl_cid.TabIndex = 4;
            this.lbl_cid.Text = "เลขบัตรประชาชน";
            // 
            // txt_pid
            // 
            this.txt_pid.ForeColor = System.Drawing.Color.Blue;
            this.txt_pid.Location = new System.Drawing.Point(437, 57);
            this.txt_pid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_pid.Name = "txt_pid";
            this.txt_pid.Size = new System.Drawing.Size(132, 22);
            this.txt_pid.TabIndex = 11;
            this.txt_pid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_pid
            // 
            this.lbl_pid.AutoSize = true;
            this.lbl_pid.Location = new System.Drawing.Point(396, 65);
            this.lbl_pid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_pid.Name = "lbl_pid";
            this.lbl_pid.Size = new System.Drawing.Size(30, 16);
            this.lbl_pid.TabIndex = 10;
            this.lbl_pid.Text = "PID";
            // 
            // txt_hn
            // 
            this.txt_hn.ForeColor = System.Drawing.Color.Blue;
            this.txt_hn.Location = new System.Drawing.Point(136, 55);
            this.txt_hn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_hn.Name = "txt_hn";
            this.txt_hn.Size = new System.Drawing.Size(99, 22);
            this.txt_hn.TabIndex = 7;
            this.txt_hn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_hn
            // 
            this.lbl_hn.AutoSize = true;
            this.lbl_hn.Location = new System.Drawing.Point(97, 64);
            this.lbl_hn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_hn.Name = "lbl_hn";
            this.lbl_hn.Size = new System.Drawing.Size(28, 16);
            this.lbl_hn.TabIndex = 6;
            this.lbl_hn.Text = "HN";
            // 
            // txt_code_prename
            // 
            this.txt_code_prename.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_prename.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_prename.Location = new System.Drawing.Point(136, 23);
            this.txt_code_prename.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_code_prename.Name = "txt_code_prename";
            this.txt_code_prename.Size = new System.Drawing.Size(52, 22);
            this.txt_code_prename.TabIndex = 1;
            this.txt_code_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_brows_prename
            // 
            this.bt_brows_prename.Location = new System.Drawing.Point(324, 22);
            this.bt_brows_prename.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_brows_prename.Name = "bt_brows_prename";
            this.bt_brows_prename.Size = new System.Drawing.Size(33, 27);
            this.bt_brows_prename.TabIndex = 3;
            this.bt_brows_prename.Text = "...";
            this.bt_brows_prename.UseVisualStyleBackColor = true;
            // 
            // txt_prename
            // 
            this.txt_prename.ForeColor = System.Drawing.Color.Blue;
            this.txt_prename.Location = new System.Drawing.Point(191, 23);
            this.txt_prename.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_prename.Name = "txt_prename";
            this.txt_prename.Size = new System.Drawing.Size(132, 22);
            this.txt_prename.TabIndex = 2;
            this.txt_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_prename
            // 
            this.lbl_prename.AutoSize = true;
            this.lbl_prename.Location = new System.Drawing.Point(41, 32);
            this.lbl_prename.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_prename.Name = "lbl_prename";
            this.lbl_prename.Size = new System.Drawing.Size(65, 16);
            this.lbl_prename.TabIndex = 0;
            this.lbl_prename.Text = "คำนำหน้าชื่อ";
            // 
            // txt_lname
            // 
            this.txt_lname.ForeColor = System.Drawing.Color.Blue;
            this.txt_lname.Location = new System.Drawing.Point(635, 23);
            this.txt_lname.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_lname.Name = "txt_lname";
            this.txt_lname.Size = new System.Drawing.Size(145, 22);
            this.txt_lname.TabIndex = 7;
            this.txt_lname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(403, 32);
            this.lbl_name.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(21, 16);
            this.lbl_name.TabIndex = 4;
            this.lbl_name.Text = "ชื่อ";
            // 
            // lbl_lname
            // 
            this.lbl_lname.AutoSize = true;
            this.lbl_lname.Location = new System.Drawing.Point(592, 32);
            this.lbl_lname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_lname.Name = "lbl_lname";
            this.lbl_lname.Size = new System.Drawing.Size(27, 16);
            this.lbl_lname.TabIndex = 6;
            this.lbl_lname.Text = "สกุล";
            // 
            // txt_name
            // 
            this.txt_name.ForeColor = System.Drawing.Color.Blue;
            this.txt_name.Location = new System.Drawing.Point(437, 23);
            this.txt_name.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(145, 22);
            this.txt_name.TabIndex = 5;
            this.txt_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gbox_2
            // 
            this.gbox_2.AutoSize = true;
            this.gbox_2.Controls.Add(this.bt_brows_bresult);
            this.gbox_2.Controls.Add(this.txt_bresult_char);
            this.gbox_2.Controls.Add(this.txt_bresult);
            this.gbox_2.Controls.Add(this.lbl_bresult);
            this.gbox_2.Controls.Add(this.txt_sborn);
            this.gbox_2.Controls.Add(this.lbl_sborn);
            this.gbox_2.Controls.Add(this.txt_lborn);
            this.gbox_2.Controls.Add(this.lbl_lborn);
            this.gbox_2.Controls.Add(this.txt_btype);
            this.gbox_2.Controls.Add(this.txt_code_btype);
            this.gbox_2.Controls.Add(this.lbl_btype);
            this.gbox_2.Controls.Add(this.bt_brows_btype);
            this.gbox_2.Controls.Add(this.lbl_finish);
            this.gbox_2.Controls.Add(this.txt_bdate_char);
            this.gbox_2.Controls.Add(this.txt_bdate);
            this.gbox_2.Controls.Add(this.lbl_bdate);
            this.gbox_2.Controls.Add(this.bt_brows_bhosp);
            this.gbox_2.Controls.Add(this.txt_bhosp_name);
            this.gbox_2.Controls.Add(this.lbl_bhosp);
            this.gbox_2.Controls.Add(this.txt_bhosp);
            this.gbox_2.Controls.Add(this.txt_bplace);
            this.gbox_2.Controls.Add(this.txt_code_bplace);
            this.gbox_2.Controls.Add(this.bt_brows_bplace);
            this.gbox_2.Controls.Add(this.lbl_bplace);
            this.gbox_2.Controls.Add(this.txt_edc_char);
            this.gbox_2.Controls.Add(this.txt_edc);
            this.gbox_2.Controls.Add(this.lbl_edc);
            this.gbox_2.Controls.Add(this.txt_gravida);
            this.gbox_2.Controls.Add(this.lbl_gravida);
            this.gbox_2.Controls.Add(this.txt_lmp_char);
            this.gbox_2.Controls.Add(this.txt_lmp);
            this.gbox_2.Controls.Add(this.lbl_lmp);
            this.gbox_2.Controls.Add(this.txt_prename);
            this.gbox_2.Controls.Add(this.txt_code_prename);
            this.gbox_2.Controls.Add(this.lbl_prename);
            this.gbox_2.Controls.Add(this.txt_lname);
            this.gbox_2.Controls.Add(this.lbl_name);
            this.gbox_2.Controls.Add(this.bt_brows_prename);
            this.gbox_2.Controls.Add(this.lbl_lname);
            this.gbox_2.Controls.Add(this.txt_name);
            this.gbox_2.Location = new System.Drawing.Point(16, 126);
            this.gbox_2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbox_2.Name = "gbox_2";
            this.gbox_2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbox_2.Size = new System.Drawing.Size(800, 281);
            this.gbox_2.TabIndex = 1;
            this.gbox_2.TabStop = false;
            this.gbox_2.Text = "[ ส่วนที่ 2 ข้อมูผู้คลอด ]";
            // 
            // bt_brows_bresult
            // 
            this.bt_brows_bresult.Location = new System.Drawing.Point(737, 230);
            this.bt_brows_bresult.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_brows_bresult.Name = "bt_brows_bresult";
            this.bt_brows_bresult.Size = new System.Drawing.Size(33, 27);
            this.bt_brows_bresult.TabIndex = 39;
            this.bt_brows_bresult.Text = "...";
            this.bt_brows_bresult.UseVisualStyleBackColor = true;
            // 
            // txt_bresult_char
            // 
            this.txt_bresult_char.BackColor = System.Drawing.SystemColors.Info;
            this.txt_bresult_char.ForeColor = System.Drawing.Color.Crimson;
            this.txt_bresult_char.Location = new System.Drawing.Point(237, 231);
            this.txt_bresult_char.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_bresult_char.Name = "txt_bresult_char";
            this.txt_bresult_char.Size = new System.Drawing.Size(499, 22);
            this.txt_bresult_char.TabIndex = 38;
            this.txt_bresult_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_bresult
            // 
            this.txt_bresult.ForeColor = System.Drawing.Color.Blue;
            this.txt_bresult.Location = new System.Drawing.Point(136, 231);
            this.txt_bresult.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_bresult.Name = "txt_bresult";
            this.txt_bresult.Size = new System.Drawing.Size(99, 22);
            this.txt_bresult.TabIndex = 37;
            this.txt_bresult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_bresult
            // 
            this.lbl_bresult.AutoSize = true;
            this.lbl_bresult.Location = new System.Drawing.Point(132, 212);
            this.lbl_bresult.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_bresult.Name = "lbl_bresult";
            this.lbl_bresult.Size = new System.Drawing.Size(175, 16);
            this.lbl_bresult.TabIndex = 36;
            this.lbl_bresult.Text = "ผลสิ้นสุดการตั้งครรภ์ (ICD10 TM)";
            // 
            // txt_sborn
            // 
            this.txt_sborn.ForeColor = System.Drawing.Color.Blue;
            this.txt_sborn.Location = new System.Drawing.Point(635, 183);
            this.txt_sborn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_sborn.Name = "txt_sborn";
            this.txt_sborn.Size = new System.Drawing.Size(65, 22);
            this.txt_sborn.TabIndex = 35;
            this.txt_sborn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_sborn
            // 
            this.lbl_sborn.AutoSize = true;
            this.lbl_sborn.Location = new System.Drawing.Point(631, 164);
            this.lbl_sborn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_sborn.Name = "lbl_sborn";
            this.lbl_sborn.Size = new System.Drawing.Size(108, 16);
            this.lbl_sborn.TabIndex = 34;
            this.lbl_sborn.Text = "จำนวนทารกตายคลอด";
            // 
            // txt_lborn
            // 
            this.txt_lborn.ForeColor = System.Drawing.Color.Blue;
            this.txt_lborn.Location = new System.Drawing.Point(437, 183);
            this.txt_lborn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_lborn.Name = "txt_lborn";
            this.txt_lborn.Size = new System.Drawing.Size(65, 22);
            this.txt_lborn.TabIndex = 33;
            this.txt_lborn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_lborn
            // 
            this.lbl_lborn.AutoSize = true;
            this.lbl_lborn.Location = new System.Drawing.Point(433, 164);
            this.lbl_lborn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_lborn.Name = "lbl_lborn";
            this.lbl_lborn.Size = new System.Drawing.Size(102, 16);
            this.lbl_lborn.TabIndex = 32;
            this.lbl_lborn.Text = "จำนวนทารกเกิดมีชีพ";
            // 
            // txt_btype
            // 
            this.txt_btype.ForeColor = System.Drawing.Color.Blue;
            this.txt_btype.Location = new System.Drawing.Point(191, 183);
            this.txt_btype.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_btype.Name = "txt_btype";
            this.txt_btype.Size = new System.Drawing.Size(132, 22);
            this.txt_btype.TabIndex = 30;
            this.txt_btype.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_btype
            // 
            this.txt_code_btype.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_btype.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_btype.Location = new System.Drawing.Point(136, 183);
            this.txt_code_btype.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_code_btype.Name = "txt_code_btype";
            this.txt_code_btype.Size = new System.Drawing.Size(52, 22);
            this.txt_code_btype.TabIndex = 29;
            this.txt_code_btype.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_btype
            // 
            this.lbl_btype.AutoSize = true;
            this.lbl_btype.Location = new System.Drawing.Point(132, 164);
            this.lbl_btype.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_btype.Name = "lbl_btype";
            this.lbl_btype.Size = new System.Drawing.Size(63, 16);
            this.lbl_btype.TabIndex = 28;
            this.lbl_btype.Text = "วิธีการคลอด";
            // 
            // bt_brows_btype
            // 
            this.bt_brows_btype.Location = new System.Drawing.Point(324, 182);
            this.bt_brows_btype.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_brows_btype.Name = "bt_brows_btype";
            this.bt_brows_btype.Size = new System.Drawing.Size(33, 27);
            this.bt_brows_btype.TabIndex = 31;
            this.bt_brows_btype.Text = "...";
            this.bt_brows_btype.UseVisualStyleBackColor = true;
            // 
            // lbl_finish
            // 
            this.lbl_finish.AutoSize = true;
            this.lbl_finish.Location = new System.Drawing.Point(653, 96);
            this.lbl_finish.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_finish.Name = "lbl_finish";
            this.lbl_finish.Size = new System.Drawing.Size(100, 16);
            this.lbl_finish.TabIndex = 19;
            this.lbl_finish.Text = "(สิ้นสุดการตั้งครรภ์)";
            // 
            // txt_bdate_char
            // 
            this.txt_bdate_char.BackColor = System.Drawing.SystemColors.Info;
            this.txt_bdate_char.ForeColor = System.Drawing.Color.Crimson;
            this.txt_bdate_char.Location = new System.Drawing.Point(539, 87);
            this.txt_bdate_char.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_bdate_char.Name = "txt_bdate_char";
            this.txt_bdate_char.Size = new System.Drawing.Size(105, 22);
            this.txt_bdate_char.TabIndex = 18;
            this.txt_bdate_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_bdate
            // 
            this.txt_bdate.ForeColor = System.Drawing.Color.Blue;
            this.txt_bdate.Location = new System.Drawing.Point(437, 87);
            this.txt_bdate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_bdate.Name = "txt_bdate";
            this.txt_bdate.Size = new System.Drawing.Size(99, 22);
            this.txt_bdate.TabIndex = 17;
            this.txt_bdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_bdate
            // 
            this.lbl_bdate.AutoSize = true;
            this.lbl_bdate.Location = new System.Drawing.Point(367, 96);
            this.lbl_bdate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_bdate.Name = "lbl_bdate";
            this.lbl_bdate.Size = new System.Drawing.Size(47, 16);
            this.lbl_bdate.TabIndex = 16;
            this.lbl_bdate.Text = "วันคลอด";
            // 
            // bt_brows_bhosp
            // 
            this.bt_brows_bhosp.Location = new System.Drawing.Point(737, 134);
            this.bt_brows_bhosp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_brows_bhosp.Name = "bt_brows_bhosp";
            this.bt_brows_bhosp.Size = new System.Drawing.Size(33, 27);
            this.bt_brows_bhosp.TabIndex = 27;
            this.bt_brows_bhosp.Text = "...";
            this.bt_brows_bhosp.UseVisualStyleBackColor = true;
            // 
            // txt_bhosp_name
            // 
            this.txt_bhosp_name.BackColor = System.Drawing.SystemColors.Info;
            this.txt_bhosp_name.ForeColor = System.Drawing.Color.Crimson;
            this.txt_bhosp_name.Location = new System.Drawing.Point(537, 135);
            this.txt_bhosp_name.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_bhosp_name.Name = "txt_bhosp_name";
            this.txt_bhosp_name.Size = new System.Drawing.Size(199, 22);
            this.txt_bhosp_name.TabIndex = 26;
            this.txt_bhosp_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_bhosp
            // 
            this.lbl_bhosp.AutoSize = true;
            this.lbl_bhosp.Location = new System.Drawing.Point(432, 116);
            this.lbl_bhosp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_bhosp.Name = "lbl_bhosp";
            this.lbl_bhosp.Size = new System.Drawing.Size(104, 16);
            this.lbl_bhosp.TabIndex = 24;
            this.lbl_bhosp.Text = "สถานพยาบาลที่คลอด";
            // 
            // txt_bhosp
            // 
            this.txt_bhosp.ForeColor = System.Drawing.Color.Blue;
            this.txt_bhosp.Location = new System.Drawing.Point(436, 135);
            this.txt_bhosp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_bhosp.Name = "txt_bhosp";
            this.txt_bhosp.Size = new System.Drawing.Size(99, 22);
            this.txt_bhosp.TabIndex = 25;
            this.txt_bhosp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_bplace
            // 
            this.txt_bplace.ForeColor = System.Drawing.Color.Blue;
            this.txt_bplace.Location = new System.Drawing.Point(191, 135);
            this.txt_bplace.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_bplace.Name = "txt_bplace";
            this.txt_bplace.Size = new System.Drawing.Size(132, 22);
            this.txt_bplace.TabIndex = 22;
            this.txt_bplace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_bplace
            // 
            this.txt_code_bplace.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_bplace.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_bplace.Location = new System.Drawing.Point(136, 135);
            this.txt_code_bplace.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_code_bplace.Name = "txt_code_bplace";
            this.txt_code_bplace.Size = new System.Drawing.Size(52, 22);
            this.txt_code_bplace.TabIndex = 21;
            this.txt_code_bplace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_brows_bplace
            // 
            this.bt_brows_bplace.Location = new System.Drawing.Point(324, 134);
            this.bt_brows_bplace.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_brows_bplace.Name = "bt_brows_bplace";
            this.bt_brows_bplace.Size = new System.Drawing.Size(33, 27);
            this.bt_brows_bplace.TabIndex = 23;
            this.bt_brows_bplace.Text = "...";
            this.bt_brows_bplace.UseVisualStyleBackColor = true;
            // 
            // lbl_bplace
            // 
            this.lbl_bplace.AutoSize = true;
            this.lbl_bplace.Location = new System.Drawing.Point(132, 116);
            this.lbl_bplace.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_bplace.Name = "lbl_bplace";
            this.lbl_bplace.Size = new System.Drawing.Size(67, 16);
            this.lbl_bplace.TabIndex = 20;
            this.lbl_bplace.Text = "สถานที่คลอด";
            // 
            // txt_edc_char
            // 
            this.txt_edc_char.BackColor = System.Drawing.SystemColors.Info;
            this.txt_edc_char.ForeColor = System.Drawing.Color.Crimson;
            this.txt_edc_char.Location = new System.Drawing.Point(237, 87);
            this.txt_edc_char.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_edc_char.Name = "txt_edc_char";
            this.txt_edc_char.Size = new System.Drawing.Size(105, 22);
            this.txt_edc_char.TabIndex = 15;
            this.txt_edc_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_edc
            // 
            this.txt_edc.ForeColor = System.Drawing.Color.Blue;
            this.txt_edc.Location = new System.Drawing.Point(136, 87);
            this.txt_edc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_edc.Name = "txt_edc";
            this.txt_edc.Size = new System.Drawing.Size(99, 22);
            this.txt_edc.TabIndex = 14;
            this.txt_edc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_edc
            // 
            this.lbl_edc.AutoSize = true;
            this.lbl_edc.Location = new System.Drawing.Point(20, 96);
            this.lbl_edc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_edc.Name = "lbl_edc";
            this.lbl_edc.Size = new System.Drawing.Size(80, 16);
            this.lbl_edc.TabIndex = 13;
            this.lbl_edc.Text = "วันกำหนดคลอด";
            // 
            // txt_gravida
            // 
            this.txt_gravida.ForeColor = System.Drawing.Color.Blue;
            this.txt_gravida.Location = new System.Drawing.Point(136, 55);
            this.txt_gravida.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_gravida.Name = "txt_gravida";
            this.txt_gravida.Size = new System.Drawing.Size(65, 22);
            this.txt_gravida.TabIndex = 9;
            this.txt_gravida.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_gravida
            // 
            this.lbl_gravida.AutoSize = true;
            this.lbl_gravida.Location = new System.Drawing.Point(75, 65);
            this.lbl_gravida.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_gravida.Name = "lbl_gravida";
            this.lbl_gravida.Size = new System.Drawing.Size(42, 16);
            this.lbl_gravida.TabIndex = 8;
            this.lbl_gravida.Text = "ครรภ์ที่";
            // 
            // txt_lmp_char
            // 
            this.txt_lmp_char.BackColor = System.Drawing.SystemColors.Info;
            this.txt_lmp_char.ForeColor = System.Drawing.Color.Crimson;
            this.txt_lmp_char.Location = new System.Drawing.Point(539, 55);
            this.txt_lmp_char.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_lmp_char.Name = "txt_lmp_char";
            this.txt_lmp_char.Size = new System.Drawing.Size(105, 22);
            this.txt_lmp_char.TabIndex = 12;
            this.txt_lmp_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_lmp
            // 
            this.txt_lmp.ForeColor = System.Drawing.Color.Blue;
            this.txt_lmp.Location = new System.Drawing.Point(437, 55);
            this.txt_lmp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_lmp.Name = "txt_lmp";
            this.txt_lmp.Size = new System.Drawing.Size(99, 22);
            this.txt_lmp.TabIndex = 11;
            this.txt_lmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_lmp
            // 
            this.lbl_lmp.AutoSize = true;
            this.lbl_lmp.Location = new System.Drawing.Point(211, 64);
            this.lbl_lmp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_lmp.Name = "lbl_lmp";
            this.lbl_lmp.Size = new System.Drawing.Size(163, 16);
            this.lbl_lmp.TabIndex = 10;
            this.lbl_lmp.Text = "วันแรกของประจำเดือนครั้งสุดท้าย";
            // 
            // lbl_creater
            // 
            this.lbl_creater.AutoSize = true;
            this.lbl_creater.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbl_creater.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbl_creater.Location = new System.Drawing.Point(16, 593);
            this.lbl_creater.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_creater.Name = "lbl_creater";
            this.lbl_creater.Size = new System.Drawing.Size(265, 13);
            this.lbl_creater.TabIndex = 7;
            this.lbl_creater.Text = "Create Form : Form Author ( 2014-06-30 )";
            // 
            // bt_exit
            // 
            this.bt_exit.BackColor = System.Drawing.Color.Crimson;
            this.bt_exit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_exit.Location = new System.Drawing.Point(716, 572);
            this.bt_exit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_exit.Name = "bt_exit";
            this.bt_exit.Size = new System.Drawing.Size(100, 37);
            this.bt_exit.TabIndex = 6;
            this.bt_exit.Text = "ปิด";
            this.bt_exit.UseVisualStyleBackColor = false;
            this.bt_exit.Click += new System.EventHandler(this.bt_exit_Click);
            // 
            // bt_save
            // 
            this.bt_save.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bt_save.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_save.Location = new System.Drawing.Point(608, 572);
            this.bt_save.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(100, 37);
            this.bt_save.TabIndex = 5;
            this.bt_save.Text = "บันทึกข้อมูล";
            this.bt_save.UseVisualStyleBackColor = false;
            // 
            // bt_edit
            // 
            this.bt_edit.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bt_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_edit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_edit.Location = new System.Drawing.Point(500, 572);
            this.bt_edit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_edit.Name = "bt_edit";
            this.bt_edit.Size = new System.Drawing.Size(100, 37);
            this.bt_edit.TabIndex = 4;
            this.bt_edit.Text = "แก้ไขข้อมูล";
            this.bt_edit.UseVisualStyleBackColor = false;
            // 
            // bt_add
            // 
            this.bt_add.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bt_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_add.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_add.Location = new System.Drawing.Point(392, 572);
            this.bt_add.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(100, 37);
            this.bt_add.TabIndex = 3;
            this.bt_add.Text = "เพิ่มข้อมูล";
            this.bt_add.UseVisualStyleBackColor = false;
            // 
            // txt_bdoctor
            // 
            this.txt_bdoctor.ForeColor = System.Drawing.Color.Blue;
            this.txt_bdoctor.Location = new System.Drawing.Point(191, 23);
            this.txt_bdoctor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_bdoctor.Name = "txt_bdoctor";
            this.txt_bdoctor.Size = new System.Drawing.Size(359, 22);
            this.txt_bdoctor.TabIndex = 2;
            this.txt_bdoctor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_bdoctor
            // 
            this.txt_code_bdoctor.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_bdoctor.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_bdoctor.Location = new System.Drawing.Point(136, 23);
            this.txt_code_bdoctor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_code_bdoctor.Name = "txt_code_bdoctor";
            this.txt_code_bdoctor.Size = new System.Drawing.Size(52, 22);
            this.txt_code_bdoctor.TabIndex = 1;
            this.txt_code_bdoctor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_bdoctor
            // 
            this.lbl_bdoctor.AutoSize = true;
            this.lbl_bdoctor.Location = new System.Drawing.Point(9, 32);
            this.lbl_bdoctor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_bdoctor.Name = "lbl_bdoctor";
            this.lbl_bdoctor.Size = new System.Drawing.Size(91, 16);
            this.lbl_bdoctor.TabIndex = 0;
            this.lbl_bdoctor.Text = "ประเภทผู้ทำคลอด";
            // 
            // bt_brows_bdoctor
            // 
            this.bt_brows_bdoctor.Location = new System.Drawing.Point(551, 22);
            this.bt_brows_bdoctor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_brows_bdoctor.Name = "bt_brows_bdoctor";
            this.bt_brows_bdoctor.Size = new System.Drawing.Size(33, 27);
            this.bt_brows_bdoctor.TabIndex = 3;
            this.bt_brows_bdoctor.Text = "...";
            this.bt_brows_bdoctor.UseVisualStyleBackColor = true;
            // 
            // txt_bdoctor_prename
            // 
            this.txt_bdoctor_prename.ForeColor = System.Drawing.Color.Blue;
            this.txt_bdoctor_prename.Location = new System.Drawing.Point(191, 55);
            this.txt_bdoctor_prename.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_bdoctor_prename.Name = "txt_bdoctor_prename";
            this.txt_bdoctor_prename.Size = new System.Drawing.Size(132, 22);
            this.txt_bdoctor_prename.TabIndex = 6;
            this.txt_bdoctor_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_bdoctor_prename
            // 
            this.txt_code_bdoctor_prename.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_bdoctor_prename.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_bdoctor_prename.Location = new System.Drawing.Point(136, 55);
            this.txt_code_bdoctor_prename.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_code_bdoctor_prename.Name = "txt_code_bdoctor_prename";
            this.txt_code_bdoctor_prename.Size = new System.Drawing.Size(52, 22);
            this.txt_code_bdoctor_prename.TabIndex = 5;
            this.txt_code_bdoctor_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_bdoctor_prename
            // 
            this.lbl_bdoctor_prename.AutoSize = true;
            this.lbl_bdoctor_prename.Location = new System.Drawing.Point(41, 64);
            this.lbl_bdoctor_prename.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_bdoctor_prename.Name = "lbl_bdoctor_prename";
            this.lbl_bdoctor_prename.Size = new System.Drawing.Size(65, 16);
            this.lbl_bdoctor_prename.TabIndex = 4;
            this.lbl_bdoctor_prename.Text = "คำนำหน้าชื่อ";
            // 
            // txt_bdoctor_lname
            // 
            this.txt_bdoctor_lname.ForeColor = System.Drawing.Color.Blue;
            this.txt_bdoctor_lname.Location = new System.Drawing.Point(635, 55);
            this.txt_bdoctor_lname.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_bdoctor_lname.Name = "txt_bdoctor_lname";
            this.txt_bdoctor_lname.Size = new System.Drawing.Size(145, 22);
            this.txt_bdoctor_lname.TabIndex = 11;
            this.txt_bdoctor_lname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_bdoctor_name
            // 
            this.lbl_bdoctor_name.AutoSize = true;
            this.lbl_bdoctor_name.Location = new System.Drawing.Point(403, 64);
            this.lbl_bdoctor_name.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_bdoctor_name.Name = "lbl_bdoctor_name";
            this.lbl_bdoctor_name.Size = new System.Drawing.Size(21, 16);
            this.lbl_bdoctor_name.TabIndex = 8;
            this.lbl_bdoctor_name.Text = "ชื่อ";
            // 
            // bt_brows_bdoctor_prename
            // 
            this.bt_brows_bdoctor_prename.Location = new System.Drawing.Point(324, 54);
            this.bt_brows_bdoctor_prename.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_brows_bdoctor_prename.Name = "bt_brows_bdoctor_prename";
            this.bt_brows_bdoctor_prename.Size = new System.Drawing.Size(33, 27);
            this.bt_brows_bdoctor_prename.TabIndex = 7;
            this.bt_brows_bdoctor_prename.Text = "...";
            this.bt_brows_bdoctor_prename.UseVisualStyleBackColor = true;
            // 
            // lbl_bdoctor_lname
            // 
            this.lbl_bdoctor_lname.AutoSize = true;
            this.lbl_bdoctor_lname.Location = new System.Drawing.Point(592, 64);
            this.lbl_bdoctor_lname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_bdoctor_lname.Name = "lbl_bdoctor_lname";
            this.lbl_bdoctor_lname.Size = new System.Drawing.Size(27, 16);
            this.lbl_bdoctor_lname.TabIndex = 10;
            this.lbl_bdoctor_lname.Text = "สกุล";
            // 
            // txt_bdoctor_name
            // 
            this.txt_bdoctor_name.ForeColor = System.Drawing.Color.Blue;
            this.txt_bdoctor_name.Location = new System.Drawing.Point(437, 55);
            this.txt_bdoctor_name.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_bdoctor_name.Name = "txt_bdoctor_name";
            this.txt_bdoctor_name.Size = new System.Drawing.Size(145, 22);
            this.txt_bdoctor_name.TabIndex = 9;
            this.txt_bdoctor_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_d_update_char
            // 
            this.txt_d_update_char.BackColor = System.Drawing.SystemColors.Info;
            this.txt_d_update_char.ForeColor = System.Drawing.Color.Crimson;
            this.txt_d_update_char.Location = new System.Drawing.Point(292, 103);
            this.txt_d_update_char.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_d_update_char.Name = "txt_d_update_char";
            this.txt_d_update_char.Size = new System.Drawing.Size(152, 22);
            this.txt_d_update_char.TabIndex = 14;
            this.txt_d_update_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_d_update
            // 
            this.txt_d_update.ForeColor = System.Drawing.Color.Blue;
            this.txt_d_update.Location = new System.Drawing.Point(137, 103);
            this.txt_d_update.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_d_update.Name = "txt_d_update";
            this.txt_d_update.Size = new System.Drawing.Size(152, 22);
            this.txt_d_update.TabIndex = 13;
            this.txt_d_update.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_d_update
            // 
            this.lbl_d_update.AutoSize = true;
            this.lbl_d_update.Location = new System.Drawing.Point(133, 84);
            this.lbl_d_update.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_d_update.Name = "lbl_d_update";
            this.lbl_d_update.Size = new System.Drawing.Size(114, 16);
            this.lbl_d_update.TabIndex = 12;
            this.lbl_d_update.Text = "วันเวลาที่ปรับปรุงข้อมูล";
            // 
            // gbox_3
            // 
            this.gbox_3.AutoSize = true;
            this.gbox_3.Controls.Add(this.txt_d_update_char);
            this.gbox_3.Controls.Add(this.txt_d_update);
            this.gbox_3.Controls.Add(this.bt_brows_bdoctor);
            this.gbox_3.Controls.Add(this.lbl_d_update);
            this.gbox_3.Controls.Add(this.lbl_bdoctor);
            this.gbox_3.Controls.Add(this.txt_code_bdoctor);
            this.gbox_3.Controls.Add(this.txt_bdoctor_prename);
            this.gbox_3.Controls.Add(this.txt_bdoctor);
            this.gbox_3.Controls.Add(this.txt_code_bdoctor_prename);
            this.gbox_3.Controls.Add(this.txt_bdoctor_name);
            this.gbox_3.Controls.Add(this.lbl_bdoctor_prename);
            this.gbox_3.Controls.Add(this.lbl_bdoctor_lname);
            this.gbox_3.Controls.Add(this.txt_bdoctor_lname);
            this.gbox_3.Controls.Add(this.bt_brows_bdoctor_prename);
            this.gbox_3.Controls.Add(this.lbl_bdoctor_name);
            this.gbox_3.Location = new System.Drawing.Point(16, 414);
            this.gbox_3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbox_3.Name = "gbox_3";
            this.gbox_3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbox_3.Size = new System.Drawing.Size(800, 151);
            this.gbox_3.TabIndex = 2;
            this.gbox_3.TabStop = false;
            this.gbox_3.Text = "[ ส่วนที่ 3 ผู้ทำคลอด ]";
            // 
            // frm_labor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LavenderBlush;
            this.ClientSize = new System.Drawing.Size(832, 623);
            this.Controls.Add(this.gbox_3);
            this.Controls.Add(this.lbl_creater);
            this.Controls.Add(this.bt_exit);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_edit);
            this.Controls.Add(this.bt_add);
            this.Controls.Add(this.gbox_2);
            this.Controls.Add(this.gbox_1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frm_labor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LABOR";
            this.gbox_1.ResumeLayout(false);
            this.gbox_1.PerformLayout();
            this.gbox_2.ResumeLayout(false);
            this.gbox_2.PerformLayout();
            this.gbox_3.ResumeLayout(false);
            this.gbox_3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
