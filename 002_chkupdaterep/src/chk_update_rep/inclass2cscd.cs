/*
 * Loads records from a Visual FoxPro .dbf file into a grid and then writes each record into the
 * nhso.cscd table. The user picks a file with btn_select_file, btn_show reads it through the
 * VFPOLEDB provider into ds_show, and btn_input_data walks ds_show row by row, building one
 * REPLACE INTO statement per row. ds_show is the only state the two handlers share, so the show
 * step must succeed before the import does anything. Both handlers refuse the data when the first
 * row's orgcode starts with N.
 */
namespace chk_update_rep
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class InClass2Cscd : Form
    {
        private Button btn_exit;
        private Button btn_input_data;
        private Button btn_select_file;
        private Button btn_show;
        /// <summary>
        /// Holds the last file read by btn_show_Click as table 0; it starts with no tables, so
        /// pressing import before a successful read does nothing.
        /// </summary>
        private DataSet ds_show = new DataSet();
        private IContainer components = null;
        private DataGridView dataGridView1;
        private Label label1;
        private OpenFileDialog openFileDialog1;
        private ProgressBar progressBar1;
        private TextBox txt_amount;
        private TextBox txt_fileOpen;

        public InClass2Cscd()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles each backslash and each single quote so a value can sit inside a single-quoted
        /// SQL literal; for example O'Neil\x becomes O''Neil\\x.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btn_input_data_Click(object sender, EventArgs e)
        {
            // ds_show has no table until btn_show_Click has filled one.
            if (this.ds_show.Tables.Count >= 1)
            {
                // Only the first row's orgcode is tested; appending 0000 keeps Substring(0, 1)
                // from throwing when orgcode is empty, in which case the first character is 0 and
                // the import goes ahead.
                if ((this.ds_show.Tables[0].Rows.Count > 0) && ((this.ds_show.Tables[0].Rows[0]["orgcode"].ToString() + "0000").Substring(0, 1) == "N"))
                {
                    MessageBox.Show("พบว่าไม่ใช่ ข้อมูลเบิกตรง กรุณานำเข้าใหม่ ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    int num = 0;
                    try
                    {
                        num = this.ds_show.Tables[0].Rows.Count;
                    }
                    catch
                    {
                    }
                    // Maximum is left unchanged for an empty table; Value runs from 0 to num - 1
                    // in the loop and is set to num afterwards so the bar ends full.
                    if (num > 0)
                    {
                        this.progressBar1.Maximum = num;
                    }
                    for (int i = 0; i < num; i++)
                    {
                        this.progressBar1.Value = i;
                        this.progressBar1.Refresh();
                        string str6 = EscapeSql(this.ds_show.Tables[0].Rows[i]["hcode"].ToString().Trim());
                        string str = EscapeSql(this.ds_show.Tables[0].Rows[i]["hreg"].ToString().Trim());
                        string str7 = EscapeSql(this.ds_show.Tables[0].Rows[i]["hn"].ToString().Trim());
                        string str8 = EscapeSql(this.ds_show.Tables[0].Rows[i]["pid"].ToString().Trim());
                        string str9 = EscapeSql(this.ds_show.Tables[0].Rows[i]["name"].ToString().Trim());
                        string str10 = EscapeSql(this.ds_show.Tables[0].Rows[i]["sex"].ToString().Trim());
                        string str11 = EscapeSql(this.ds_show.Tables[0].Rows[i]["dob"].ToString().Trim());
                        string str12 = EscapeSql(this.ds_show.Tables[0].Rows[i]["orgcode"].ToString().Trim());
                        string str13 = EscapeSql(this.ds_show.Tables[0].Rows[i]["orgprov"].ToString().Trim());
                        string str14 = EscapeSql(this.ds_show.Tables[0].Rows[i]["authno"].ToString().Trim());
                        string str2 = EscapeSql(this.ds_show.Tables[0].Rows[i]["authdate"].ToString().Trim());
                        string str15 = EscapeSql(this.ds_show.Tables[0].Rows[i]["cspid"].ToString().Trim());
                        string str16 = EscapeSql(this.ds_show.Tables[0].Rows[i]["csname"].ToString().Trim());
                        string str17 = EscapeSql(this.ds_show.Tables[0].Rows[i]["csrel"].ToString().Trim());
                        string str3 = this.ds_show.Tables[0].Rows[i]["lastupd"].ToString().Trim();
                        string str4 = EscapeSql(this.ds_show.Tables[0].Rows[i]["dateeff"].ToString().Trim());
                        string str5 = EscapeSql(this.ds_show.Tables[0].Rows[i]["dateexp"].ToString().Trim());
                        string str18 = EscapeSql(this.ds_show.Tables[0].Rows[i]["regdatetim"].ToString().Trim());
                        // REPLACE INTO lets a row that collides on a unique key be replaced
                        // instead of rejected; the values are appended below in the order the
                        // strings are joined.
                        string str19 = "replace into nhso.cscd(pcucode,hcode,hn,pid,name,sex,dob,orgcode,orgprov,authno,authdate,cspid,csname,csrel,dateeff,dateexp,regdatetim) values('";
                        str19 = str19 + str6 + "','" + str + "','" + str7 + "','" + str8 + "','" + str9 + "','" + str10 + "','" + str11 + "','" + str12 + "','";
                        str19 = str19 + str13 + "','" + str14 + "','" + str2 + "','" + str15 + "','" + str16 + "','" + str17 + "','";
                        // Dates arrive from the query as unpadded year-month-day text, e.g.
                        // 2021-3-7, and an empty date gives 0-0-0; this replace turns every quoted
                        // '0-0-0' anywhere in the statement into a bare SQL null.
                        str19 = (str19 + str4 + "','" + str5 + "','" + str18 + "')").Replace("'0-0-0'", "null");
                        // The finished statement goes first to datacenter.CreateTextFile under the
                        // name dsx.txt and then to bsql.mycmdhimpro, with a new instance of each
                        // created for every row.
                        new datacenter().CreateTextFile("dsx.txt", str19, "", true);
                        new bsql().mycmdhimpro(str19);
                    }
                    this.progressBar1.Value = num;
                    this.progressBar1.Refresh();
                    MessageBox.Show("โอนข้อมูลเรียบร้อย", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void btn_select_file_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.FileName = "*.dbf";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                this.txt_fileOpen.Text = this.openFileDialog1.FileName;
        }

        private void btn_show_Click(object sender, EventArgs e)
        {
            this.txt_amount.Text = "";
            if (this.txt_fileOpen.Text != "")
            {
                // Only the last four characters of the path are compared, case-insensitively, so a
                // path ending in CSCD.DBF passes.
                if (this.txt_fileOpen.Text.Substring(this.txt_fileOpen.TextLength - 4, 4).ToLower() != ".dbf")
                {
                    MessageBox.Show("ไม่ใช่แฟ้ม dbf กรุณาเลือกใหม่", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    try
                    {
                        // The provider is opened on the drive root, e.g. D:\ for D:\exp\cscd.dbf,
                        // while the query below names the full path in quotes, so the file can sit
                        // in any folder on that drive.
                        string pathRoot = Path.GetPathRoot(this.txt_fileOpen.Text);
                        string text = this.txt_fileOpen.Text;
                        string connectionString = "Provider=VFPOLEDB.1;NULL=YES;Collate=Machine;Data Source=" + pathRoot + @"\";
                        // A fresh DataSet replaces the old one before filling, so rows from an
                        // earlier file never mix with this one.
                        this.ds_show = new DataSet();
                        OleDbConnection connection = new OleDbConnection(connectionString);
                        using (OleDbCommand command = connection.CreateCommand())
                        {
                            connection.Open();
                            command.CommandType = CommandType.Text;
                            // Each date column is rebuilt as ALLTRIM(STR(year)) + '-' + month +
                            // '-' + day, giving the unpadded text the import later matches against
                            // '0-0-0'.
                            command.CommandText = "select hcode,hreg,hn,pid,name,sex,allTRIM(STR(YEAR(dob))) + '-' + allTRIM(STR(MONTH(dob))) + '-' + allTRIM(STR(day(dob))) as dob,orgcode,orgprov,authno,allTRIM(STR(YEAR(authdate))) + '-' + allTRIM(STR(MONTH(authdate))) + '-' + allTRIM(STR(day(authdate))) as authdate,cspid,csname,csrel,allTRIM(STR(YEAR(lastupd))) + '-' + allTRIM(STR(MONTH(lastupd))) + '-' + allTRIM(STR(day(lastupd))) as lastupd,allTRIM(STR(YEAR(dateeff))) + '-' + allTRIM(STR(MONTH(dateeff))) + '-' + allTRIM(STR(day(dateeff))) as dateeff,allTRIM(STR(YEAR(dateexp))) + '-' + allTRIM(STR(MONTH(dateexp))) + '-' + allTRIM(STR(day(dateexp))) as dateexp,allTRIM(STR(YEAR(regdatetim))) + '-' + allTRIM(STR(MONTH(regdatetim))) + '-' + allTRIM(STR(day(regdatetim))) as regdatetim from '" + text + "' ";
                            OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                            adapter.Fill(this.ds_show, "s");
                            this.dataGridView1.DataSource = this.ds_show.Tables[0];
                        }
                        // The using block disposes only the command; the connection is closed
                        // here, and any error from closing is ignored.
                        try
                        {
                            connection.Close();
                        }
                        catch
                        {
                        }
                        if (this.ds_show.Tables[0].Rows.Count > 0)
                        {
                            // Same first-row orgcode test as the import; on a match the grid still
                            // shows the rows, but the count stays blank and the success message is
                            // skipped.
                            if ((this.ds_show.Tables[0].Rows[0]["orgcode"].ToString() + "0000").Substring(0, 1) == "N")
                            {
                                MessageBox.Show("พบว่าไม่ใช่ ข้อมูลเบิกตรง กรุณานำเข้าใหม่ ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            // Shown with thousands separators, e.g. 12345 rows as 12,345.
                            this.txt_amount.Text = this.ds_show.Tables[0].Rows.Count.ToString("#,##0");
                        }
                        MessageBox.Show("ประมวลผลเรียบร้อย กรุณานำเข้า เมื่อตรวจสอบเสร็จ", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch
                    {
                        // Any exception from opening, querying or binding ends in this one
                        // message, without the exception's detail.
                        MessageBox.Show("ประมวลผลผิดพลาด แฟ้มใช้งานไม่ได้", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InClass2Cscd_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds and places the controls and wires the three button Click handlers and the empty
        /// Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_exit = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.txt_fileOpen = new TextBox();
            this.label1 = new Label();
            this.btn_select_file = new Button();
            this.dataGridView1 = new DataGridView();
            this.btn_show = new Button();
            this.btn_input_data = new Button();
            this.progressBar1 = new ProgressBar();
            this.txt_amount = new TextBox();
            ((ISupportInitialize) this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.btn_exit.Location = new Point(0x24f, 0x17a);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(0x67, 0x21);
            this.btn_exit.TabIndex = 0;
            this.btn_exit.Text = "ปิด";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            this.openFileDialog1.FileName = "openFileDialog1";
            this.txt_fileOpen.Location = new Point(0x45, 0x13);
            this.txt_fileOpen.Name = "txt_fileOpen";
            this.txt_fileOpen.ReadOnly = true;
            this.txt_fileOpen.Size = new Size(0x220, 20);
            this.txt_fileOpen.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 0x16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(40, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "ชื่อไฟล์";
            this.btn_select_file.Location = new Point(0x26b, 0x11);
            this.btn_select_file.Name = "btn_select_file";
            this.btn_select_file.Size = new Size(0x4b, 0x17);
            this.btn_select_file.TabIndex = 3;
            this.btn_select_file.Text = "เลือกแฟ้ม";
            this.btn_select_file.UseVisualStyleBackColor = true;
            this.btn_select_file.Click += new EventHandler(this.btn_select_file_Click);
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(15, 0x2d);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(0x2a7, 0x133);
            this.dataGridView1.TabIndex = 4;
            this.btn_show.Location = new Point(0x24, 0x17d);
            this.btn_show.Name = "btn_show";
            this.btn_show.Size = new Size(0x77, 0x21);
            this.btn_show.TabIndex = 5;
            this.btn_show.Text = "ดึงข้อมูลจากแฟ้ม";
            this.btn_show.UseVisualStyleBackColor = true;
            this.btn_show.Click += new EventHandler(this.btn_show_Click);
            this.btn_input_data.Location = new Point(0xbb, 0x17d);
            this.btn_input_data.Name = "btn_input_data";
            this.btn_input_data.Size = new Size(0x77, 0x21);
            this.btn_input_data.TabIndex = 6;
            this.btn_input_data.Text = "รับข้อมูลเข้า himpro";
            this.btn_input_data.UseVisualStyleBackColor = true;
            this.btn_input_data.Click += new EventHandler(this.btn_input_data_Click);
            this.progressBar1.Location = new Point(0x11, 0x166);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(0x2a1, 13);
            this.progressBar1.TabIndex = 7;
            this.txt_amount.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.txt_amount.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.txt_amount.Location = new Point(0x176, 0x181);
            this.txt_amount.Name = "txt_amount";
            this.txt_amount.ReadOnly = true;
            this.txt_amount.Size = new Size(0x6d, 0x16);
            this.txt_amount.TabIndex = 8;
            this.txt_amount.TextAlign = HorizontalAlignment.Center;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2c2, 0x1a7);
            base.Controls.Add(this.txt_amount);
            base.Controls.Add(this.progressBar1);
            base.Controls.Add(this.btn_input_data);
            base.Controls.Add(this.btn_show);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.btn_select_file);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txt_fileOpen);
            base.Controls.Add(this.btn_exit);
            base.Name = "InClass2Cscd";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "นำเข้าสิทธิ์เบิกจ่ายตรง";
            base.Load += new EventHandler(this.InClass2Cscd_Load);
            ((ISupportInitialize) this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
