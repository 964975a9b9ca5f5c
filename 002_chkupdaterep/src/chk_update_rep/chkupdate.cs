/*
 * Checks whether the bridezo table him_rep_upversion holds a newer report_online.exe than the
 * running one, and if so downloads it into a local file. The check button reads the stored version
 * and update date, and enables the update button only when the local version converts to a smaller
 * number. The update button starts a worker thread that writes the prog blob to tmp_uprep and
 * then, through Invoke on the UI thread, sets the hidden txt_finish box to "=". timer_finish polls
 * for that marker, reports success, launches chk_update_rep.exe and exits. Meanwhile timer_wait
 * blinks the download label.
 */
namespace chk_update_rep {
    #region    references
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Threading;

    using MySql.Data.MySqlClient;

    using System.IO;
    using System.Diagnostics;
    #endregion

    public class chkupdate : Form {
    public chkupdate() {
        InitializeComponent();
    }
    #region    var
    /// <summary>
    /// Field initializers run before the constructor body, so the config is read and the string
    /// built on each construction, before InitializeComponent; both the check and the worker thread
    /// use it.
    /// </summary>
    string strCon149 = con149();

    MySqlConnection mycon149 = new MySqlConnection();

    //ค่า Server ของฐาน bridezo อ่านจาก himconf.cfg (SERVER21, USER21, PASS21, PORT21)
    static string con149() {
    datacenter dc149 = new datacenter();
    dc149.start();
    // Pooling is off, so each adapter opens its own connection; Allow Batch and Allow User
    // Variables permit multi-statement SQL with @ variables.
    return "Server=" + dc149.strServer + ";User Id=" + dc149.strUser + "; Password=" +
      dc149.strPass + "; Database=bridezo; " +
      "Pooling=false;Port=" + dc149.strPort + ";" +
      "charset=utf8;use procedure bodies=False;Connect Timeout=120000;" +
      "allow zero datetime = true;" +
      "pooling=false;functions return string=yes;" +
      "Allow User Variables=True;Allow Batch=True; ";
    }

    public delegate void DelegateSub(int x);
    /// <summary>
    /// Used with Invoke so the worker can reach show_query on the UI thread; the int argument is
    /// ignored there.
    /// </summary>
    DelegateSub dlg_query;
    Thread t_query;
    #endregion
    #region    action
    private void btn_exit_Click(object sender, EventArgs e) {
        this.Close();
    }

    private void chkupdate_Load(object sender, EventArgs e) {
        this.Text = "ตรวจสอบอัดเดต v. " + bglobal.rep_online_version;
        txt_this.Text = bglobal.rep_online_version;
    }

    private void button1_Click(object sender, EventArgs e) {
        DataSet ds = new DataSet();
        this.mycon149.ConnectionString = strCon149;
        mycon149.Open();

        // The adapter opens its own connection from strCon149 rather than using mycon149.
        MySqlDataAdapter da =
          new MySqlDataAdapter("select progname,version,cast(d_update as char) as d_update from him_rep_upversion where progname='report_online.exe' ", strCon149);
        da.Fill(ds);
        // Only the first matching row is used; with no row the text boxes keep their previous
        // text.
        if (ds.Tables[0].Rows.Count > 0) {
            txt_now.Text = ds.Tables[0].Rows[0]["version"].ToString();
            txt_d_update.Text = ds.Tables[0].Rows[0]["d_update"].ToString();
        }

        if (new butil1().strtonum(txt_this.Text) < new butil1().strtonum(txt_now.Text)) btn_upload.Enabled = true;
        // Disabling the button lets the check run only once per form.
        button1.Enabled = false;
        MessageBox.Show("ตรวจสอบเรียบร้อย", "แจ้งทราบ",
         MessageBoxButtons.OK, MessageBoxIcon.Information);

    }

    private void btn_upload_Click(object sender, EventArgs e) {
        btn_upload.Enabled = false;
        timer_wait.Enabled = true;
        start_query();
    }

    /// <summary>
    /// With a 500 ms interval the label is shown and hidden in turn, one full blink per second.
    /// </summary>
    private void timer_wait_Tick(object sender, EventArgs e) {
        if (lbl_wait.Visible == true)
            lbl_wait.Visible = false;
        else
            lbl_wait.Visible = true;

    }
    #endregion
    #region    ฟังชั่น
    void start_query() {
        dlg_query = new DelegateSub(show_query);
        try {
            t_query = new Thread(run_query);
        } catch {
        }

        try {
            t_query.Start();
        } catch {
        }
    }

