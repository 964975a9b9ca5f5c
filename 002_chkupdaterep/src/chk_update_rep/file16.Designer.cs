namespace chk_update_rep
{
    partial class file16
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
            this.components = new System.ComponentModel.Container();
            this.lblServer = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.TextBox();
            this.mskDate2 = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDate1 = new System.Windows.Forms.TextBox();
            this.mskDate1 = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.check_ins = new System.Windows.Forms.CheckBox();
            this.p_ins = new System.Windows.Forms.ProgressBar();
            this.txt_ins = new System.Windows.Forms.TextBox();
            this.check_pat = new System.Windows.Forms.CheckBox();
            this.p_pat = new System.Windows.Forms.ProgressBar();
            this.txt_pat = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.check_opd = new System.Windows.Forms.CheckBox();
            this.p_opd = new System.Windows.Forms.ProgressBar();
            this.txt_opd = new System.Windows.Forms.TextBox();
            this.check_orf = new System.Windows.Forms.CheckBox();
            this.p_orf = new System.Windows.Forms.ProgressBar();
            this.txt_orf = new System.Windows.Forms.TextBox();
            this.check_odx = new System.Windows.Forms.CheckBox();
            this.p_odx = new System.Windows.Forms.ProgressBar();
            this.txt_odx = new System.Windows.Forms.TextBox();
            this.check_oop = new System.Windows.Forms.CheckBox();
            this.p_oop = new System.Windows.Forms.ProgressBar();
            this.txt_oop = new System.Windows.Forms.TextBox();
            this.check_ipd = new System.Windows.Forms.CheckBox();
            this.p_ipd = new System.Windows.Forms.ProgressBar();
            this.txt_ipd = new System.Windows.Forms.TextBox();
            this.check_irf = new System.Windows.Forms.CheckBox();
            this.p_irf = new System.Windows.Forms.ProgressBar();
            this.txt_irf = new System.Windows.Forms.TextBox();
            this.check_idx = new System.Windows.Forms.CheckBox();
            this.p_idx = new System.Windows.Forms.ProgressBar();
            this.txt_idx = new System.Windows.Forms.TextBox();
            this.check_iop = new System.Windows.Forms.CheckBox();
            this.p_iop = new System.Windows.Forms.ProgressBar();
            this.txt_iop = new System.Windows.Forms.TextBox();
            this.check_cht = new System.Windows.Forms.CheckBox();
            this.p_cht = new System.Windows.Forms.ProgressBar();
            this.txt_cht = new System.Windows.Forms.TextBox();
            this.check_cha = new System.Windows.Forms.CheckBox();
            this.p_cha = new System.Windows.Forms.ProgressBar();
            this.txt_cha = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.check_aer = new System.Windows.Forms.CheckBox();
            this.p_aer = new System.Windows.Forms.ProgressBar();
            this.txt_aer = new System.Windows.Forms.TextBox();
            this.btn_Select = new System.Windows.Forms.Button();
            this.btn_NoSelect = new System.Windows.Forms.Button();
            this.check_dru = new System.Windows.Forms.CheckBox();
            this.p_dru = new System.Windows.Forms.ProgressBar();
            this.txt_dru = new System.Windows.Forms.TextBox();
            this.dtg_class = new System.Windows.Forms.DataGridView();
            this.chk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chk_ipd_only = new System.Windows.Forms.CheckBox();
            this.chk_24dru = new System.Windows.Forms.CheckBox();
            this.chkdrug0 = new System.Windows.Forms.CheckBox();
            this.chk_oldClass = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_class)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblServer.ForeColor = System.Drawing.Color.Maroon;
            this.lblServer.Location = new System.Drawing.Point(863, 11);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(61, 13);
            this.lblServer.TabIndex = 291;
            this.lblServer.Text = "127.0.0.1";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(805, 13);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(38, 13);
            this.label19.TabIndex = 290;
            this.label19.Text = "Server";
            // 
            // txtDate2
            // 
            this.txtDate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDate2.Location = new System.Drawing.Point(688, 7);
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.ReadOnly = true;
            this.txtDate2.Size = new System.Drawing.Size(100, 20);
            this.txtDate2.TabIndex = 289;
            // 
            // mskDate2
            // 
            this.mskDate2.Location = new System.Drawing.Point(610, 7);
            this.mskDate2.Mask = "##/##/####";
            this.mskDate2.Name = "mskDate2";
            this.mskDate2.Size = new System.Drawing.Size(72, 20);
            this.mskDate2.TabIndex = 285;
            this.mskDate2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mskDate2_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(563, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 288;
            this.label1.Text = "ถึงวันที่";
            // 
            // txtDate1
            // 
            this.txtDate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDate1.Location = new System.Drawing.Point(457, 7);
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.ReadOnly = true;
            this.txtDate1.Size = new System.Drawing.Size(100, 20);
            this.txtDate1.TabIndex = 287;
            // 
            // mskDate1
            // 
            this.mskDate1.Location = new System.Drawing.Point(379, 7);
            this.mskDate1.Mask = "##/##/####";
            this.mskDate1.Name = "mskDate1";
            this.mskDate1.Size = new System.Drawing.Size(72, 20);
            this.mskDate1.TabIndex = 284;
            this.mskDate1.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.mskDate1_MaskInputRejected);
            this.mskDate1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mskDate1_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(318, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 286;
            this.label2.Text = "วันที่";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(674, 426);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(168, 33);
            this.btnExit.TabIndex = 293;
            this.btnExit.Text = "ปิด";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(674, 368);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(168, 35);
            this.btnQuery.TabIndex = 292;
            this.btnQuery.Text = "ประมวลผล";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // check_ins
            // 
            this.check_ins.AutoSize = true;
            this.check_ins.Location = new System.Drawing.Point(321, 42);
            this.check_ins.Name = "check_ins";
            this.check_ins.Size = new System.Drawing.Size(56, 17);
            this.check_ins.TabIndex = 296;
            this.check_ins.Text = "1. INS";
            this.check_ins.UseVisualStyleBackColor = true;
            // 
            // p_ins
            // 
            this.p_ins.Location = new System.Drawing.Point(399, 42);
            this.p_ins.Name = "p_ins";
            this.p_ins.Size = new System.Drawing.Size(137, 20);
            this.p_ins.TabIndex = 295;
            // 
            // txt_ins
            // 
            this.txt_ins.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_ins.Location = new System.Drawing.Point(541, 42);
            this.txt_ins.Name = "txt_ins";
            this.txt_ins.ReadOnly = true;
            this.txt_ins.Size = new System.Drawing.Size(117, 20);
            this.txt_ins.TabIndex = 294;
            this.txt_ins.TabStop = false;
            // 
            // check_pat
            // 
            this.check_pat.AutoSize = true;
            this.check_pat.Location = new System.Drawing.Point(321, 68);
            this.check_pat.Name = "check_pat";
            this.check_pat.Size = new System.Drawing.Size(59, 17);
            this.check_pat.TabIndex = 300;
            this.check_pat.Text = "2. PAT";
            this.check_pat.UseVisualStyleBackColor = true;
            // 
            // p_pat
            // 
            this.p_pat.Location = new System.Drawing.Point(399, 68);
            this.p_pat.Name = "p_pat";
            this.p_pat.Size = new System.Drawing.Size(137, 20);
            this.p_pat.TabIndex = 299;
            // 
            // txt_pat
            // 
            this.txt_pat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_pat.Location = new System.Drawing.Point(541, 68);
            this.txt_pat.Name = "txt_pat";
            this.txt_pat.ReadOnly = true;
            this.txt_pat.Size = new System.Drawing.Size(117, 20);
            this.txt_pat.TabIndex = 298;
            this.txt_pat.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // check_opd
            // 
            this.check_opd.AutoSize = true;
            this.check_opd.Location = new System.Drawing.Point(321, 94);
            this.check_opd.Name = "check_opd";
            this.check_opd.Size = new System.Drawing.Size(61, 17);
            this.check_opd.TabIndex = 303;
            this.check_opd.Text = "3. OPD";
            this.check_opd.UseVisualStyleBackColor = true;
            // 
            // p_opd
            // 
            this.p_opd.Location = new System.Drawing.Point(399, 94);
            this.p_opd.Name = "p_opd";
            this.p_opd.Size = new System.Drawing.Size(137, 20);
            this.p_opd.TabIndex = 302;
            // 
            // txt_opd
            // 
            this.txt_opd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_opd.Location = new System.Drawing.Point(541, 94);
            this.txt_opd.Name = "txt_opd";
            this.txt_opd.ReadOnly = true;
            this.txt_opd.Size = new System.Drawing.Size(117, 20);
            this.txt_opd.TabIndex = 301;
            this.txt_opd.TabStop = false;
            // 
            // check_orf
            // 
            this.check_orf.AutoSize = true;
            this.check_orf.Location = new System.Drawing.Point(321, 120);
            this.check_orf.Name = "check_orf";
            this.check_orf.Size = new System.Drawing.Size(60, 17);
            this.check_orf.TabIndex = 306;
            this.check_orf.Text = "4. ORF";
            this.check_orf.UseVisualStyleBackColor = true;
            // 
            // p_orf
            // 
            this.p_orf.Location = new System.Drawing.Point(399, 120);
            this.p_orf.Name = "p_orf";
            this.p_orf.Size = new System.Drawing.Size(137, 20);
            this.p_orf.TabIndex = 305;
            // 
            // txt_orf
            // 
            this.txt_orf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_orf.Location = new System.Drawing.Point(541, 120);
            this.txt_orf.Name = "txt_orf";
            this.txt_orf.ReadOnly = true;
            this.txt_orf.Size = new System.Drawing.Size(117, 20);
            this.txt_orf.TabIndex = 304;
            this.txt_orf.TabStop = false;
            // 
            // check_odx
            // 
            this.check_odx.AutoSize = true;
            this.check_odx.Location = new System.Drawing.Point(321, 146);
            this.check_odx.Name = "check_odx";
            this.check_odx.Size = new System.Drawing.Size(61, 17);
            this.check_odx.TabIndex = 309;
            this.check_odx.Text = "5. ODX";
            this.check_odx.UseVisualStyleBackColor = true;
            // 
            // p_odx
            // 
            this.p_odx.Location = new System.Drawing.Point(399, 146);
            this.p_odx.Name = "p_odx";
            this.p_odx.Size = new System.Drawing.Size(137, 20);
            this.p_odx.TabIndex = 308;
            // 
            // txt_odx
            // 
            this.txt_odx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_odx.Location = new System.Drawing.Point(541, 146);
            this.txt_odx.Name = "txt_odx";
            this.txt_odx.ReadOnly = true;
            this.txt_odx.Size = new System.Drawing.Size(117, 20);
            this.txt_odx.TabIndex = 307;
            this.txt_odx.TabStop = false;
            // 
            // check_oop
            // 
            this.check_oop.AutoSize = true;
            this.check_oop.Location = new System.Drawing.Point(321, 172);
            this.check_oop.Name = "check_oop";
            this.check_oop.Size = new System.Drawing.Size(61, 17);
            this.check_oop.TabIndex = 312;
            this.check_oop.Text = "6. OOP";
            this.check_oop.UseVisualStyleBackColor = true;
            // 
            // p_oop
            // 
            this.p_oop.Location = new System.Drawing.Point(399, 172);
            this.p_oop.Name = "p_oop";
            this.p_oop.Size = new System.Drawing.Size(137, 20);
            this.p_oop.TabIndex = 311;
            // 
            // txt_oop
            // 
            this.txt_oop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_oop.Location = new System.Drawing.Point(541, 172);
            this.txt_oop.Name = "txt_oop";
            this.txt_oop.ReadOnly = true;
            this.txt_oop.Size = new System.Drawing.Size(117, 20);
            this.txt_oop.TabIndex = 310;
            this.txt_oop.TabStop = false;
            // 
            // check_ipd
            // 
            this.check_ipd.AutoSize = true;
            this.check_ipd.Location = new System.Drawing.Point(321, 198);
            this.check_ipd.Name = "check_ipd";
            this.check_ipd.Size = new System.Drawing.Size(56, 17);
            this.check_ipd.TabIndex = 315;
            this.check_ipd.Text = "7. IPD";
            this.check_ipd.UseVisualStyleBackColor = true;
            // 
            // p_ipd
            // 
            this.p_ipd.Location = new System.Drawing.Point(399, 198);
            this.p_ipd.Name = "p_ipd";
            this.p_ipd.Size = new System.Drawing.Size(137, 20);
            this.p_ipd.TabIndex = 314;
            // 
            // txt_ipd
            // 
            this.txt_ipd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_ipd.Location = new System.Drawing.Point(541, 198);
            this.txt_ipd.Name = "txt_ipd";
            this.txt_ipd.ReadOnly = true;
            this.txt_ipd.Size = new System.Drawing.Size(117, 20);
            this.txt_ipd.TabIndex = 313;
            this.txt_ipd.TabStop = false;
            // 
            // check_irf
            // 
            this.check_irf.AutoSize = true;
            this.check_irf.Location = new System.Drawing.Point(321, 224);
            this.check_irf.Name = "check_irf";
            this.check_irf.Size = new System.Drawing.Size(55, 17);
            this.check_irf.TabIndex = 318;
            this.check_irf.Text = "8. IRF";
            this.check_irf.UseVisualStyleBackColor = true;
            // 
            // p_irf
            // 
            this.p_irf.Location = new System.Drawing.Point(399, 224);
            this.p_irf.Name = "p_irf";
            this.p_irf.Size = new System.Drawing.Size(137, 20);
            this.p_irf.TabIndex = 317;
            // 
            // txt_irf
            // 
            this.txt_irf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_irf.Location = new System.Drawing.Point(541, 224);
            this.txt_irf.Name = "txt_irf";
            this.txt_irf.ReadOnly = true;
            this.txt_irf.Size = new System.Drawing.Size(117, 20);
            this.txt_irf.TabIndex = 316;
            this.txt_irf.TabStop = false;
            // 
            // check_idx
            // 
            this.check_idx.AutoSize = true;
            this.check_idx.Location = new System.Drawing.Point(669, 42);
            this.check_idx.Name = "check_idx";
            this.check_idx.Size = new System.Drawing.Size(56, 17);
            this.check_idx.TabIndex = 321;
            this.check_idx.Text = "9. IDX";
            this.check_idx.UseVisualStyleBackColor = true;
            // 
            // p_idx
            // 
            this.p_idx.Location = new System.Drawing.Point(747, 42);
            this.p_idx.Name = "p_idx";
            this.p_idx.Size = new System.Drawing.Size(137, 20);
            this.p_idx.TabIndex = 320;
            // 
            // txt_idx
            // 
            this.txt_idx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_idx.Location = new System.Drawing.Point(889, 42);
            this.txt_idx.Name = "txt_idx";
            this.txt_idx.ReadOnly = true;
            this.txt_idx.Size = new System.Drawing.Size(117, 20);
            this.txt_idx.TabIndex = 319;
            this.txt_idx.TabStop = false;
            // 
            // check_iop
            // 
            this.check_iop.AutoSize = true;
            this.check_iop.Location = new System.Drawing.Point(669, 68);
            this.check_iop.Name = "check_iop";
            this.check_iop.Size = new System.Drawing.Size(62, 17);
            this.check_iop.TabIndex = 324;
            this.check_iop.Text = "10. IOP";
            this.check_iop.UseVisualStyleBackColor = true;
            // 
            // p_iop
            // 
            this.p_iop.Location = new System.Drawing.Point(747, 68);
            this.p_iop.Name = "p_iop";
            this.p_iop.Size = new System.Drawing.Size(137, 20);
            this.p_iop.TabIndex = 323;
            // 
            // txt_iop
            // 
            this.txt_iop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_iop.Location = new System.Drawing.Point(889, 68);
            this.txt_iop.Name = "txt_iop";
            this.txt_iop.ReadOnly = true;
            this.txt_iop.Size = new System.Drawing.Size(117, 20);
            this.txt_iop.TabIndex = 322;
            this.txt_iop.TabStop = false;
            // 
            // check_cht
            // 
            this.check_cht.AutoSize = true;
            this.check_cht.Location = new System.Drawing.Point(669, 94);
            this.check_cht.Name = "check_cht";
            this.check_cht.Size = new System.Drawing.Size(66, 17);
            this.check_cht.TabIndex = 327;
            this.check_cht.Text = "11. CHT";
            this.check_cht.UseVisualStyleBackColor = true;
            // 
            // p_cht
            // 
            this.p_cht.Location = new System.Drawing.Point(747, 94);
            this.p_cht.Name = "p_cht";
            this.p_cht.Size = new System.Drawing.Size(137, 20);
            this.p_cht.TabIndex = 326;
            // 
            // txt_cht
            // 
            this.txt_cht.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_cht.Location = new System.Drawing.Point(889, 94);
            this.txt_cht.Name = "txt_cht";
            this.txt_cht.ReadOnly = true;
            this.txt_cht.Size = new System.Drawing.Size(117, 20);
            this.txt_cht.TabIndex = 325;
            this.txt_cht.TabStop = false;
            // 
            // check_cha
            // 
            this.check_cha.AutoSize = true;
            this.check_cha.Location = new System.Drawing.Point(669, 120);
            this.check_cha.Name = "check_cha";
            this.check_cha.Size = new System.Drawing.Size(66, 17);
            this.check_cha.TabIndex = 330;
            this.check_cha.Text = "12. CHA";
            this.check_cha.UseVisualStyleBackColor = true;
            // 
            // p_cha
            // 
            this.p_cha.Location = new System.Drawing.Point(747, 120);
            this.p_cha.Name = "p_cha";
            this.p_cha.Size = new System.Drawing.Size(137, 20);
            this.p_cha.TabIndex = 329;
            // 
            // txt_cha
            // 
            this.txt_cha.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_cha.Location = new System.Drawing.Point(889, 120);
            this.txt_cha.Name = "txt_cha";
            this.txt_cha.ReadOnly = true;
            this.txt_cha.Size = new System.Drawing.Size(117, 20);
            this.txt_cha.TabIndex = 328;
            this.txt_cha.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(743, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(223, 13);
            this.label3.TabIndex = 331;
            this.label3.Text = "12. CHA (รหัส CHRGITEM ใช้แบบสรุป)";
            // 
            // check_aer
            // 
            this.check_aer.AutoSize = true;
            this.check_aer.Location = new System.Drawing.Point(669, 169);
            this.check_aer.Name = "check_aer";
            this.check_aer.Size = new System.Drawing.Size(66, 17);
            this.check_aer.TabIndex = 334;
            this.check_aer.Text = "13. AER";
            this.check_aer.UseVisualStyleBackColor = true;
            // 
            // p_aer
            // 
            this.p_aer.Location = new System.Drawing.Point(747, 169);
            this.p_aer.Name = "p_aer";
            this.p_aer.Size = new System.Drawing.Size(137, 20);
            this.p_aer.TabIndex = 333;
            // 
            // txt_aer
            // 
            this.txt_aer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_aer.Location = new System.Drawing.Point(889, 169);
            this.txt_aer.Name = "txt_aer";
            this.txt_aer.ReadOnly = true;
            this.txt_aer.Size = new System.Drawing.Size(117, 20);
            this.txt_aer.TabIndex = 332;
            this.txt_aer.TabStop = false;
            // 
            // btn_Select
            // 
            this.btn_Select.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btn_Select.Location = new System.Drawing.Point(452, 368);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(108, 35);
            this.btn_Select.TabIndex = 424;
            this.btn_Select.Text = "เลือกทั้งหมด";
            this.btn_Select.UseVisualStyleBackColor = false;
            this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // btn_NoSelect
            // 
            this.btn_NoSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btn_NoSelect.Location = new System.Drawing.Point(452, 426);
            this.btn_NoSelect.Name = "btn_NoSelect";
            this.btn_NoSelect.Size = new System.Drawing.Size(108, 33);
            this.btn_NoSelect.TabIndex = 423;
            this.btn_NoSelect.Text = "ไม่เลือกทั้งหมด";
            this.btn_NoSelect.UseVisualStyleBackColor = false;
            this.btn_NoSelect.Click += new System.EventHandler(this.btn_NoSelect_Click);
            // 
            // check_dru
            // 
            this.check_dru.AutoSize = true;
            this.check_dru.Location = new System.Drawing.Point(669, 198);
            this.check_dru.Name = "check_dru";
            this.check_dru.Size = new System.Drawing.Size(68, 17);
            this.check_dru.TabIndex = 427;
            this.check_dru.Text = "14. DRU";
            this.check_dru.UseVisualStyleBackColor = true;
            // 
            // p_dru
            // 
            this.p_dru.Location = new System.Drawing.Point(747, 198);
            this.p_dru.Name = "p_dru";
            this.p_dru.Size = new System.Drawing.Size(137, 20);
            this.p_dru.TabIndex = 426;
            // 
            // txt_dru
            // 
            this.txt_dru.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_dru.Location = new System.Drawing.Point(889, 198);
            this.txt_dru.Name = "txt_dru";
            this.txt_dru.ReadOnly = true;
            this.txt_dru.Size = new System.Drawing.Size(117, 20);
            this.txt_dru.TabIndex = 425;
            this.txt_dru.TabStop = false;
            // 
            // dtg_class
            // 
            this.dtg_class.AllowUserToAddRows = false;
            this.dtg_class.AllowUserToDeleteRows = false;
            this.dtg_class.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtg_class.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chk,
            this.code,
            this.name});
            this.dtg_class.Location = new System.Drawing.Point(9, 36);
            this.dtg_class.Name = "dtg_class";
            this.dtg_class.Size = new System.Drawing.Size(306, 372);
            this.dtg_class.TabIndex = 430;
            // 
            // chk
            // 
            this.chk.DataPropertyName = "chk";
            this.chk.HeaderText = "เลือก";
            this.chk.Name = "chk";
            this.chk.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.chk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.chk.Width = 40;
            // 
            // code
            // 
            this.code.DataPropertyName = "code";
            this.code.HeaderText = "รหัส";
            this.code.Name = "code";
            this.code.Visible = false;
            // 
            // name
            // 
            this.name.DataPropertyName = "name";
            this.name.HeaderText = "รายการ";
            this.name.Name = "name";
            this.name.Width = 200;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.Color.Navy;
            this.label5.Location = new System.Drawing.Point(6, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 16);
            this.label5.TabIndex = 433;
            this.label5.Text = "เลือกสิทธิ์";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(449, 343);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(370, 16);
            this.label4.TabIndex = 434;
            this.label4.Text = "กรณีไม่เลือกสิทธิ์จะประมวลผลโดยไม่สนใจสิทธิ์ (ประมวลผลทั้งหมด)";
            // 
            // chk_ipd_only
            // 
            this.chk_ipd_only.AutoSize = true;
            this.chk_ipd_only.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.chk_ipd_only.ForeColor = System.Drawing.Color.Navy;
            this.chk_ipd_only.Location = new System.Drawing.Point(345, 263);
            this.chk_ipd_only.Name = "chk_ipd_only";
            this.chk_ipd_only.Size = new System.Drawing.Size(202, 28);
            this.chk_ipd_only.TabIndex = 435;
            this.chk_ipd_only.Text = "ประมวลผลเฉพาะ IPD";
            this.chk_ipd_only.UseVisualStyleBackColor = true;
            // 
            // chk_24dru
            // 
            this.chk_24dru.AutoSize = true;
            this.chk_24dru.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.chk_24dru.ForeColor = System.Drawing.Color.Navy;
            this.chk_24dru.Location = new System.Drawing.Point(597, 263);
            this.chk_24dru.Name = "chk_24dru";
            this.chk_24dru.Size = new System.Drawing.Size(193, 28);
            this.chk_24dru.TabIndex = 436;
            this.chk_24dru.Text = "เฉพาะยาที่มี 24 หลัก";
            this.chk_24dru.UseVisualStyleBackColor = true;
            // 
            // chkdrug0
            // 
            this.chkdrug0.AutoSize = true;
            this.chkdrug0.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.chkdrug0.ForeColor = System.Drawing.Color.Navy;
            this.chkdrug0.Location = new System.Drawing.Point(808, 263);
            this.chkdrug0.Name = "chkdrug0";
            this.chkdrug0.Size = new System.Drawing.Size(182, 28);
            this.chkdrug0.TabIndex = 437;
            this.chkdrug0.Text = "ไม่รวมยา 0 รายการ";
            this.chkdrug0.UseVisualStyleBackColor = true;
            // 
            // chk_oldClass
            // 
            this.chk_oldClass.AutoSize = true;
            this.chk_oldClass.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.chk_oldClass.ForeColor = System.Drawing.Color.Navy;
            this.chk_oldClass.Location = new System.Drawing.Point(345, 297);
            this.chk_oldClass.Name = "chk_oldClass";
            this.chk_oldClass.Size = new System.Drawing.Size(498, 28);
            this.chk_oldClass.TabIndex = 438;
            this.chk_oldClass.Text = "ส่ง INS รหัสเดิม ใช้กับ Drg Index ได้ ใช้กับ Eclaim ไม่ได้";
            this.chk_oldClass.UseVisualStyleBackColor = true;
            // 
            // file16
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1041, 462);
            this.Controls.Add(this.chk_oldClass);
            this.Controls.Add(this.chkdrug0);
            this.Controls.Add(this.chk_24dru);
            this.Controls.Add(this.chk_ipd_only);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtg_class);
            this.Controls.Add(this.check_dru);
            this.Controls.Add(this.p_dru);
            this.Controls.Add(this.txt_dru);
            this.Controls.Add(this.btn_Select);
            this.Controls.Add(this.btn_NoSelect);
            this.Controls.Add(this.check_aer);
            this.Controls.Add(this.p_aer);
            this.Controls.Add(this.txt_aer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.check_cha);
            this.Controls.Add(this.p_cha);
            this.Controls.Add(this.txt_cha);
            this.Controls.Add(this.check_cht);
            this.Controls.Add(this.p_cht);
            this.Controls.Add(this.txt_cht);
            this.Controls.Add(this.check_iop);
            this.Controls.Add(this.p_iop);
            this.Controls.Add(this.txt_iop);
            this.Controls.Add(this.check_idx);
            this.Controls.Add(this.p_idx);
            this.Controls.Add(this.txt_idx);
            this.Controls.Add(this.check_irf);
            this.Controls.Add(this.p_irf);
            this.Controls.Add(this.txt_irf);
            this.Controls.Add(this.check_ipd);
            this.Controls.Add(this.p_ipd);
            this.Controls.Add(this.txt_ipd);
            this.Controls.Add(this.check_oop);
            this.Controls.Add(this.p_oop);
            this.Controls.Add(this.txt_oop);
            this.Controls.Add(this.check_odx);
            this.Controls.Add(this.p_odx);
            this.Controls.Add(this.txt_odx);
            this.Controls.Add(this.check_orf);
            this.Controls.Add(this.p_orf);
            this.Controls.Add(this.txt_orf);
            this.Controls.Add(this.check_opd);
            this.Controls.Add(this.p_opd);
            this.Controls.Add(this.txt_opd);
            this.Controls.Add(this.check_pat);
            this.Controls.Add(this.p_pat);
            this.Controls.Add(this.txt_pat);
            this.Controls.Add(this.check_ins);
            this.Controls.Add(this.p_ins);
            this.Controls.Add(this.txt_ins);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtDate2);
            this.Controls.Add(this.mskDate2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDate1);
            this.Controls.Add(this.mskDate1);
            this.Controls.Add(this.label2);
            this.Name = "file16";
            this.Text = "ประมวลผล 16 แฟ้ม";
            this.Load += new System.EventHandler(this.file16_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_class)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtDate2;
        private System.Windows.Forms.MaskedTextBox mskDate2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDate1;
        private System.Windows.Forms.MaskedTextBox mskDate1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.CheckBox check_ins;
        private System.Windows.Forms.ProgressBar p_ins;
        private System.Windows.Forms.TextBox txt_ins;
        private System.Windows.Forms.CheckBox check_pat;
        private System.Windows.Forms.ProgressBar p_pat;
        private System.Windows.Forms.TextBox txt_pat;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox check_opd;
        private System.Windows.Forms.ProgressBar p_opd;
        private System.Windows.Forms.TextBox txt_opd;
        private System.Windows.Forms.CheckBox check_orf;
        private System.Windows.Forms.ProgressBar p_orf;
        private System.Windows.Forms.TextBox txt_orf;
        private System.Windows.Forms.CheckBox check_odx;
        private System.Windows.Forms.ProgressBar p_odx;
        private System.Windows.Forms.TextBox txt_odx;
        private System.Windows.Forms.CheckBox check_oop;
        private System.Windows.Forms.ProgressBar p_oop;
        private System.Windows.Forms.TextBox txt_oop;
        private System.Windows.Forms.CheckBox check_ipd;
        private System.Windows.Forms.ProgressBar p_ipd;
        private System.Windows.Forms.TextBox txt_ipd;
        private System.Windows.Forms.CheckBox check_irf;
        private System.Windows.Forms.ProgressBar p_irf;
        private System.Windows.Forms.TextBox txt_irf;
        private System.Windows.Forms.CheckBox check_idx;
        private System.Windows.Forms.ProgressBar p_idx;
        private System.Windows.Forms.TextBox txt_idx;
        private System.Windows.Forms.CheckBox check_iop;
        private System.Windows.Forms.ProgressBar p_iop;
        private System.Windows.Forms.TextBox txt_iop;
        private System.Windows.Forms.CheckBox check_cht;
        private System.Windows.Forms.ProgressBar p_cht;
        private System.Windows.Forms.TextBox txt_cht;
        private System.Windows.Forms.CheckBox check_cha;
        private System.Windows.Forms.ProgressBar p_cha;
        private System.Windows.Forms.TextBox txt_cha;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox check_aer;
        private System.Windows.Forms.ProgressBar p_aer;
        private System.Windows.Forms.TextBox txt_aer;
        private System.Windows.Forms.Button btn_Select;
        private System.Windows.Forms.Button btn_NoSelect;
        private System.Windows.Forms.CheckBox check_dru;
        private System.Windows.Forms.ProgressBar p_dru;
        private System.Windows.Forms.TextBox txt_dru;
        private System.Windows.Forms.DataGridView dtg_class;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chk;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chk_ipd_only;
        private System.Windows.Forms.CheckBox chk_24dru;
        private System.Windows.Forms.CheckBox chkdrug0;
        private System.Windows.Forms.CheckBox chk_oldClass;
    }
}
