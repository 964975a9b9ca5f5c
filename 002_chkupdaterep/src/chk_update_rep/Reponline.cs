/*
 * Main window of the program. On load it picks the path separator, puts the version in the title,
 * and offers server setup if the connection check fails. It then runs Login as a modal dialog. If
 * Login leaves bglobal.chkMainOn false, the window closes; otherwise it loads the hospital
 * settings and shows the user and server. Every menu item opens its screen with Show, so several
 * screens can be open beside this one. The two report items pass a chosen file to bpub1.
 * InitializeComponent builds the five top menus through the small helper menu().
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace chk_update_rep
{
    /// <summary>
    /// Main window: checks the connection, logs in, loads the hospital settings and opens each
    /// screen from its menu.
    /// </summary>
    public class Reponline : Form
    {
        private MenuStrip menuMain;
        private ToolStripMenuItem mnuExport;
        private ToolStripMenuItem mnuFile43;
        private ToolStripMenuItem mnuFile16;
        private ToolStripMenuItem mnuRw;
        private ToolStripMenuItem mnuSchedule;
        private ToolStripMenuItem mnuImport;
        private ToolStripMenuItem mnuDbpop;
        private ToolStripMenuItem mnuOfcB4;
        private ToolStripMenuItem mnuCscd;
        private ToolStripMenuItem mnuLgo;
        private ToolStripMenuItem mnuPatient;
        private ToolStripTextBox txtPid;
        private ToolStripMenuItem mnuPerson;
        private ToolStripMenuItem mnuLabor;
        private ToolStripMenuItem mnuAnc;
        private ToolStripMenuItem mnuReport;
        private ToolStripMenuItem mnuPrintReport;
        private ToolStripMenuItem mnuDesignReport;
        private ToolStripMenuItem mnuSystem;
        private ToolStripMenuItem mnuSetupServer;
        private ToolStripMenuItem mnuChkUpdate;
        private ToolStripMenuItem mnuLogin;
        private ToolStripMenuItem mnuExit;
        private Label lblLogin;
        private OpenFileDialog openReport;
        private IContainer components = null;

        public Reponline()
        {
            InitializeComponent();
        }

        private void Reponline_Load(object sender, EventArgs e)
        {
            // Other code builds paths with bglobal.PathDash, so it must be set before any screen
            // opens: "/" on Linux, "\\" otherwise.
            if (new datacenter().GetLinux())
            {
                bglobal.PathDash = "/";
            }
            else
            {
                bglobal.PathDash = "\\";
            }
            bglobal.rep_online_version = new butil1().version;
            this.Text = "report online v. " + bglobal.rep_online_version;

            // ShowDialog blocks, so Login below runs only after the server settings dialog is
            // closed.
            if (!new butil1().chkhimconnect())
            {
                new setupserver().ShowDialog();
            }
            new Login().ShowDialog();
            // Returning here skips runconfighos and the label, since no user is logged in.
            if (bglobal.chkMainOn == false)
            {
                this.Close();
                return;
            }
            // Login ends its dialog with Hide(); Mono re-enables the other windows only when a dialog closes.
            this.Enabled = true;
            // The hospital settings are loaded only after a successful login.
            new bpub1().runconfighos();
            show_login();
        }

        /// <summary>
        /// Builds a fresh datacenter and calls start() before reading strHimproServer; the user
        /// name comes from the static bpub1.LoginName that Login sets.
        /// </summary>
        private void show_login()
        {
            datacenter dc = new datacenter();
            dc.start();
            lblLogin.Text = "ผู้ใช้ : " + bpub1.LoginName + "    Server : " + dc.strHimproServer;
        }

        private void mnuFile43_Click(object sender, EventArgs e)
        {
            new file43().Show();
        }

        private void mnuFile16_Click(object sender, EventArgs e)
        {
            new file16().Show();
        }

        private void mnuRw_Click(object sender, EventArgs e)
        {
            new f43_rw().Show();
        }

        private void mnuSchedule_Click(object sender, EventArgs e)
        {
            new SetScheduleSend().Show();
        }

        private void mnuDbpop_Click(object sender, EventArgs e)
        {
            new Dbpop().Show();
        }

        private void mnuOfcB4_Click(object sender, EventArgs e)
        {
            new InClass2OFC_B4().Show();
        }

        private void mnuCscd_Click(object sender, EventArgs e)
        {
            new InClass2Cscd().Show();
        }

        private void mnuLgo_Click(object sender, EventArgs e)
        {
            new InClass2Lgo().Show();
        }

        /// <summary>
        /// The PID typed in the menu's text box is trimmed and handed to the person screen before
        /// it is shown.
        /// </summary>
        private void mnuPerson_Click(object sender, EventArgs e)
        {
            frm_person frm = new frm_person();
            frm.txt_pid.Text = txtPid.Text.Trim();
            frm.Show();
        }

        private void mnuLabor_Click(object sender, EventArgs e)
        {
            new frm_labor().Show();
        }

        private void mnuAnc_Click(object sender, EventArgs e)
        {
            new frm_anc().Show();
        }

        /// <summary>
        /// Print and design share one file dialog, filtered to .mrt first; cancelling it does
        /// nothing.
        /// </summary>
        private void mnuPrintReport_Click(object sender, EventArgs e)
        {
            if (openReport.ShowDialog() == DialogResult.OK)
            {
                new bpub1().printreport(openReport.FileName);
            }
        }

        private void mnuDesignReport_Click(object sender, EventArgs e)
        {
            if (openReport.ShowDialog() == DialogResult.OK)
            {
                new bpub1().designreport(openReport.FileName);
            }
        }

        private void mnuSetupServer_Click(object sender, EventArgs e)
        {
            new setupserver().Show();
        }

        private void mnuChkUpdate_Click(object sender, EventArgs e)
        {
            new chkupdate().Show();
        }

        /// <summary>
        /// Unlike the first login at load, bglobal.chkMainOn is not checked here; the label is just
        /// refreshed with whoever is now logged in.
        /// </summary>
        private void mnuLogin_Click(object sender, EventArgs e)
        {
            new Login().ShowDialog();
            show_login();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Ends the whole application, including any screens opened with Show, not only this
            // window.
            Application.Exit();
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
        /// Top-level items pass null, because they only hold drop-down items and need no handler.
        /// </summary>
        private ToolStripMenuItem menu(string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            if (click != null) item.Click += click;
            return item;
        }

        private void InitializeComponent()
        {
            this.menuMain = new MenuStrip();
            this.mnuExport = menu("ส่งออกข้อมูล", null);
            this.mnuFile43 = menu("ส่งออก 43 แฟ้ม", new EventHandler(this.mnuFile43_Click));
            this.mnuFile16 = menu("ส่งออก 16 แฟ้ม", new EventHandler(this.mnuFile16_Click));
            this.mnuRw = menu("ประมวลผล RW จากฐาน HDC", new EventHandler(this.mnuRw_Click));
            this.mnuSchedule = menu("ตั้งเวลาส่งข้อมูล", new EventHandler(this.mnuSchedule_Click));
            this.mnuImport = menu("นำเข้าข้อมูล", null);
            this.mnuDbpop = menu("นำเข้า DBPop", new EventHandler(this.mnuDbpop_Click));
            this.mnuOfcB4 = menu("นำเข้าสิทธิ OFC / B4", new EventHandler(this.mnuOfcB4_Click));
            this.mnuCscd = menu("นำเข้าสิทธิ CSCD", new EventHandler(this.mnuCscd_Click));
            this.mnuLgo = menu("นำเข้าสิทธิ LGO", new EventHandler(this.mnuLgo_Click));
            this.mnuPatient = menu("ข้อมูลบุคคล", null);
            this.txtPid = new ToolStripTextBox();
            this.mnuPerson = menu("ข้อมูลบุคคลตาม PID", new EventHandler(this.mnuPerson_Click));
            this.mnuLabor = menu("ข้อมูลการคลอด", new EventHandler(this.mnuLabor_Click));
            this.mnuAnc = menu("ข้อมูลฝากครรภ์", new EventHandler(this.mnuAnc_Click));
            this.mnuReport = menu("รายงาน", null);
            this.mnuPrintReport = menu("พิมพ์รายงาน", new EventHandler(this.mnuPrintReport_Click));
            this.mnuDesignReport = menu("ออกแบบรายงาน", new EventHandler(this.mnuDesignReport_Click));
            this.mnuSystem = menu("ระบบ", null);
            this.mnuSetupServer = menu("ตั้งค่า Server", new EventHandler(this.mnuSetupServer_Click));
            this.mnuChkUpdate = menu("ตรวจสอบอัพเดต", new EventHandler(this.mnuChkUpdate_Click));
            this.mnuLogin = menu("เปลี่ยนผู้ใช้", new EventHandler(this.mnuLogin_Click));
            this.mnuExit = menu("ออกจากโปรแกรม", new EventHandler(this.mnuExit_Click));
            this.lblLogin = new Label();
            this.openReport = new OpenFileDialog();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new ToolStripItem[] { this.mnuExport, this.mnuImport, this.mnuPatient, this.mnuReport, this.mnuSystem });
            this.menuMain.Name = "menuMain";
            this.mnuExport.DropDownItems.AddRange(new ToolStripItem[] { this.mnuFile43, this.mnuFile16, this.mnuRw, this.mnuSchedule });
            this.mnuImport.DropDownItems.AddRange(new ToolStripItem[] { this.mnuDbpop, this.mnuOfcB4, this.mnuCscd, this.mnuLgo });
            this.mnuPatient.DropDownItems.AddRange(new ToolStripItem[] { this.txtPid, this.mnuPerson, this.mnuLabor, this.mnuAnc });
            this.mnuReport.DropDownItems.AddRange(new ToolStripItem[] { this.mnuPrintReport, this.mnuDesignReport });
            this.mnuSystem.DropDownItems.AddRange(new ToolStripItem[] { this.mnuSetupServer, this.mnuChkUpdate, this.mnuLogin, this.mnuExit });
            this.txtPid.Name = "txtPid";
            this.txtPid.ToolTipText = "PID";
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Location = new Point(12, 40);
            this.lblLogin.Name = "lblLogin";
            // 
            // openReport
            // 
            this.openReport.Filter = "Report (*.mrt)|*.mrt|All files (*.*)|*.*";
            // 
            // Reponline
            // 
            this.ClientSize = new Size(640, 120);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "Reponline";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Reponline_Load);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
