/*
 * Loads a chosen Visual FoxPro .dbf file through the VFP OLE DB provider, shows its rows in a
 * grid, and then writes each row into the MySQL table nhso.ofc_b4 as a REPLACE INTO statement. The
 * user picks a file, presses the show button to fill ds_show and the grid, then presses the import
 * button, which reads from that same DataSet. Both steps check the first row's orgprov and gov
 * values and stop with a warning if the check fails. Dates are built as year-month-day text in the
 * FoxPro query, and empty dates become SQL null at import.
 */
namespace chk_update_rep
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using MySql.Data.MySqlClient;

    public class InClass2OFC_B4 : Form
    {
        private Button btn_exit;
        private OpenFileDialog openFileDialog1;
        private TextBox txt_fileOpen;
        private Label label1;
        private Button btn_select_file;
        private DataGridView dataGridView1;
        private Button btn_show;
        private Button btn_input_data;
        private ProgressBar progressBar1;
        /// <summary>
        /// Holds the rows loaded by btn_show_Click for btn_input_data_Click to import. It starts
        /// with no tables, so pressing import before any load does nothing.
        /// </summary>
        private DataSet ds_show = new DataSet();
        private TextBox txt_amount;
        private IContainer components = null;

        public InClass2OFC_B4()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles every backslash and every single quote so a value can sit inside a single-quoted
        /// MySQL literal, where a backslash acts as an escape. Example: O'Neil\x becomes
        /// O''Neil\\x.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btn_select_file_Click(object sender, EventArgs e)
        {
            // Seeds the dialog's name box with the .dbf pattern. The path below changes only on
            // OK, so Cancel keeps the previous choice.
            this.openFileDialog1.FileName = "*.dbf";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                this.txt_fileOpen.Text = this.openFileDialog1.FileName;
        }

        private void btn_show_Click(object sender, EventArgs e)
        {
            string path = "";
            // Clears the row count first, so a failed or rejected load leaves it blank.
            this.txt_amount.Text = "";
            if (this.txt_fileOpen.Text != "")
            {
                // Compares the last four characters of the path, ignoring case, so FILE.DBF is
                // accepted as well.
                if (this.txt_fileOpen.Text.Substring(this.txt_fileOpen.TextLength - 4, 4).ToLower() != ".dbf")
                {
                    MessageBox.Show("ไม่ใช่แฟ้ม dbf กรุณาเลือกใหม่", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    try
                    {
                        path = Path.GetPathRoot(this.txt_fileOpen.Text);
                        string selectCommandText = this.txt_fileOpen.Text;
                        string str3 = "Provider=VFPOLEDB.1;NULL=YES;Collate=Machine;Data Source=" + path + @"\";
                        // Replaces the DataSet on each load, so import never sees rows from an
                        // earlier file. If the load then fails, the new DataSet is left with no
                        // tables.
                        this.ds_show = new DataSet();
                        OleDbConnection connection = new OleDbConnection(str3);
                        using (OleDbCommand selectCommand = connection.CreateCommand())
                        {
                            connection.Open();
                            selectCommand.CommandType = CommandType.Text;
                            // Each date column is rebuilt as unpadded year-month-day text, so 7
                            // May 1990 becomes "1990-5-7". A date whose year, month and day are
                            // zero yields "0-0-0", which the import later turns into null. The
                            // table is named by its full quoted file path.
                            selectCommand.CommandText = "select hcode,hreg,hn,pid,name,sex,allTRIM(STR(YEAR(dob))) + '-' + allTRIM(STR(MONTH(dob))) + '-' + allTRIM(STR(day(dob))) as dob,orgcode,orgprov,authno,allTRIM(STR(YEAR(authdate))) + '-' + allTRIM(STR(MONTH(authdate))) + '-' + allTRIM(STR(day(authdate))) as authdate,cspid,csname,csrel,allTRIM(STR(YEAR(lastupd))) + '-' + allTRIM(STR(MONTH(lastupd))) + '-' + allTRIM(STR(day(lastupd))) as lastupd,allTRIM(STR(YEAR(dateeff))) + '-' + allTRIM(STR(MONTH(dateeff))) + '-' + allTRIM(STR(day(dateeff))) as dateeff,allTRIM(STR(YEAR(dateexp))) + '-' + allTRIM(STR(MONTH(dateexp))) + '-' + allTRIM(STR(day(dateexp))) as dateexp,allTRIM(STR(YEAR(regdatetim))) + '-' + allTRIM(STR(MONTH(regdatetim))) + '-' + allTRIM(STR(day(regdatetim))) as regdatetim,gov from '" + selectCommandText + "' ";
                            OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommand);
                            // The fill creates table "s" in the fresh DataSet, so Tables[0] is
                            // that table.
                            adapter.Fill(this.ds_show, "s");
                            this.dataGridView1.DataSource = this.ds_show.Tables[0];
                        }
                        try
                        {
                            connection.Close();
                        }
                        catch
                        {
                        }
                        if (this.ds_show.Tables[0].Rows.Count > 0)
                        {
                            try
                            {
                                // Only the first row is tested. Appending "0000" keeps Substring
                                // from throwing on short values. For example, "1" becomes "10000",
                                // whose first two characters are "10", so it passes. The data is
                                // rejected only when both the prefix is not "10" and gov is not
                                // "L".
                                if ((this.ds_show.Tables[0].Rows[0]["orgprov"].ToString().Trim() + "0000").Substring(0, 2) != "10" && (this.ds_show.Tables[0].Rows[0]["gov"].ToString().Trim() != "L"))
                                {
                                    MessageBox.Show("พบว่าไม่ใช่ข้อมูล หน่วยงาน กทม. กรุณาตรวจสอบใหม่", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                            catch
                            {
                                MessageBox.Show("พบว่าไม่ใช่ข้อมูล หน่วยงาน กทม. กรุณาตรวจสอบใหม่", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            // Formats with thousands separators, so 12345 shows as "12,345".
                            this.txt_amount.Text = this.ds_show.Tables[0].Rows.Count.ToString("#,##0");
                        }
                        MessageBox.Show("ประมวลผลเรียบร้อย กรุณานำเข้า เมื่อตรวจสอบเสร็จ", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch
                    {
                        MessageBox.Show("ประมวลผลผิดพลาด แฟ้มใช้งานไม่ได้", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        private void btn_input_data_Click(object sender, EventArgs e)
        {
            if (this.ds_show.Tables.Count >= 1)
            {
                string strCmd = "";
                if (this.ds_show.Tables[0].Rows.Count > 0)
                {
                    try
                    {
                        // Repeats the show-time check on the first row, so import refuses the same
                        // data that show refused, even though that data is still in ds_show.
                        if ((this.ds_show.Tables[0].Rows[0]["orgprov"].ToString().Trim() + "0000").Substring(0, 2) != "10" && (this.ds_show.Tables[0].Rows[0]["gov"].ToString().Trim() != "L"))
                        {
                            MessageBox.Show("พบว่าไม่ใช่ข้อมูล หน่วยงาน กทม. กรุณาตรวจสอบใหม่", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("พบว่าไม่ใช่ข้อมูล หน่วยงาน กทม. กรุณาตรวจสอบใหม่", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                int num = 0;
                try
                {
                    num = this.ds_show.Tables[0].Rows.Count;
                }
                catch
                {
                }
                if (num > 0)
                {
                    // Maximum is set only when there are rows; with none, the loop is skipped and
                    // the bar is just set to 0.
                    this.progressBar1.Maximum = num;
                }
                for (int i = 0; i < num; i++)
                {
                    // The value runs from 0 to num-1 inside the loop, and the final step sets it
                    // to num after the loop ends.
                    this.progressBar1.Value = i;
                    this.progressBar1.Refresh();
                    string hcode = this.ds_show.Tables[0].Rows[i]["hcode"].ToString().Trim();
                    string hreg = this.ds_show.Tables[0].Rows[i]["hreg"].ToString().Trim();
                    string hn = this.ds_show.Tables[0].Rows[i]["hn"].ToString().Trim();
                    string pid = this.ds_show.Tables[0].Rows[i]["pid"].ToString().Trim();
                    string name = this.ds_show.Tables[0].Rows[i]["name"].ToString().Trim();
                    string sex = this.ds_show.Tables[0].Rows[i]["sex"].ToString().Trim();
                    string dob = this.ds_show.Tables[0].Rows[i]["dob"].ToString().Trim();
                    string orgcode = this.ds_show.Tables[0].Rows[i]["orgcode"].ToString().Trim();
                    string orgprov = this.ds_show.Tables[0].Rows[i]["orgprov"].ToString().Trim();
                    string authno = this.ds_show.Tables[0].Rows[i]["authno"].ToString().Trim();
                    string authdate = this.ds_show.Tables[0].Rows[i]["authdate"].ToString().Trim();
                    string cspid = this.ds_show.Tables[0].Rows[i]["cspid"].ToString().Trim();
                    string csname = this.ds_show.Tables[0].Rows[i]["csname"].ToString().Trim();
                    string csrel = this.ds_show.Tables[0].Rows[i]["csrel"].ToString().Trim();
                    string lastupd = this.ds_show.Tables[0].Rows[i]["lastupd"].ToString().Trim();
                    string dateeff = this.ds_show.Tables[0].Rows[i]["dateeff"].ToString().Trim();
                    string dateexp = this.ds_show.Tables[0].Rows[i]["dateexp"].ToString().Trim();
                    string regdatetim = this.ds_show.Tables[0].Rows[i]["regdatetim"].ToString().Trim();
                    // Values go in by position, so the file's hcode fills pcucode and hreg fills
                    // hcode. MySQL's REPLACE INTO deletes any row with the same primary or unique
                    // key before inserting.
                    strCmd = "replace into nhso.ofc_b4(pcucode,hcode,hn,pid,name,sex,dob,orgcode,orgprov,authno,authdate,cspid,csname,csrel,dateeff,dateexp,regdatetim) values('";
                    strCmd = strCmd + EscapeSql(hcode) + "','" + EscapeSql(hreg) + "','" + EscapeSql(hn) + "','" + EscapeSql(pid) + "','" + EscapeSql(name) + "','" + EscapeSql(sex) + "','" + EscapeSql(dob) + "','" + EscapeSql(orgcode) + "','";
                    strCmd = strCmd + EscapeSql(orgprov) + "','" + EscapeSql(authno) + "','" + EscapeSql(authdate) + "','" + EscapeSql(cspid) + "','" + EscapeSql(csname) + "','" + EscapeSql(csrel) + "','";
                    strCmd = strCmd + EscapeSql(dateeff) + "','" + EscapeSql(dateexp) + "','" + EscapeSql(regdatetim) + "')";
                    // Swaps each quoted empty date for an unquoted null. This runs after escaping,
                    // so it only matches the exact literal '0-0-0'.
                    strCmd = strCmd.Replace("'0-0-0'", "null");
                    // Each row's finished statement is passed to CreateTextFile with "ofc_b4.txt"
                    // and then to mycmdhimpro. Both calls use new instances for every row.
                    new datacenter().CreateTextFile("ofc_b4.txt", strCmd, "", false);
                    new bsql().mycmdhimpro(strCmd);
                }
                this.progressBar1.Value = num;
                this.progressBar1.Refresh();
                MessageBox.Show("โอนข้อมูลเรียบร้อย", "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Disposes the components container when there is one, then lets the Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the three buttons to their handlers. The path
        /// box and the count box are read-only, so the path can only be set through the file
        /// dialog.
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
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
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
            this.label1.Size = new Size(0x28, 13);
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
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xc0, 0xff, 0xff);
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
            base.Name = "InClass2OFC_B4";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "นำเข้าสิทธิ์เบิกจ่ายตรง";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
