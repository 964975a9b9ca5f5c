namespace chk_update_rep
{
    partial class setupserver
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
            this.btnexit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txthimserver = new System.Windows.Forms.TextBox();
            this.txthimuser = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txthimpass = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txthimport = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnsave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnexit
            // 
            this.btnexit.Location = new System.Drawing.Point(158, 139);
            this.btnexit.Name = "btnexit";
            this.btnexit.Size = new System.Drawing.Size(91, 29);
            this.btnexit.TabIndex = 0;
            this.btnexit.Text = "ปิด";
            this.btnexit.UseVisualStyleBackColor = true;
            this.btnexit.Click += new System.EventHandler(this.btnexit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Server HIM.Pro.";
            // 
            // txthimserver
            // 
            this.txthimserver.Location = new System.Drawing.Point(120, 20);
            this.txthimserver.Name = "txthimserver";
            this.txthimserver.Size = new System.Drawing.Size(134, 20);
            this.txthimserver.TabIndex = 2;
            // 
            // txthimuser
            // 
            this.txthimuser.Location = new System.Drawing.Point(120, 46);
            this.txthimuser.Name = "txthimuser";
            this.txthimuser.Size = new System.Drawing.Size(134, 20);
            this.txthimuser.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "User Name";
            // 
            // txthimpass
            // 
            this.txthimpass.Location = new System.Drawing.Point(120, 72);
            this.txthimpass.Name = "txthimpass";
            this.txthimpass.PasswordChar = '*';
            this.txthimpass.Size = new System.Drawing.Size(134, 20);
            this.txthimpass.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Password";
            // 
            // txthimport
            // 
            this.txthimport.Location = new System.Drawing.Point(120, 98);
            this.txthimport.Name = "txthimport";
            this.txthimport.Size = new System.Drawing.Size(73, 20);
            this.txthimport.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Port";
            // 
            // btnsave
            // 
            this.btnsave.Location = new System.Drawing.Point(34, 139);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(91, 29);
            this.btnsave.TabIndex = 21;
            this.btnsave.Text = "บันทึก";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // setupserver
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(275, 188);
            this.ControlBox = false;
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.txthimport);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txthimpass);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txthimuser);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txthimserver);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnexit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "setupserver";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ตั้งค่าระบบติดต่อ Server";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.setupclient_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnexit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txthimserver;
        private System.Windows.Forms.TextBox txthimuser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txthimpass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txthimport;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnsave;
    }
}
