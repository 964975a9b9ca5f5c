namespace chk_update_rep
{
    partial class SetScheduleSend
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
            this.dtgShow = new System.Windows.Forms.DataGridView();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.chk21 = new System.Windows.Forms.CheckBox();
            this.chk43 = new System.Windows.Forms.CheckBox();
            this.txtDate2 = new System.Windows.Forms.TextBox();
            this.mskDate2 = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDate1 = new System.Windows.Forms.TextBox();
            this.mskDate1 = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btn_cancelAll = new System.Windows.Forms.Button();
            this.btn_Cancel21 = new System.Windows.Forms.Button();
            this.btn_Cancel43 = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtgShow)).BeginInit();
            this.SuspendLayout();
            // 
            // dtgShow
            // 
            this.dtgShow.AllowUserToAddRows = false;
            this.dtgShow.AllowUserToDeleteRows = false;
            this.dtgShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgShow.Location = new System.Drawing.Point(12, 35);
            this.dtgShow.Name = "dtgShow";
            this.dtgShow.Size = new System.Drawing.Size(478, 271);
            this.dtgShow.TabIndex = 0;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(12, 12);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(128, 17);
            this.chkAll.TabIndex = 1;
            this.chkAll.Text = "เลือก/ไม่เลือก ทั้งหมด";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chk21
            // 
            this.chk21.AutoSize = true;
            this.chk21.Location = new System.Drawing.Point(163, 12);
            this.chk21.Name = "chk21";
            this.chk21.Size = new System.Drawing.Size(121, 17);
            this.chk21.TabIndex = 2;
            this.chk21.Text = "Chronic Link ทั้งหมด";
            this.chk21.UseVisualStyleBackColor = true;
            this.chk21.CheckedChanged += new System.EventHandler(this.chk21_CheckedChanged);
            // 
            // chk43
            // 
            this.chk43.AutoSize = true;
            this.chk43.Location = new System.Drawing.Point(329, 12);
            this.chk43.Name = "chk43";
            this.chk43.Size = new System.Drawing.Size(149, 17);
            this.chk43.TabIndex = 3;
            this.chk43.Text = "F43 เลือก/ไม่เลือก ทั้งหมด";
            this.chk43.UseVisualStyleBackColor = true;
            this.chk43.CheckedChanged += new System.EventHandler(this.chk43_CheckedChanged);
            // 
            // txtDate2
            // 
            this.txtDate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDate2.Location = new System.Drawing.Point(388, 312);
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.ReadOnly = true;
            this.txtDate2.Size = new System.Drawing.Size(100, 20);
            this.txtDate2.TabIndex = 276;
            // 
            // mskDate2
            // 
            this.mskDate2.Location = new System.Drawing.Point(310, 312);
            this.mskDate2.Mask = "##/##/####";
            this.mskDate2.Name = "mskDate2";
            this.mskDate2.Size = new System.Drawing.Size(72, 20);
            this.mskDate2.TabIndex = 272;
            this.mskDate2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mskDate2_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(263, 319);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 275;
            this.label1.Text = "ถึงวันที่";
            // 
            // txtDate1
            // 
            this.txtDate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDate1.Location = new System.Drawing.Point(157, 312);
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.ReadOnly = true;
            this.txtDate1.Size = new System.Drawing.Size(100, 20);
            this.txtDate1.TabIndex = 274;
            // 
            // mskDate1
            // 
            this.mskDate1.Location = new System.Drawing.Point(79, 312);
            this.mskDate1.Mask = "##/##/####";
            this.mskDate1.Name = "mskDate1";
            this.mskDate1.Size = new System.Drawing.Size(72, 20);
            this.mskDate1.TabIndex = 271;
            this.mskDate1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mskDate1_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 319);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 273;
            this.label2.Text = "วันที่";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(79, 346);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(245, 35);
            this.btnUpdate.TabIndex = 277;
            this.btnUpdate.Text = "ปรับวันที่และประมวลผล";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btn_cancelAll
            // 
            this.btn_cancelAll.Location = new System.Drawing.Point(496, 35);
            this.btn_cancelAll.Name = "btn_cancelAll";
            this.btn_cancelAll.Size = new System.Drawing.Size(204, 35);
            this.btn_cancelAll.TabIndex = 278;
            this.btn_cancelAll.Text = "ยกเลิกประมวลผลทั้งหมด";
            this.btn_cancelAll.UseVisualStyleBackColor = true;
            this.btn_cancelAll.Click += new System.EventHandler(this.btn_cancelAll_Click);
            // 
            // btn_Cancel21
            // 
            this.btn_Cancel21.Location = new System.Drawing.Point(496, 92);
            this.btn_Cancel21.Name = "btn_Cancel21";
            this.btn_Cancel21.Size = new System.Drawing.Size(204, 35);
            this.btn_Cancel21.TabIndex = 279;
            this.btn_Cancel21.Text = "ยกเลิกประมวลผล Chronic Link แฟ้ม";
            this.btn_Cancel21.UseVisualStyleBackColor = true;
            this.btn_Cancel21.Click += new System.EventHandler(this.btn_Cancel21_Click);
            // 
            // btn_Cancel43
            // 
            this.btn_Cancel43.Location = new System.Drawing.Point(496, 153);
            this.btn_Cancel43.Name = "btn_Cancel43";
            this.btn_Cancel43.Size = new System.Drawing.Size(204, 35);
            this.btn_Cancel43.TabIndex = 280;
            this.btn_Cancel43.Text = "ยกเลิกประมวลผล 43 แฟ้ม";
            this.btn_Cancel43.UseVisualStyleBackColor = true;
            this.btn_Cancel43.Click += new System.EventHandler(this.btn_Cancel43_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(496, 346);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(156, 35);
            this.btnExit.TabIndex = 281;
            this.btnExit.Text = "ปิด";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // SetScheduleSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 393);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btn_Cancel43);
            this.Controls.Add(this.btn_Cancel21);
            this.Controls.Add(this.btn_cancelAll);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.txtDate2);
            this.Controls.Add(this.mskDate2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDate1);
            this.Controls.Add(this.mskDate1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chk43);
            this.Controls.Add(this.chk21);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.dtgShow);
            this.Name = "SetScheduleSend";
            this.Text = "ทะเบียนกำหนดช่วง ส่งข้อมูลเข้า Datacenter telvator";
            this.Load += new System.EventHandler(this.SetScheduleSend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgShow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dtgShow;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.CheckBox chk21;
        private System.Windows.Forms.CheckBox chk43;
        private System.Windows.Forms.TextBox txtDate2;
        private System.Windows.Forms.MaskedTextBox mskDate2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDate1;
        private System.Windows.Forms.MaskedTextBox mskDate1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btn_cancelAll;
        private System.Windows.Forms.Button btn_Cancel21;
        private System.Windows.Forms.Button btn_Cancel43;
        private System.Windows.Forms.Button btnExit;
    }
}
