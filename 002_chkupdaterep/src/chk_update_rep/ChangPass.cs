/*
 * Lets the logged-in user replace their password. On load it shows the login and name from the
 * first row of table "himusr" in bglobal.ds_Pub1, so Login must have filled that table before this
 * form opens. On save it opens one MySQL connection from bsql and checks the old password against
 * that row's netpass. It then validates the two new entries and writes the new hash, with a
 * shifted expiry, into hosdata.user. md5pass produces the stored form for both the check and the
 * update, on the same connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;


namespace chk_update_rep
{
    /// <summary>
    /// Changes the password of the user that Login put into bglobal.ds_Pub1, table "himusr".
    /// </summary>
    public class ChangPass : Form
    {
        private Label label1;
        private Label lblUser;
        private Label label2;
        private TextBox txtOldPass;
        private Label label3;
        private TextBox txtNewPass;
        private Label label4;
        private TextBox txtNewPass2;
        private Button btnSave;
        private Button btnExit;
        private IContainer components = null;

        public ChangPass()
        {
            InitializeComponent();
        }

        private void ChangPass_Load(object sender, EventArgs e)
        {
            DataRow dr = bglobal.ds_Pub1.Tables["himusr"].Rows[0];
            lblUser.Text = dr["userlogin"].ToString() + " : " + dr["username"].ToString();
        }

        //md5 ของผลรวม Ascii ของ password แบบเดียวกับที่ Login ตรวจสอบ
        private string md5pass(MySqlConnection conn, string passwd)
        {
            // Each char adds its UTF-16 code, so "ab" gives 97 + 98 = 195 and the server hashes
            // the text "195"; an empty password hashes "0".
            int ascii = 0;
            for (int loop = 0; loop < passwd.Length; loop++)
            {
                ascii += passwd[loop];
            }
            // The cast makes the scalar a string, so its ToString can be compared directly with
            // netpass.
            MySqlCommand cmd = new MySqlCommand("select cast(md5(@ascii) as char) netpass", conn);
            cmd.Parameters.AddWithValue("@ascii", ascii.ToString());
            return cmd.ExecuteScalar().ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DataRow dr = bglobal.ds_Pub1.Tables["himusr"].Rows[0];
            using (MySqlConnection conn = new MySqlConnection(new bsql().sqlhimproconnect()))
            {
                conn.Open();
                // The old password is checked against the cached row, not re-read from
                // hosdata.user, and before the new entries are looked at.
                if (md5pass(conn, txtOldPass.Text) != dr["netpass"].ToString())
                {
                    MessageBox.Show("รหัสผ่านเดิมไม่ถูกต้อง", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Only the first box is tested for empty; an empty confirmation then fails the
                // match test below.
                if (txtNewPass.Text == "")
                {
                    MessageBox.Show("กรุณาระบุรหัสผ่านใหม่", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (txtNewPass.Text != txtNewPass2.Text)
                {
                    MessageBox.Show("รหัสผ่านใหม่ไม่ตรงกัน", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //วันหมดอายุเลื่อนออกไปเท่ากับจำนวนวันเดิมนับจากวันที่เปลี่ยนรหัสผ่านครั้งก่อน
                MySqlCommand cmd = new MySqlCommand("update hosdata.user set netpass=@netpass," +
                    "expire=if(expire is null or lastchgpwd is null,expire,date_add(curdate(),interval datediff(expire,lastchgpwd) day))," +
                    "lastchgpwd=curdate() where userlogin=@userlogin", conn);
                // If either expire or lastchgpwd is null, expire stays as it is and only
                // lastchgpwd is set to today.
                cmd.Parameters.AddWithValue("@netpass", md5pass(conn, txtNewPass.Text));
                // The login from the cached row is the key of the update, so only that user's
                // record changes.
                cmd.Parameters.AddWithValue("@userlogin", dr["userlogin"].ToString());
                cmd.ExecuteNonQuery();
            }
            MessageBox.Show("เปลี่ยนรหัสผ่านเรียบร้อย", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.label1 = new Label();
            this.lblUser = new Label();
            this.label2 = new Label();
            this.txtOldPass = new TextBox();
            this.label3 = new Label();
            this.txtNewPass = new TextBox();
            this.label4 = new Label();
            this.txtNewPass2 = new TextBox();
            this.btnSave = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(25, 20);
            this.label1.Name = "label1";
            this.label1.Text = "ผู้ใช้";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new Point(140, 20);
            this.lblUser.Name = "lblUser";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(25, 52);
            this.label2.Name = "label2";
            this.label2.Text = "รหัสผ่านเดิม";
            // 
            // txtOldPass
            // 
            this.txtOldPass.Location = new Point(140, 49);
            this.txtOldPass.Name = "txtOldPass";
            this.txtOldPass.PasswordChar = '*';
            this.txtOldPass.Size = new Size(150, 20);
            this.txtOldPass.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(25, 82);
            this.label3.Name = "label3";
            this.label3.Text = "รหัสผ่านใหม่";
            // 
            // txtNewPass
            // 
            this.txtNewPass.Location = new Point(140, 79);
            this.txtNewPass.Name = "txtNewPass";
            this.txtNewPass.PasswordChar = '*';
            this.txtNewPass.Size = new Size(150, 20);
            this.txtNewPass.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(25, 112);
            this.label4.Name = "label4";
            this.label4.Text = "ยืนยันรหัสผ่านใหม่";
            // 
            // txtNewPass2
            // 
            this.txtNewPass2.Location = new Point(140, 109);
            this.txtNewPass2.Name = "txtNewPass2";
            this.txtNewPass2.PasswordChar = '*';
            this.txtNewPass2.Size = new Size(150, 20);
            this.txtNewPass2.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(25, 145);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(124, 35);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "บันทึก";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(166, 145);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(124, 35);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "ปิด";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // ChangPass
            // 
            this.ClientSize = new Size(320, 200);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtNewPass2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNewPass);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtOldPass);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ChangPass";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "เปลี่ยนรหัสผ่าน";
            this.TopMost = true;
            this.Load += new EventHandler(this.ChangPass_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
