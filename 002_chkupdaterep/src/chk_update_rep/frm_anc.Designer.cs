namespace chk_update_rep
{
    partial class frm_anc
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbox_1 = new System.Windows.Forms.GroupBox();
            this.bt_brows_hospcode = new System.Windows.Forms.Button();
            this.txt_hospname = new System.Windows.Forms.TextBox();
            this.txt_hospcode = new System.Windows.Forms.TextBox();
            this.lbl_hospcode = new System.Windows.Forms.Label();
            this.txt_seq = new System.Windows.Forms.TextBox();
            this.lbl_seq = new System.Windows.Forms.Label();
            this.txt_cid = new System.Windows.Forms.TextBox();
            this.lbl_cid = new System.Windows.Forms.Label();
            this.txt_pid = new System.Windows.Forms.TextBox();
            this.lbl_pid = new System.Windows.Forms.Label();
            this.txt_hn = new System.Windows.Forms.TextBox();
            this.lbl_hn = new System.Windows.Forms.Label();
            this.txt_date_serv_char = new System.Windows.Forms.TextBox();
            this.txt_date_serv = new System.Windows.Forms.TextBox();
            this.lbl_date_serv = new System.Windows.Forms.Label();
            this.txt_lname = new System.Windows.Forms.TextBox();
            this.lbl_lname = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.lbl_name = new System.Windows.Forms.Label();
            this.lbl_prename = new System.Windows.Forms.Label();
            this.txt_prename = new System.Windows.Forms.TextBox();
            this.bt_brows_prename = new System.Windows.Forms.Button();
            this.gbox_2 = new System.Windows.Forms.GroupBox();
            this.lbl_provider = new System.Windows.Forms.Label();
            this.txt_code_provider_prename = new System.Windows.Forms.TextBox();
            this.bt_brows_provider_prename = new System.Windows.Forms.Button();
            this.txt_provider_prename = new System.Windows.Forms.TextBox();
            this.lbl_provider_prename = new System.Windows.Forms.Label();
            this.txt_provider_lname = new System.Windows.Forms.TextBox();
            this.lbl_provider_name = new System.Windows.Forms.Label();
            this.lbl_provider_lname = new System.Windows.Forms.Label();
            this.txt_provider_name = new System.Windows.Forms.TextBox();
            this.txt_code_ancresult = new System.Windows.Forms.TextBox();
            this.txt_code_prename = new System.Windows.Forms.TextBox();
            this.txt_ancplace_name = new System.Windows.Forms.TextBox();
            this.txt_d_update_char = new System.Windows.Forms.TextBox();
            this.txt_d_update = new System.Windows.Forms.TextBox();
            this.lbl_d_update = new System.Windows.Forms.Label();
            this.txt_provider = new System.Windows.Forms.TextBox();
            this.lbl_providerno = new System.Windows.Forms.Label();
            this.txt_brows_ancplace = new System.Windows.Forms.Button();
            this.txt_ancplace = new System.Windows.Forms.TextBox();
            this.lbl_ancplace = new System.Windows.Forms.Label();
            this.bt_brows_ancresult = new System.Windows.Forms.Button();
            this.txt_ancresult = new System.Windows.Forms.TextBox();
            this.lbl_ancresult = new System.Windows.Forms.Label();
            this.txt_ancno = new System.Windows.Forms.TextBox();
            this.lbl_ancno = new System.Windows.Forms.Label();
            this.txt_ga = new System.Windows.Forms.TextBox();
            this.lbl_ga = new System.Windows.Forms.Label();
            this.txt_gravida = new System.Windows.Forms.TextBox();
            this.lbl_gravida = new System.Windows.Forms.Label();
            this.lbl_creater = new System.Windows.Forms.Label();
            this.bt_exit = new System.Windows.Forms.Button();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_edit = new System.Windows.Forms.Button();
            this.bt_add = new System.Windows.Forms.Button();
            this.gbox_1.SuspendLayout();
            this.gbox_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbox_1
            // 
            this.gbox_1.AutoSize = true;
            this.gbox_1.Controls.Add(this.bt_brows_hospcode);
            this.gbox_1.Controls.Add(this.txt_hospname);
            this.gbox_1.Controls.Add(this.txt_hospcode);
            this.gbox_1.Controls.Add(this.lbl_hospcode);
            this.gbox_1.Controls.Add(this.txt_seq);
            this.gbox_1.Controls.Add(this.lbl_seq);
            this.gbox_1.Controls.Add(this.txt_cid);
            this.gbox_1.Controls.Add(this.lbl_cid);
            this.gbox_1.Controls.Add(this.txt_pid);
            this.gbox_1.Controls.Add(this.lbl_pid);
            this.gbox_1.Controls.Add(this.txt_hn);
            this.gbox_1.Controls.Add(this.lbl_hn);
            this.gbox_1.Controls.Add(this.txt_date_serv_char);
            this.gbox_1.Controls.Add(this.txt_date_serv);
            this.gbox_1.Controls.Add(this.lbl_date_serv);
            this.gbox_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.gbox_1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gbox_1.Location = new System.Drawing.Point(16, 15);
            this.gbox_1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbox_1.Name = "gbox_1";
            this.gbox_1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbox_1.Size = new System.Drawing.Size(1080, 106);
            this.gbox_1.TabIndex = 0;
            this.gbox_1.TabStop = false;
            this.gbox_1.Text = "[ ส่วนที่ 1 ข้อมูลทะเบียน ]";
            // 
            // bt_brows_hospcode
            // 
            this.bt_brows_hospcode.Location = new System.Drawing.Point(772, 22);
            this.bt_brows_hospcode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_brows_hospcode.Name = "bt_brows_hospcode";
            this.bt_brows_hospcode.Size = new System.Drawing.Size(33, 27);
            this.bt_brows_hospcode.TabIndex = 6;
            this.bt_brows_hospcode.Text = "...";
            this.bt_brows_hospcode.UseVisualStyleBackColor = true;
            // 
            // txt_hospname
            // 
            this.txt_hospname.BackColor = System.Drawing.SystemColors.Info;
            this.txt_hospname.ForeColor = System.Drawing.Color.Crimson;
            this.txt_hospname.Location = new System.Drawing.Point(572, 23);
            this.txt_hospname.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_hospname.Name = "txt_hospname";
            this.txt_hospname.Size = new System.Drawing.Size(199, 20);
            this.txt_hospname.TabIndex = 5;
            this.txt_hospname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_hospcode
            // 
            this.txt_hospcode.ForeColor = System.Drawing.Color.Blue;
            this.txt_hospcode.Location = new System.Drawing.Point(471, 23);
            this.txt_hospcode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_hospcode.Name = "txt_hospcode";
            this.txt_hospcode.Size = new System.Drawing.Size(99, 20);
            this.txt_hospcode.TabIndex = 4;
            this.txt_hospcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_hospcode
            // 
            this.lbl_hospcode.AutoSize = true;
            this.lbl_hospcode.Location = new System.Drawing.Point(352, 32);
            this.lbl_hospcode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_hospcode.Name = "lbl_hospcode";
            this.lbl_hospcode.Size = new System.Drawing.Size(83, 13);
            this.lbl_hospcode.TabIndex = 3;
            this.lbl_hospcode.Text = "รหัสสถานบริการ";
            // 
            // txt_seq
            // 
            this.txt_seq.ForeColor = System.Drawing.Color.Blue;
            this.txt_seq.Location = new System.Drawing.Point(923, 23);
            this.txt_seq.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_seq.Name = "txt_seq";
            this.txt_seq.Size = new System.Drawing.Size(132, 20);
            this.txt_seq.TabIndex = 8;
            this.txt_seq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_seq
            // 
            this.lbl_seq.AutoSize = true;
            this.lbl_seq.Location = new System.Drawing.Point(821, 32);
            this.lbl_seq.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_seq.Name = "lbl_seq";
            this.lbl_seq.Size = new System.Drawing.Size(70, 13);
            this.lbl_seq.TabIndex = 7;
            this.lbl_seq.Text = "ลำดับที่ (SEQ)";
            // 
            // txt_cid
            // 
            this.txt_cid.ForeColor = System.Drawing.Color.Blue;
            this.txt_cid.Location = new System.Drawing.Point(471, 55);
            this.txt_cid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_cid.Name = "txt_cid";
            this.txt_cid.Size = new System.Drawing.Size(145, 20);
            this.txt_cid.TabIndex = 12;
            this.txt_cid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_cid
            // 
            this.lbl_cid.AutoSize = true;
            this.lbl_cid.Location = new System.Drawing.Point(344, 64);
            this.lbl_cid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_cid.Name = "lbl_cid";
            this.lbl_cid.Size = new System.Drawing.Size(89, 13);
            this.lbl_cid.TabIndex = 11;
            this.lbl_cid.Text = "เลขบัตรประชาชน";
            // 
            // txt_pid
            // 
            this.txt_pid.ForeColor = System.Drawing.Color.Blue;
            this.txt_pid.Location = new System.Drawing.Point(923, 55);
            this.txt_pid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_pid.Name = "txt_pid";
            this.txt_pid.Size = new System.Drawing.Size(132, 20);
            this.txt_pid.TabIndex = 14;
            this.txt_pid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_pid
            // 
            this.lbl_pid.AutoSize = true;
            this.lbl_pid.Location = new System.Drawing.Point(881, 64);
            this.lbl_pid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_pid.Name = "lbl_pid";
            this.lbl_pid.Size = new System.Drawing.Size(25, 13);
            this.lbl_pid.TabIndex = 13;
            this.lbl_pid.Text = "PID";
            // 
            // txt_hn
            // 
            this.txt_hn.ForeColor = System.Drawing.Color.Blue;
            this.txt_hn.Location = new System.Drawing.Point(136, 55);
            this.txt_hn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_hn.Name = "txt_hn";
            this.txt_hn.Size = new System.Drawing.Size(99, 20);
            this.txt_hn.TabIndex = 10;
            this.txt_hn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_hn
            // 
            this.lbl_hn.AutoSize = true;
            this.lbl_hn.Location = new System.Drawing.Point(97, 64);
            this.lbl_hn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_hn.Name = "lbl_hn";
            this.lbl_hn.Size = new System.Drawing.Size(23, 13);
            this.lbl_hn.TabIndex = 9;
            this.lbl_hn.Text = "HN";
            // 
            // txt_date_serv_char
            // 
            this.txt_date_serv_char.BackColor = System.Drawing.SystemColors.Info;
            this.txt_date_serv_char.ForeColor = System.Drawing.Color.Crimson;
            this.txt_date_serv_char.Location = new System.Drawing.Point(237, 23);
            this.txt_date_serv_char.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_date_serv_char.Name = "txt_date_serv_char";
            this.txt_date_serv_char.Size = new System.Drawing.Size(105, 20);
            this.txt_date_serv_char.TabIndex = 2;
            this.txt_date_serv_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_date_serv
            // 
            this.txt_date_serv.ForeColor = System.Drawing.Color.Blue;
            this.txt_date_serv.Location = new System.Drawing.Point(136, 23);
            this.txt_date_serv.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_date_serv.Name = "txt_date_serv";
            this.txt_date_serv.Size = new System.Drawing.Size(99, 20);
            this.txt_date_serv.TabIndex = 1;
            this.txt_date_serv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_date_serv
            // 
            this.lbl_date_serv.AutoSize = true;
            this.lbl_date_serv.Location = new System.Drawing.Point(32, 32);
            this.lbl_date_serv.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_date_serv.Name = "lbl_date_serv";
            this.lbl_date_serv.Size = new System.Drawing.Size(72, 13);
            this.lbl_date_serv.TabIndex = 0;
            this.lbl_date_serv.Text = "วันที่ให้บริการ";
            // 
            // txt_lname
            // 
            this.txt_lname.ForeColor = System.Drawing.Color.Blue;
            this.txt_lname.Location = new System.Drawing.Point(597, 23);
            this.txt_lname.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_lname.Name = "txt_lname";
            this.txt_lname.Size = new System.Drawing.Size(145, 22);
            this.txt_lname.TabIndex = 7;
            this.txt_lname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_lname
            // 
            this.lbl_lname.AutoSize = true;
            this.lbl_lname.Location = new System.Drawing.Point(555, 32);
            this.lbl_lname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_lname.Name = "lbl_lname";
            this.lbl_lname.Size = new System.Drawing.Size(27, 16);
            this.lbl_lname.TabIndex = 6;
            this.lbl_lname.Text = "สกุล";
            // 
            // txt_name
            // 
            this.txt_name.ForeColor = System.Drawing.Color.Blue;
            this.txt_name.Location = new System.Drawing.Point(400, 23);
            this.txt_name.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(145, 22);
            this.txt_name.TabIndex = 5;
            this.txt_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(365, 32);
            this.lbl_name.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(21, 16);
            this.lbl_name.TabIndex = 4;
            this.lbl_name.Text = "ชื่อ";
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
            // gbox_2
            // 
            this.gbox_2.AutoSize = true;
            this.gbox_2.Controls.Add(this.lbl_provider);
            this.gbox_2.Controls.Add(this.txt_code_provider_prename);
            this.gbox_2.Controls.Add(this.bt_brows_provider_prename);
            this.gbox_2.Controls.Add(this.txt_provider_prename);
            this.gbox_2.Controls.Add(this.lbl_provider_prename);
            this.gbox_2.Controls.Add(this.txt_provider_lname);
            this.gbox_2.Controls.Add(this.lbl_provider_name);
            this.gbox_2.Controls.Add(this.lbl_provider_lname);
            this.gbox_2.Controls.Add(this.txt_provider_name);
            this.gbox_2.Controls.Add(this.txt_code_ancresult);
            this.gbox_2.Controls.Add(this.txt_code_prename);
            this.gbox_2.Controls.Add(this.txt_ancplace_name);
            this.gbox_2.Controls.Add(this.txt_d_update_char);
            this.gbox_2.Controls.Add(this.txt_d_update);
            this.gbox_2.Controls.Add(this.lbl_d_update);
            this.gbox_2.Controls.Add(this.txt_provider);
            this.gbox_2.Controls.Add(this.lbl_providerno);
            this.gbox_2.Controls.Add(this.txt_brows_ancplace);
            this.gbox_2.Controls.Add(this.txt_ancplace);
            this.gbox_2.Controls.Add(this.lbl_ancplace);
            this.gbox_2.Controls.Add(this.bt_brows_ancresult);
            this.gbox_2.Controls.Add(this.txt_ancresult);
            this.gbox_2.Controls.Add(this.lbl_ancresult);
            this.gbox_2.Controls.Add(this.txt_ancno);
            this.gbox_2.Controls.Add(this.lbl_ancno);
            this.gbox_2.Controls.Add(this.txt_ga);
            this.gbox_2.Controls.Add(this.lbl_ga);
            this.gbox_2.Controls.Add(this.txt_gravida);
            this.gbox_2.Controls.Add(this.lbl_gravida);
            this.gbox_2.Controls.Add(this.bt_brows_prename);
            this.gbox_2.Controls.Add(this.txt_prename);
            this.gbox_2.Controls.Add(this.lbl_prename);
            this.gbox_2.Controls.Add(this.txt_lname);
            this.gbox_2.Controls.Add(this.lbl_name);
            this.gbox_2.Controls.Add(this.lbl_lname);
            this.gbox_2.Controls.Add(this.txt_name);
            this.gbox_2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.gbox_2.Location = new System.Drawing.Point(16, 126);
            this.gbox_2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbox_2.Name = "gbox_2";
            this.gbox_2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbox_2.Size = new System.Drawing.Size(1080, 231);
            this.gbox_2.TabIndex = 1;
            this.gbox_2.TabStop = false;
            this.gbox_2.Text = "[ ส่วนที่ 2 ข้อมูล ANC ]";
            // 
            // lbl_provider
            // 
            this.lbl_provider.AutoSize = true;
            this.lbl_provider.Location = new System.Drawing.Point(132, 116);
            this.lbl_provider.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_provider.Name = "lbl_provider";
            this.lbl_provider.Size = new System.Drawing.Size(58, 16);
            this.lbl_provider.TabIndex = 22;
            this.lbl_provider.Text = "ผู้ให้บริการ";
            // 
            // txt_code_provider_prename
            // 
            this.txt_code_provider_prename.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_provider_prename.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_provider_prename.Location = new System.Drawing.Point(385, 135);
            this.txt_code_provider_prename.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_code_provider_prename.Name = "txt_code_provider_prename";
            this.txt_code_provider_prename.Size = new System.Drawing.Size(52, 22);
            this.txt_code_provider_prename.TabIndex = 26;
            this.txt_code_provider_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_brows_provider_prename
            // 
            this.bt_brows_provider_prename.Location = new System.Drawing.Point(573, 134);
            this.bt_brows_provider_prename.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_brows_provider_prename.Name = "bt_brows_provider_prename";
            this.bt_brows_provider_prename.Size = new System.Drawing.Size(33, 27);
            this.bt_brows_provider_prename.TabIndex = 28;
            this.bt_brows_provider_prename.Text = "...";
            this.bt_brows_provider_prename.UseVisualStyleBackColor = true;
            // 
            // txt_provider_prename
            // 
            this.txt_provider_prename.ForeColor = System.Drawing.Color.Blue;
            this.txt_provider_prename.Location = new System.Drawing.Point(440, 135);
            this.txt_provider_prename.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_provider_prename.Name = "txt_provider_prename";
            this.txt_provider_prename.Size = new System.Drawing.Size(132, 22);
            this.txt_provider_prename.TabIndex = 27;
            this.txt_provider_prename.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_provider_prename
            // 
            this.lbl_provider_prename.AutoSize = true;
            this.lbl_provider_prename.Location = new System.Drawing.Point(291, 144);
            this.lbl_provider_prename.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_provider_prename.Name = "lbl_provider_prename";
            this.lbl_provider_prename.Size = new System.Drawing.Size(65, 16);
            this.lbl_provider_prename.TabIndex = 25;
            this.lbl_provider_prename.Text = "คำนำหน้าชื่อ";
            // 
            // txt_provider_lname
            // 
            this.txt_provider_lname.ForeColor = System.Drawing.Color.Blue;
            this.txt_provider_lname.Location = new System.Drawing.Point(847, 135);
            this.txt_provider_lname.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_provider_lname.Name = "txt_provider_lname";
            this.txt_provider_lname.Size = new System.Drawing.Size(145, 22);
            this.txt_provider_lname.TabIndex = 32;
            this.txt_provider_lname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_provider_name
            // 
            this.lbl_provider_name.AutoSize = true;
            this.lbl_provider_name.Location = new System.Drawing.Point(615, 144);
            this.lbl_provider_name.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_provider_name.Name = "lbl_provider_name";
            this.lbl_provider_name.Size = new System.Drawing.Size(21, 16);
            this.lbl_provider_name.TabIndex = 29;
            this.lbl_provider_name.Text = "ชื่อ";
            // 
            // lbl_provider_lname
            // 
            this.lbl_provider_lname.AutoSize = true;
            this.lbl_provider_lname.Location = new System.Drawing.Point(804, 144);
            this.lbl_provider_lname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_provider_lname.Name = "lbl_provider_lname";
            this.lbl_provider_lname.Size = new System.Drawing.Size(27, 16);
            this.lbl_provider_lname.TabIndex = 31;
            this.lbl_provider_lname.Text = "สกุล";
            // 
            // txt_provider_name
            // 
            this.txt_provider_name.ForeColor = System.Drawing.Color.Blue;
            this.txt_provider_name.Location = new System.Drawing.Point(649, 135);
            this.txt_provider_name.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_provider_name.Name = "txt_provider_name";
            this.txt_provider_name.Size = new System.Drawing.Size(145, 22);
            this.txt_provider_name.TabIndex = 30;
            this.txt_provider_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_code_ancresult
            // 
            this.txt_code_ancresult.BackColor = System.Drawing.SystemColors.Info;
            this.txt_code_ancresult.ForeColor = System.Drawing.Color.Crimson;
            this.txt_code_ancresult.Location = new System.Drawing.Point(136, 87);
            this.txt_code_ancresult.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_code_ancresult.Name = "txt_code_ancresult";
            this.txt_code_ancresult.Size = new System.Drawing.Size(52, 22);
            this.txt_code_ancresult.TabIndex = 15;
            this.txt_code_ancresult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            // txt_ancplace_name
            // 
            this.txt_ancplace_name.BackColor = System.Drawing.SystemColors.Info;
            this.txt_ancplace_name.ForeColor = System.Drawing.Color.Crimson;
            this.txt_ancplace_name.Location = new System.Drawing.Point(699, 87);
            this.txt_ancplace_name.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_ancplace_name.Name = "txt_ancplace_name";
            this.txt_ancplace_name.Size = new System.Drawing.Size(199, 22);
            this.txt_ancplace_name.TabIndex = 20;
            this.txt_ancplace_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_d_update_char
            // 
            this.txt_d_update_char.BackColor = System.Drawing.SystemColors.Info;
            this.txt_d_update_char.ForeColor = System.Drawing.Color.Crimson;
            this.txt_d_update_char.Location = new System.Drawing.Point(291, 183);
            this.txt_d_update_char.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_d_update_char.Name = "txt_d_update_char";
            this.txt_d_update_char.Size = new System.Drawing.Size(152, 22);
            this.txt_d_update_char.TabIndex = 35;
            this.txt_d_update_char.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_d_update
            // 
            this.txt_d_update.ForeColor = System.Drawing.Color.Blue;
            this.txt_d_update.Location = new System.Drawing.Point(136, 183);
            this.txt_d_update.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_d_update.Name = "txt_d_update";
            this.txt_d_update.Size = new System.Drawing.Size(152, 22);
            this.txt_d_update.TabIndex = 34;
            this.txt_d_update.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_d_update
            // 
            this.lbl_d_update.AutoSize = true;
            this.lbl_d_update.Location = new System.Drawing.Point(132, 164);
            this.lbl_d_update.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_d_update.Name = "lbl_d_update";
            this.lbl_d_update.Size = new System.Drawing.Size(114, 16);
            this.lbl_d_update.TabIndex = 33;
            this.lbl_d_update.Text = "วันเวลาที่ปรับปรุงข้อมูล";
            // 
            // txt_provider
            // 
            this.txt_provider.ForeColor = System.Drawing.Color.Blue;
            this.txt_provider.Location = new System.Drawing.Point(136, 135);
            this.txt_provider.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_provider.Name = "txt_provider";
            this.txt_provider.Size = new System.Drawing.Size(145, 22);
            this.txt_provider.TabIndex = 24;
            this.txt_provider.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_providerno
            // 
            this.lbl_providerno.AutoSize = true;
            this.lbl_providerno.Location = new System.Drawing.Point(19, 144);
            this.lbl_providerno.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_providerno.Name = "lbl_providerno";
            this.lbl_providerno.Size = new System.Drawing.Size(82, 16);
            this.lbl_providerno.TabIndex = 23;
            this.lbl_providerno.Text = "เลขที่ผู้ให้บริการ";
            // 
            // txt_brows_ancplace
            // 
            this.txt_brows_ancplace.Location = new System.Drawing.Point(899, 86);
            this.txt_brows_ancplace.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_brows_ancplace.Name = "txt_brows_ancplace";
            this.txt_brows_ancplace.Size = new System.Drawing.Size(33, 27);
            this.txt_brows_ancplace.TabIndex = 21;
            this.txt_brows_ancplace.Text = "...";
            this.txt_brows_ancplace.UseVisualStyleBackColor = true;
            // 
            // txt_ancplace
            // 
            this.txt_ancplace.ForeColor = System.Drawing.Color.Blue;
            this.txt_ancplace.Location = new System.Drawing.Point(597, 87);
            this.txt_ancplace.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_ancplace.Name = "txt_ancplace";
            this.txt_ancplace.Size = new System.Drawing.Size(99, 22);
            this.txt_ancplace.TabIndex = 19;
            this.txt_ancplace.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_ancplace
            // 
            this.lbl_ancplace.AutoSize = true;
            this.lbl_ancplace.Location = new System.Drawing.Point(417, 96);
            this.lbl_ancplace.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ancplace.Name = "lbl_ancplace";
            this.lbl_ancplace.Size = new System.Drawing.Size(128, 16);
            this.lbl_ancplace.TabIndex = 18;
            this.lbl_ancplace.Text = "สถานที่รับบริการฝากครรภ์";
            // 
            // bt_brows_ancresult
            // 
            this.bt_brows_ancresult.Location = new System.Drawing.Point(324, 86);
            this.bt_brows_ancresult.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_brows_ancresult.Name = "bt_brows_ancresult";
            this.bt_brows_ancresult.Size = new System.Drawing.Size(33, 27);
            this.bt_brows_ancresult.TabIndex = 17;
            this.bt_brows_ancresult.Text = "...";
            this.bt_brows_ancresult.UseVisualStyleBackColor = true;
            // 
            // txt_ancresult
            // 
            this.txt_ancresult.ForeColor = System.Drawing.Color.Blue;
            this.txt_ancresult.Location = new System.Drawing.Point(191, 87);
            this.txt_ancresult.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_ancresult.Name = "txt_ancresult";
            this.txt_ancresult.Size = new System.Drawing.Size(132, 22);
            this.txt_ancresult.TabIndex = 16;
            this.txt_ancresult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_ancresult
            // 
            this.lbl_ancresult.AutoSize = true;
            this.lbl_ancresult.Location = new System.Drawing.Point(44, 96);
            this.lbl_ancresult.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ancresult.Name = "lbl_ancresult";
            this.lbl_ancresult.Size = new System.Drawing.Size(63, 16);
            this.lbl_ancresult.TabIndex = 14;
            this.lbl_ancresult.Text = "ผลการตรวจ";
            // 
            // txt_ancno
            // 
            this.txt_ancno.ForeColor = System.Drawing.Color.Blue;
            this.txt_ancno.Location = new System.Drawing.Point(597, 55);
            this.txt_ancno.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_ancno.Name = "txt_ancno";
            this.txt_ancno.Size = new System.Drawing.Size(65, 22);
            this.txt_ancno.TabIndex = 13;
            this.txt_ancno.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_ancno
            // 
            this.lbl_ancno.AutoSize = true;
            this.lbl_ancno.Location = new System.Drawing.Point(513, 64);
            this.lbl_ancno.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ancno.Name = "lbl_ancno";
            this.lbl_ancno.Size = new System.Drawing.Size(66, 16);
            this.lbl_ancno.TabIndex = 12;
            this.lbl_ancno.Text = "ANC ช่วงที่";
            // 
            // txt_ga
            // 
            this.txt_ga.ForeColor = System.Drawing.Color.Blue;
            this.txt_ga.Location = new System.Drawing.Point(400, 55);
            this.txt_ga.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_ga.Name = "txt_ga";
            this.txt_ga.Size = new System.Drawing.Size(65, 22);
            this.txt_ga.TabIndex = 11;
            this.txt_ga.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_ga
            // 
            this.lbl_ga.AutoSize = true;
            this.lbl_ga.Location = new System.Drawing.Point(269, 64);
            this.lbl_ga.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ga.Name = "lbl_ga";
            this.lbl_ga.Size = new System.Drawing.Size(96, 16);
            this.lbl_ga.TabIndex = 10;
            this.lbl_ga.Text = "อายุครรภ์ (สัปดาห์)";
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
            // lbl_creater
            // 
            this.lbl_creater.AutoSize = true;
            this.lbl_creater.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbl_creater.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbl_creater.Location = new System.Drawing.Point(16, 385);
            this.lbl_creater.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_creater.Name = "lbl_creater";
            this.lbl_creater.Size = new System.Drawing.Size(265, 13);
            this.lbl_creater.TabIndex = 6;
            this.lbl_creater.Text = "Create Form : Jane Sample ( 2014-06-19 )";
            // 
            // bt_exit
            // 
            this.bt_exit.BackColor = System.Drawing.Color.Crimson;
            this.bt_exit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_exit.Location = new System.Drawing.Point(996, 364);
            this.bt_exit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_exit.Name = "bt_exit";
            this.bt_exit.Size = new System.Drawing.Size(100, 37);
            this.bt_exit.TabIndex = 5;
            this.bt_exit.Text = "ปิด";
            this.bt_exit.UseVisualStyleBackColor = false;
            this.bt_exit.Click += new System.EventHandler(this.bt_exit_Click);
            // 
            // bt_save
            // 
            this.bt_save.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bt_save.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_save.Location = new System.Drawing.Point(888, 364);
            this.bt_save.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(100, 37);
            this.bt_save.TabIndex = 4;
            this.bt_save.Text = "บันทึกข้อมูล";
            this.bt_save.UseVisualStyleBackColor = false;
            // 
            // bt_edit
            // 
            this.bt_edit.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bt_edit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_edit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_edit.Location = new System.Drawing.Point(780, 364);
            this.bt_edit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_edit.Name = "bt_edit";
            this.bt_edit.Size = new System.Drawing.Size(100, 37);
            this.bt_edit.TabIndex = 3;
            this.bt_edit.Text = "แก้ไขข้อมูล";
            this.bt_edit.UseVisualStyleBackColor = false;
            // 
            // bt_add
            // 
            this.bt_add.BackColor = System.Drawing.Color.CornflowerBlue;
            this.bt_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bt_add.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_add.Location = new System.Drawing.Point(672, 364);
            this.bt_add.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(100, 37);
            this.bt_add.TabIndex = 2;
            this.bt_add.Text = "เพิ่มข้อมูล";
            this.bt_add.UseVisualStyleBackColor = false;
            // 
            // frm_anc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LavenderBlush;
            this.ClientSize = new System.Drawing.Size(1112, 414);
            this.Controls.Add(this.lbl_creater);
            this.Controls.Add(this.bt_exit);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_edit);
            this.Controls.Add(this.bt_add);
            this.Controls.Add(this.gbox_2);
            this.Controls.Add(this.gbox_1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "frm_anc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ANC";
            this.gbox_1.ResumeLayout(false);
            this.gbox_1.PerformLayout();
            this.gbox_2.ResumeLayout(false);
            this.gbox_2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gbox_1;
        private System.Windows.Forms.TextBox txt_pid;
        private System.Windows.Forms.Label lbl_pid;
        private System.Windows.Forms.TextBox txt_hn;
        private System.Windows.Forms.Label lbl_hn;
        private System.Windows.Forms.TextBox txt_date_serv_char;
        private System.Windows.Forms.TextBox txt_date_serv;
        private System.Windows.Forms.Label lbl_date_serv;
        private System.Windows.Forms.TextBox txt_seq;
        private System.Windows.Forms.Label lbl_seq;
        private System.Windows.Forms.TextBox txt_cid;
        private System.Windows.Forms.Label lbl_cid;
        private System.Windows.Forms.Button bt_brows_prename;
        private System.Windows.Forms.TextBox txt_prename;
        private System.Windows.Forms.TextBox txt_lname;
        private System.Windows.Forms.Label lbl_lname;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.Label lbl_prename;
        private System.Windows.Forms.GroupBox gbox_2;
        private System.Windows.Forms.Label lbl_gravida;
        private System.Windows.Forms.TextBox txt_ancno;
        private System.Windows.Forms.Label lbl_ancno;
        private System.Windows.Forms.TextBox txt_ga;
        private System.Windows.Forms.Label lbl_ga;
        private System.Windows.Forms.TextBox txt_gravida;
        private System.Windows.Forms.TextBox txt_provider;
        private System.Windows.Forms.Label lbl_providerno;
        private System.Windows.Forms.Button txt_brows_ancplace;
        private System.Windows.Forms.TextBox txt_ancplace;
        private System.Windows.Forms.Label lbl_ancplace;
        private System.Windows.Forms.Button bt_brows_ancresult;
        private System.Windows.Forms.TextBox txt_ancresult;
        private System.Windows.Forms.Label lbl_ancresult;
        private System.Windows.Forms.TextBox txt_ancplace_name;
        private System.Windows.Forms.TextBox txt_d_update_char;
        private System.Windows.Forms.TextBox txt_d_update;
        private System.Windows.Forms.Label lbl_d_update;
        private System.Windows.Forms.Label lbl_creater;
        private System.Windows.Forms.Button bt_exit;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_edit;
        private System.Windows.Forms.Button bt_add;
        private System.Windows.Forms.Button bt_brows_hospcode;
        private System.Windows.Forms.TextBox txt_hospname;
        private System.Windows.Forms.TextBox txt_hospcode;
        private System.Windows.Forms.Label lbl_hospcode;
        private System.Windows.Forms.TextBox txt_code_prename;
        private System.Windows.Forms.TextBox txt_code_ancresult;
        private System.Windows.Forms.Label lbl_provider;
        private System.Windows.Forms.TextBox txt_code_provider_prename;
        private System.Windows.Forms.Button bt_brows_provider_prename;
        private System.Windows.Forms.TextBox txt_provider_prename;
        private System.Windows.Forms.Label lbl_provider_prename;
        private System.Windows.Forms.TextBox txt_provider_lname;
        private System.Windows.Forms.Label lbl_provider_name;
        private System.Windows.Forms.Label lbl_provider_lname;
        private System.Windows.Forms.TextBox txt_provider_name;
    }
}
