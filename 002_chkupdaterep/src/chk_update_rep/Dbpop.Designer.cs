namespace chk_update_rep
    {
    partial class Dbpop
        {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txt_amount;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btn_input_data;
        private System.Windows.Forms.Button btn_show;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btn_select_file;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_fileOpen;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timer1;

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
            this.txt_amount = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btn_input_data = new System.Windows.Forms.Button();
            this.btn_show = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btn_select_file = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_fileOpen = new System.Windows.Forms.TextBox();
            this.btn_exit = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_amount
            // 
            this.txt_amount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txt_amount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txt_amount.Location = new System.Drawing.Point(332, 378);
            this.txt_amount.Name = "txt_amount";
            this.txt_amount.ReadOnly = true;
            this.txt_amount.Size = new System.Drawing.Size(224, 22);
            this.txt_amount.TabIndex = 17;
            this.txt_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(14, 351);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(673, 13);
            this.progressBar1.TabIndex = 16;
            // 
            // btn_input_data
            // 
            this.btn_input_data.Location = new System.Drawing.Point(184, 374);
            this.btn_input_data.Name = "btn_input_data";
            this.btn_input_data.Size = new System.Drawing.Size(119, 33);
            this.btn_input_data.TabIndex = 15;
            this.btn_input_data.Text = "รับข้อมูลเข้า himpro";
            this.btn_input_data.UseVisualStyleBackColor = true;
            this.btn_input_data.Click += new System.EventHandler(this.btn_input_data_Click);
            // 
            // btn_show
            // 
            this.btn_show.Location = new System.Drawing.Point(33, 374);
            this.btn_show.Name = "btn_show";
            this.btn_show.Size = new System.Drawing.Size(119, 33);
            this.btn_show.TabIndex = 14;
            this.btn_show.Text = "ดึงข้อมูลจากแฟ้ม";
            this.btn_show.UseVisualStyleBackColor = true;
            this.btn_show.Click += new System.EventHandler(this.btn_show_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 38);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(679, 307);
            this.dataGridView1.TabIndex = 13;
            // 
            // btn_select_file
            // 
            this.btn_select_file.Location = new System.Drawing.Point(616, 10);
            this.btn_select_file.Name = "btn_select_file";
            this.btn_select_file.Size = new System.Drawing.Size(75, 23);
            this.btn_select_file.TabIndex = 12;
            this.btn_select_file.Text = "เลือกแฟ้ม";
            this.btn_select_file.UseVisualStyleBackColor = true;
            this.btn_select_file.Click += new System.EventHandler(this.btn_select_file_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "ชื่อไฟล์";
            // 
            // txt_fileOpen
            // 
            this.txt_fileOpen.Location = new System.Drawing.Point(66, 12);
            this.txt_fileOpen.Name = "txt_fileOpen";
            this.txt_fileOpen.ReadOnly = true;
            this.txt_fileOpen.Size = new System.Drawing.Size(544, 20);
            this.txt_fileOpen.TabIndex = 10;
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(588, 371);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(103, 33);
            this.btn_exit.TabIndex = 9;
            this.btn_exit.Text = "ปิด";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Dbpop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 414);
            this.Controls.Add(this.txt_amount);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btn_input_data);
            this.Controls.Add(this.btn_show);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btn_select_file);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_fileOpen);
            this.Controls.Add(this.btn_exit);
            this.Name = "Dbpop";
            this.Text = "โอนข้อมูล Dbpop";
            this.Load += new System.EventHandler(this.Dbpop_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            }
        }
    }
