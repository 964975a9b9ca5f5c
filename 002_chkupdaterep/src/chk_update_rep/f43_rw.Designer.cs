namespace chk_update_rep
    {
    partial class f43_rw
        {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtDate2;
        private System.Windows.Forms.MaskedTextBox mskDate2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDate1;
        private System.Windows.Forms.MaskedTextBox mskDate1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dtgShow;
        private System.Windows.Forms.Button btn_query;
        private System.Windows.Forms.Button btn_rw;
        private System.Windows.Forms.ProgressBar p_query;
        private System.Windows.Forms.TextBox txt_query;
        private System.Windows.Forms.Button btn_exit;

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
            this.lblServer = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.TextBox();
            this.mskDate2 = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDate1 = new System.Windows.Forms.TextBox();
            this.mskDate1 = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtgShow = new System.Windows.Forms.DataGridView();
            this.btn_query = new System.Windows.Forms.Button();
            this.btn_rw = new System.Windows.Forms.Button();
            this.p_query = new System.Windows.Forms.ProgressBar();
            this.txt_query = new System.Windows.Forms.TextBox();
            this.btn_exit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtgShow)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblServer.ForeColor = System.Drawing.Color.Maroon;
            this.lblServer.Location = new System.Drawing.Point(559, 16);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(61, 13);
            this.lblServer.TabIndex = 291;
            this.lblServer.Text = "127.0.0.1";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(501, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(38, 13);
            this.label19.TabIndex = 290;
            this.label19.Text = "Server";
            // 
            // txtDate2
            // 
            this.txtDate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDate2.Location = new System.Drawing.Point(384, 12);
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.ReadOnly = true;
            this.txtDate2.Size = new System.Drawing.Size(100, 20);
            this.txtDate2.TabIndex = 289;
            // 
            // mskDate2
            // 
            this.mskDate2.Location = new System.Drawing.Point(306, 12);
            this.mskDate2.Mask = "##/##/####";
            this.mskDate2.Name = "mskDate2";
            this.mskDate2.Size = new System.Drawing.Size(72, 20);
            this.mskDate2.TabIndex = 285;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(259, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 288;
            this.label1.Text = "ถึงวันที่";
            // 
            // txtDate1
            // 
            this.txtDate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtDate1.Location = new System.Drawing.Point(153, 12);
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.ReadOnly = true;
            this.txtDate1.Size = new System.Drawing.Size(100, 20);
            this.txtDate1.TabIndex = 287;
            // 
            // mskDate1
            // 
            this.mskDate1.Location = new System.Drawing.Point(75, 12);
            this.mskDate1.Mask = "##/##/####";
            this.mskDate1.Name = "mskDate1";
            this.mskDate1.Size = new System.Drawing.Size(72, 20);
            this.mskDate1.TabIndex = 284;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 286;
            this.label2.Text = "วันที่";
            // 
            // dtgShow
            // 
            this.dtgShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgShow.Location = new System.Drawing.Point(7, 46);
            this.dtgShow.Name = "dtgShow";
            this.dtgShow.Size = new System.Drawing.Size(932, 341);
            this.dtgShow.TabIndex = 292;
            // 
            // btn_query
            // 
            this.btn_query.Location = new System.Drawing.Point(29, 445);
            this.btn_query.Name = "btn_query";
            this.btn_query.Size = new System.Drawing.Size(130, 39);
            this.btn_query.TabIndex = 293;
            this.btn_query.Text = "ประมวลผล";
            this.btn_query.UseVisualStyleBackColor = true;
            this.btn_query.Click += new System.EventHandler(this.btn_query_Click);
            // 
            // btn_rw
            // 
            this.btn_rw.Location = new System.Drawing.Point(223, 445);
            this.btn_rw.Name = "btn_rw";
            this.btn_rw.Size = new System.Drawing.Size(130, 39);
            this.btn_rw.TabIndex = 294;
            this.btn_rw.Text = "ออก RW";
            this.btn_rw.UseVisualStyleBackColor = true;
            // 
            // p_query
            // 
            this.p_query.Location = new System.Drawing.Point(7, 393);
            this.p_query.Name = "p_query";
            this.p_query.Size = new System.Drawing.Size(931, 10);
            this.p_query.TabIndex = 295;
            // 
            // txt_query
            // 
            this.txt_query.Location = new System.Drawing.Point(7, 405);
            this.txt_query.Name = "txt_query";
            this.txt_query.Size = new System.Drawing.Size(931, 20);
            this.txt_query.TabIndex = 296;
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(808, 445);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(130, 39);
            this.btn_exit.TabIndex = 297;
            this.btn_exit.Text = "ปิด";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // f43_rw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 506);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.txt_query);
            this.Controls.Add(this.p_query);
            this.Controls.Add(this.btn_rw);
            this.Controls.Add(this.btn_query);
            this.Controls.Add(this.dtgShow);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtDate2);
            this.Controls.Add(this.mskDate2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDate1);
            this.Controls.Add(this.mskDate1);
            this.Controls.Add(this.label2);
            this.Name = "f43_rw";
            this.Text = "ประมวลผล RW จากฐาน HDC";
            ((System.ComponentModel.ISupportInitialize)(this.dtgShow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            }
        }
    }