    void show_query(int i) {
        // This "=" is the only signal timer_finish_Tick waits for.
        txt_finish.Text = "=";

    }
    void run_query() {
        Byte[] blob = new Byte[0];
        DataSet ds = new DataSet();
        MySqlDataAdapter da =
          new MySqlDataAdapter("select prog from him_rep_upversion where progname='report_online.exe' ", strCon149);
        da.Fill(ds, "s");

        // A relative name, so it resolves against the current working directory; any old copy is
        // deleted first.
        string strfile = "tmp_uprep";
        if (System.IO.File.Exists(strfile) == true) System.IO.File.Delete(strfile);

        if (System.IO.File.Exists(strfile) == false) {
            DataRow dr = ds.Tables[0].Rows[0];
            blob = (byte[])dr["prog"];

            int ArraySize = 0;
            // GetUpperBound(0) is length minus one, hence the +1: a 1000-byte blob gives 999 and
            // writes 1000 bytes.
            ArraySize = blob.GetUpperBound(0);

            FileStream fs = new FileStream(strfile, FileMode.OpenOrCreate, FileAccess.Write);
            fs.Write(blob, 0, ArraySize + 1);
            fs.Close();
        }

        try {
            this.Invoke(dlg_query, 0);
        } catch {
        }
        t_query.Abort();

    }

    private void timer_finish_Tick(object sender, EventArgs e) {
        // timer_finish is enabled at design time, so it checks every second from form load onward.
        if (txt_finish.Text == "=") {
            timer_finish.Enabled = false;
            timer_wait.Enabled = false;
            lbl_wait.Visible = false;
            MessageBox.Show("update เรียบร้อย" +
              "\r\nโปรแกรมจะปิดการทำงาน" +
              "\r\nกรุณาเปิดโปรแกรมเพิ่มเริ่ม version ใหม่",
              "แจ้งทราบ",
              MessageBoxButtons.OK,
              MessageBoxIcon.Information);

            // Started by relative name, resolved like tmp_uprep.
            Process.Start("chk_update_rep.exe");
            // The updater ends report_online by name; under Mono another process sees it as
            // mono-sgen, so the program also ends itself as the message says.
            Application.Exit();
        }
    }

    
    #endregion
    #region    designer
    private System.ComponentModel.IContainer components = null;
    private Button button1;
    private Button btn_exit;
    private Button btn_upload;
    private Label label1;
    private TextBox txt_this;
    private Label label2;
    private TextBox txt_now;
    private Label lbl_wait;
    private System.Windows.Forms.Timer timer_wait;
    private System.Windows.Forms.Timer timer_finish;
    private TextBox txt_finish;
    private TextBox txt_d_update;
    private Label label3;

