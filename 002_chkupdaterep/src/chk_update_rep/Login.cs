/*
 * Windows Forms login dialog that checks a user against the hosdata.user table through
 * bsql().BdsHimproServer. On login it reads the hospital code, fetches the user's stored netpass
 * and expiry, and asks MySQL for md5 of the sum of the typed password's character codes. A
 * matching hash with a future or empty expiry hides the form, or closes it when bglobal.chkMainOn
 * is already true. Mismatches and expired passwords share one counter that exits the application
 * on the third failure. A separate button hands the user row to ChangPass through bglobal.ds_Pub1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;


namespace chk_update_rep
{
    public class Login : Form
    {
        private Label label1;
        private TextBox txtUser;
        private TextBox txtPasswd;
        private Label label2;
        private Button chkPassword;
        private Button btnLogin;
        private Button btnExit;
        /// <summary>
        /// Failed attempts counted across clicks for the life of this form; wrong passwords and
        /// expired passwords both add to it.
        /// </summary>
        int int_mislogin = 0;
        private IContainer components = null;

        public Login()
        {
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            FormCollection collection = Application.OpenForms;

            try
            {
                // The open forms are copied to a list first, because closing a form removes it
                // from Application.OpenForms while the loop is still walking it.
                foreach (Form frm in collection.Cast<Form>().ToList())
                {
                    frm.Close();
                }
                Application.Exit();
            }
            catch
            {
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first row's codehos is kept; with no rows, bglobal.pubhoscode keeps
                // whatever value it had.
                DataSet ds_confighos = new bsql().BdsHimproServer("select codehos from hosdata.confighos;", "");
                if (ds_confighos.Tables[0].Rows.Count > 0)
                {
                    bglobal.pubhoscode=ds_confighos.Tables[0].Rows[0][0].ToString();
                }
                //ให้รหัสผ่าน เก็บในตัวแปรใหม่

                string passwdnew = txtPasswd.Text;
                string passwd_denied = "";
                string input_passwd_denied = "";

                #region "start one"
                DataSet ds_pass;
                DataSet ds_md5;
                //เลือกหา User ใน MySQL Server
                ds_pass = new bsql().BdsHimproServer("select cast(netpass as char) netpass,date_format(expire,'%Y-%m-%d') expire,username from hosdata.user where userlogin='" + MySqlHelper.EscapeString(txtUser.Text) + "' ", "himusr");
                if (ds_pass.Tables.Count == 0)
                {
                    bglobal.chkMainOn = false;
                    MessageBox.Show("ไม่สามารถเข้าระบบงาน รพ.ได้ กรุณาตรวจสอบการตั้งค่า Server");
                    this.Close();
                }
                
                // With no matching user, passwd_denied stays empty, which a non-empty md5 result
                // from the server can never equal, so the attempt counts as a failure.
                if (ds_pass.Tables["himusr"].Rows.Count > 0)
                {  //เก็บ Password ในตัวแปร เพื่อตรวจสอบ

                    passwd_denied = ds_pass.Tables["himusr"].Rows[0]["netpass"].ToString();
                }

                //แปลง String เป็น Asc Code
                int ascii = 0;
                // The password is reduced to the sum of its character codes, e.g. "AB" gives 65 +
                // 66 = 131, and md5('131') is compared with the stored netpass.
                string s = passwdnew;

                //รวม Ascii ของ password
                for (int loop = 0; loop < s.Length; loop++)
                {
                    char ch = s[loop];
                    ascii += ch;
                }

                //นำ password ไป MD5 ความหมาย Encrypt แบบ MD5
                ds_md5 = new bsql().BdsHimproServer("select cast(md5('" + ascii.ToString() + "') as char) netpass ", "usrpass");
                if (ds_md5.Tables["usrpass"].Rows.Count > 0)
                {  //เก็บค่า password
                    input_passwd_denied = ds_md5.Tables["usrpass"].Rows[0]["netpass"].ToString();
                }
                else
                {
                    // Placeholder used when the md5 query returns no row; it differs from any md5
                    // hex string, so such an attempt fails the comparison.
                    input_passwd_denied = "xx";
                }

                //เทียบรหัสผ่าน กรอกเข้าไป กับ รหัสผ่าน ที่เข้ารหัสไว้
                if (input_passwd_denied != passwd_denied)
                {
                    int_mislogin++;

                    MessageBox.Show("ไม่พบผู้ใช้ตามที่ระบุ หรือรหัสผ่านไม่ถูกต้อง", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //ถ้าใส่ พาสเวิร์ด ผิดเกิน 3 ครั้ง ให้ปิดระบบทันที
                    if (int_mislogin > 2)
                    {

                        MessageBox.Show("ท่าน Login ผิด 3 ครั้ง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        Application.Exit();
                    }
                }
                else
                {
                    //ให้ Login Name ได้ มาจาก ค่าที่ลงทะเบียนใน MySQL Server 
                    bpub1.LoginName = ds_pass.Tables["himusr"].Rows[0]["username"].ToString();
                    // The query formats expire as yyyy-MM-dd, so a string comparison against
                    // today's date from ToMysqlDate orders correctly when both use that form;
                    // greater than zero means expiry lies after today.
                    if (ds_pass.Tables["himusr"].Rows[0]["expire"].ToString().CompareTo(new butil1().ToMysqlDate(DateTime.Now.Date)) > 0)
                    {
                        
                        // On the first successful login the form is only hidden and the flag is
                        // set; later logins with the flag already true close the form.
                        if (bglobal.chkMainOn == false)
                        {
                            this.Hide();
                            bglobal.chkMainOn = true;
                        }
                        else
                        {
                            this.Close();
                        }
                        int_mislogin = 0;
                    }
                    else
                    {
                        // A null expire column yields an empty string here, and that case is
                        // treated as a password that never expires.
                        if (ds_pass.Tables["himusr"].Rows[0]["expire"].ToString() == "")
                        {
                             if (bglobal.chkMainOn == false)
                            {
                               this.Hide();
                                bglobal.chkMainOn = true;
                            }
                            else
                            {
                                this.Close();
                            }
                       }
                        else
                        {
                            int_mislogin++;
                            MessageBox.Show("กรุณาตรวจสอบถ้า Password หมดอายุ ให้เปลี่ยนใหม่่", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            //ถ้าใส่ พาสเวิร์ด ผิดเกิน 3 ครั้ง ให้ปิดระบบทันที
                            if (int_mislogin > 2)
                            {

                                MessageBox.Show("ท่าน Login ผิด 3 ครั้ง", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                Application.Exit();
                            }
                        }
                    } //expire
                } //md5  
                #endregion
            }
            catch
            {
            }
        }

        private void Login_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            int int_row = 0;

            // Connectivity probe: if the query fails or returns no "test" table, the row count
            // falls back to 0 and the form is hidden.
            ds = new bsql().BdsHimproServer("select 1", "test");

            try
            {
                int_row = ds.Tables["test"].Rows.Count;
            }
            catch
            {
                int_row = 0;
            }

            if (int_row == 0)
            {
                this.Hide();
            }
            
        }

        private void chkPassword_Click(object sender, EventArgs e)
        {
            string tmp = txtPasswd.Text;
            DataSet ds;
            //ตรวจสอบ userlogin ว่า ระบุมาหรือไม่ ?
            ds = new bsql().BdsHimproServer("select cast(netpass as char) netpass,date_format(expire,'%Y-%m-%d') expire,userlogin,username,date_format(lastchgpwd,'%Y-%m-%d') lastchgpwd from hosdata.user where userlogin='" + MySqlHelper.EscapeString(txtUser.Text) + "' ", "himusr");

            // Both a missing table and an empty result are treated as an unknown user; the whole
            // user row, including lastchgpwd, is passed on through bglobal.ds_Pub1.
            if (ds.Tables["himusr"] != null && ds.Tables["himusr"].Rows.Count > 0)
            {
                bglobal.ds_Pub1 = ds;
                new ChangPass().ShowDialog();
            }
            else
            {
                MessageBox.Show("ไม่พบ User ที่ระบุ", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void txtUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters are upper-cased, so the userlogin sent to the query is upper case
            // unless text is pasted.
            e.KeyChar = Char.ToUpper(e.KeyChar);
            if (e.KeyChar == 13)
            {
                //เมื่อกดปุ่ม Enter จะเป็น Tab ไป textbox ต่อไป
                SendKeys.Send("{TAB}");

            }
        }

        private void txtUser_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtPasswd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With the tab order txtUser, txtPasswd, btnLogin, Enter here moves focus to the Login
            // button rather than pressing it.
            if (e.KeyChar == 13)
            {
                //เมื่อกดปุ่ม Enter จะเป็น Tab ไป textbox ต่อไป
                SendKeys.Send("{TAB}");

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab indexes set here drive the Enter-to-Tab movement in the two KeyPress handlers,
        /// and Load is wired last, so the server probe runs when the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Login));
            this.label1 = new Label();
            this.txtUser = new TextBox();
            this.txtPasswd = new TextBox();
            this.label2 = new Label();
            this.chkPassword = new Button();
            this.btnLogin = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(45, 36);
            this.label1.Name = "label1";
            this.label1.Size = new Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Username";
            // 
            // txtUser
            // 
            this.txtUser.Location = new Point(106, 29);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(100, 20);
            this.txtUser.TabIndex = 0;
            this.txtUser.TextChanged += new EventHandler(this.txtUser_TextChanged);
            this.txtUser.KeyPress += new KeyPressEventHandler(this.txtUser_KeyPress);
            // 
            // txtPasswd
            // 
            this.txtPasswd.Location = new Point(106, 65);
            this.txtPasswd.Name = "txtPasswd";
            this.txtPasswd.PasswordChar = '*';
            this.txtPasswd.Size = new Size(100, 20);
            this.txtPasswd.TabIndex = 1;
            this.txtPasswd.KeyPress += new KeyPressEventHandler(this.txtPasswd_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(45, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Password";
            // 
            // chkPassword
            // 
            this.chkPassword.Image = ((Image)(resources.GetObject("chkPassword.Image")));
            this.chkPassword.ImageAlign = ContentAlignment.TopCenter;
            this.chkPassword.Location = new Point(212, 26);
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.Size = new Size(106, 59);
            this.chkPassword.TabIndex = 4;
            this.chkPassword.Text = "เปลี่ยน Password";
            this.chkPassword.TextAlign = ContentAlignment.BottomCenter;
            this.chkPassword.UseVisualStyleBackColor = true;
            this.chkPassword.Click += new EventHandler(this.chkPassword_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new Point(25, 114);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(124, 35);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(194, 114);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(124, 35);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "เลิกงาน";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // Login
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(330, 164);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.chkPassword);
            this.Controls.Add(this.txtPasswd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ระบุชื่อเข้าใช้ระบบงาน";
            this.TopMost = true;
            this.Load += new EventHandler(this.Login_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
