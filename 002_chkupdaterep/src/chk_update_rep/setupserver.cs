/*
 * Edits the connection settings kept in himconf.cfg. Load fills the four boxes from a datacenter
 * object after its start(). Save rebuilds the file with the four HIMPRO keys first and the other
 * existing lines after them, then runs a connection check. The form closes on success and stays
 * open on failure. The exit button closes every open form and ends the application.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace chk_update_rep
{
    public partial class setupserver : Form
    {
        public setupserver()
        {
            InitializeComponent();
        }

        private void btnexit_Click(object sender, EventArgs e)
        {
            // Closing a form removes it from OpenForms, so this loop walks a copy. Any exception
            // skips Application.Exit and is swallowed.
            FormCollection fc = Application.OpenForms;
            try { 
                foreach (Form frmTemp in fc.Cast<Form>().ToList()) { 
                    frmTemp.Close(); 
                }
                Application.Exit();
            }
            catch
            {
                
            }
        }

        private void setupclient_Load(object sender, EventArgs e)
        {
            datacenter objbkt = new datacenter();
            objbkt.start();
            txthimserver.Text = objbkt.strHimproServer;
            txthimuser.Text = objbkt.strHimproUser;
            txthimpass.Text = objbkt.strHimproPass;
            txthimport.Text = objbkt.strHimproPort;
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            bsql objbsql = new bsql();
            bool cf = false;
            butil1 objbutil = new butil1();
            datacenter objbkt = new datacenter();
            EncDec objbkt2 = new EncDec();

            string strconfig = "HIMPROSERVER=" + txthimserver.Text + Environment.NewLine;
            // Only the password goes through Encode; the other values are stored as typed.
            strconfig += "HIMPROPASS=" + objbkt2.Encode(txthimpass.Text) + Environment.NewLine;
            strconfig += "HIMPROUSER=" + txthimuser.Text + Environment.NewLine;
            strconfig += "HIMPROPORT=" + txthimport.Text +Environment.NewLine;
            // Every other line of himconf.cfg (SERVER21, CHKCHAR620, comments ...) is kept.
            if (System.IO.File.Exists("himconf.cfg"))
            {
                foreach (string line in System.IO.File.ReadAllLines("himconf.cfg"))
                {
                    // The key is the text before the first '=', trimmed, with its spaces removed
                    // and upper-cased. So " himpro pass = x" gives HIMPROPASS and is dropped in
                    // favour of the new value, and a blank line gives "" and is dropped.
                    string key = line.Split('=')[0].Trim().Replace(" ", "").ToUpper();
                    if (key != "" && key != "HIMPROSERVER" && key != "HIMPROPASS" && key != "HIMPROUSER" && key != "HIMPROPORT")
                    {
                        strconfig += line + Environment.NewLine;
                    }
                }
            }
          
            objbkt.CreateTextFile("himconf.cfg", strconfig, "", true);

            // The check runs only after the new file is written.
            cf=objbutil.chkhimconnect();
            if (cf)
            {
                MessageBox.Show("บันทึกเรียบร้อย", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                // The flag is cleared and the form stays open, so the user can correct the values
                // and save again.
                bglobal.chkconnect = false;
                MessageBox.Show("ไม่สามารถติดต่อฐานข้อมูลได้ กรุณาตรวจสอบใหม่", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

    }
}