    /// <summary>
    /// The components container owns both timers, so disposing it stops them.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: btn_upload starts disabled, txt_finish hidden, and only timer_finish starts
    /// enabled.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(chkupdate));
        this.button1 = new Button();
        this.btn_exit = new Button();
        this.btn_upload = new Button();
        this.label1 = new Label();
        this.txt_this = new TextBox();
        this.label2 = new Label();
        this.txt_now = new TextBox();
        this.lbl_wait = new Label();
        this.timer_wait = new System.Windows.Forms.Timer(this.components);
        this.timer_finish = new System.Windows.Forms.Timer(this.components);
        this.txt_finish = new TextBox();
        this.txt_d_update = new TextBox();
        this.label3 = new Label();
        this.SuspendLayout();
        // 
        // button1
        // 
        this.button1.AutoSize = true;
        this.button1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.button1.Image = ((Image)(resources.GetObject("button1.Image")));
        this.button1.Location = new Point(13, 32);
        this.button1.Margin = new Padding(4, 5, 4, 5);
        this.button1.Name = "button1";
        this.button1.Size = new Size(111, 134);
        this.button1.TabIndex = 0;
        this.button1.Text = "ตรวจสอบ";
        this.button1.TextImageRelation = TextImageRelation.ImageAboveText;
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.button1_Click);
        // 
        // btn_exit
        // 
        this.btn_exit.Location = new Point(307, 146);
        this.btn_exit.Margin = new Padding(4, 5, 4, 5);
        this.btn_exit.Name = "btn_exit";
        this.btn_exit.Size = new Size(150, 58);
        this.btn_exit.TabIndex = 1;
        this.btn_exit.Text = "ปิด";
        this.btn_exit.UseVisualStyleBackColor = true;
        this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
        // 
        // btn_upload
        // 
        this.btn_upload.Enabled = false;
        this.btn_upload.Location = new Point(149, 146);
        this.btn_upload.Margin = new Padding(4, 5, 4, 5);
        this.btn_upload.Name = "btn_upload";
        this.btn_upload.Size = new Size(150, 58);
        this.btn_upload.TabIndex = 2;
        this.btn_upload.Text = "อับเดต";
        this.btn_upload.UseVisualStyleBackColor = true;
        this.btn_upload.Click += new EventHandler(this.btn_upload_Click);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new Point(145, 21);
        this.label1.Margin = new Padding(4, 0, 4, 0);
        this.label1.Name = "label1";
        this.label1.Size = new Size(104, 20);
        this.label1.TabIndex = 3;
        this.label1.Text = "Version เครื่อง";
        // 
        // txt_this
        // 
        this.txt_this.BackColor = Color.FromArgb(255, 255, 192);
        this.txt_this.Location = new Point(270, 18);
        this.txt_this.Margin = new Padding(4, 5, 4, 5);
        this.txt_this.Name = "txt_this";
        this.txt_this.ReadOnly = true;
        this.txt_this.Size = new Size(187, 26);
        this.txt_this.TabIndex = 4;
        this.txt_this.TabStop = false;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new Point(145, 55);
        this.label2.Margin = new Padding(4, 0, 4, 0);
        this.label2.Name = "label2";
        this.label2.Size = new Size(110, 20);
        this.label2.TabIndex = 5;
        this.label2.Text = "Version ปัจจุบัน";
        // 
        // txt_now
        // 
        this.txt_now.BackColor = Color.FromArgb(255, 255, 192);
        this.txt_now.Location = new Point(270, 52);
        this.txt_now.Margin = new Padding(4, 5, 4, 5);
        this.txt_now.Name = "txt_now";
        this.txt_now.ReadOnly = true;
        this.txt_now.Size = new Size(187, 26);
        this.txt_now.TabIndex = 6;
        this.txt_now.TabStop = false;
        // 
        // lbl_wait
        // 
        this.lbl_wait.AutoSize = true;
        this.lbl_wait.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
        this.lbl_wait.ForeColor = Color.Maroon;
        this.lbl_wait.Location = new Point(184, 117);
        this.lbl_wait.Name = "lbl_wait";
        this.lbl_wait.Size = new Size(238, 20);
        this.lbl_wait.TabIndex = 7;
        this.lbl_wait.Text = "... กำลัง Download โปรแกรม ...";
        this.lbl_wait.Visible = false;
        // 
        // timer_wait
        // 
        this.timer_wait.Interval = 500;
        this.timer_wait.Tick += new EventHandler(this.timer_wait_Tick);
        // 
        // timer_finish
        // 
        this.timer_finish.Enabled = true;
        this.timer_finish.Interval = 1000;
        this.timer_finish.Tick += new EventHandler(this.timer_finish_Tick);
        // 
        // txt_finish
        // 
        this.txt_finish.Location = new Point(43, 162);
        this.txt_finish.Name = "txt_finish";
        this.txt_finish.ReadOnly = true;
        this.txt_finish.Size = new Size(61, 26);
        this.txt_finish.TabIndex = 8;
        this.txt_finish.Visible = false;
        // 
        // txt_d_update
        // 
        this.txt_d_update.BackColor = Color.FromArgb(255, 255, 192);
        this.txt_d_update.Location = new Point(292, 86);
        this.txt_d_update.Margin = new Padding(4, 5, 4, 5);
        this.txt_d_update.Name = "txt_d_update";
        this.txt_d_update.ReadOnly = true;
        this.txt_d_update.Size = new Size(164, 26);
        this.txt_d_update.TabIndex = 9;
        this.txt_d_update.TabStop = false;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new Point(145, 89);
        this.label3.Margin = new Padding(4, 0, 4, 0);
        this.label3.Name = "label3";
        this.label3.Size = new Size(139, 20);
        this.label3.TabIndex = 10;
        this.label3.Text = "วันที่อัพเดต V.ปัจจุบัน";
        // 
        // chkupdate
        // 
        this.AutoScaleDimensions = new SizeF(9F, 20F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(469, 212);
        this.ControlBox = false;
        this.Controls.Add(this.label3);
        this.Controls.Add(this.txt_d_update);
        this.Controls.Add(this.txt_finish);
        this.Controls.Add(this.lbl_wait);
        this.Controls.Add(this.txt_now);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.txt_this);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.btn_upload);
        this.Controls.Add(this.btn_exit);
        this.Controls.Add(this.button1);
        this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
        this.Margin = new Padding(4, 5, 4, 5);
        this.Name = "chkupdate";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "ตรวจสอบ version";
        this.Load += new EventHandler(this.chkupdate_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}

}
