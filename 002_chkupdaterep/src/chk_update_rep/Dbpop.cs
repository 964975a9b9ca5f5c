/*
 * Loads a semicolon-separated text file into a grid, then writes each row into populace.persondata
 * on a background thread. The flow is: pick a file, press show to parse it into dt_show and record
 * the layout in bln_disability, then press input to start run_query. The worker reads those two
 * fields, counts failed rows in intErr_query and reports progress to show_query through Invoke.
 * There is no completion callback: the timer watches txt_amount and treats a leading "=" as the
 * end of the run.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using MySql.Data.MySqlClient;
    
namespace chk_update_rep
    {
    public partial class Dbpop : Form
        {
        /// <summary>
        /// Parsed rows, replaced on each show click and read row by row by the worker thread, so it
        /// must be loaded before input is pressed.
        /// </summary>
        private DataTable dt_show = new DataTable();
        public delegate void DelegateSub(int x);
        private DelegateSub dlg_query;
        private Thread t_query;
        /// <summary>
        /// Row total set by the worker at its start and read by show_query on the UI thread to size
        /// the progress bar.
        /// </summary>
        private int intAmo_query = 0;
        private int intErr_query = 0;
        private bool bln_disability = false;
       
        public Dbpop()
            {
            InitializeComponent();
            }

            private void btn_select_file_Click(object sender, EventArgs e)
                {
            openFileDialog1.FileName = "*.txt";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    txt_fileOpen.Text = openFileDialog1.FileName;
                }

            private void btn_exit_Click(object sender, EventArgs e)
                {
                Close();
                }

            private void btn_show_Click(object sender, EventArgs e)
                {
                // No file has been chosen yet, so there is nothing to parse.
                if (txt_fileOpen.Text == "") return;

                dt_show = TextToDataTable(txt_fileOpen.Text);
                bln_disability = txt_fileOpen.Text.ToUpper().IndexOf("DISABILITY") != -1;

                dataGridView1.DataSource = dt_show;
                // The format pads to at least three digits: 5 rows shows "005", 1234 shows
                // "1,234".
                txt_amount.Text = dt_show.Rows.Count.ToString("#,000");
                MessageBox.Show("เตรียมข้อมูลเรียบร้อย", "แจ้งทราบ",MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            private DataTable TextToDataTable(string iFile)
                {
                string t = "";
                // The layout is chosen by whether the path contains DISABILITY, in any case.
                // btn_show_Click saves this choice for run_query, whose column indexes depend on it.
                if (txt_fileOpen.Text.ToUpper().IndexOf("DISABILITY") != -1)
                    {
                    t = "PID;TITLE;FNAME;LNAME;BIRTHDATE;SEX;CHAT;STATUS_DOLA;MAININSCL;SUBINSCL;STARTDATE;EXPDATE;HMAIN;HMAIN_OP;HSUB;PURCHASEPROVINCE;DISABILITY_STATUS;NEP_REGDATE;SSI_REGDATE;GUARDIAN_PID;DT1;DT2;DT3;DT4;DT5;DT6;WORKDATE";
                    }
                else
                    {
                    t = "PID;TITLE;FNAME;LNAME;BIRTHDATE;SEX;CHAT;MAININSCL;STARTDATE;EXPDATE;HMAIN;HSUB;SUBINSCL;PROVINCE;CARDID;SSI_REGDATE;GUARDIAN_PID;DT1;DT2;DT3;DT4;DT5;DT6;WORKDATE";
                    }
// Every column is typed as string, so dates and codes keep their exact text from the file.
var headers = t.Split(';');
                int i = 0;
                DataTable res = new DataTable();
                foreach (string header in headers)
					{
					res.Columns.Add(header, typeof(string));
					}
                // Lines are decoded with code page 874. The read sits outside the try, so a
                // missing or locked file throws out of btn_show_Click instead of showing the line
                // message.
                string[] s_line = File.ReadAllLines(iFile, System.Text.Encoding.GetEncoding(874));
                try
                    {
                    foreach (string line in s_line)
                        {
                        // Only the first line is checked for a header: it is dropped when its
                        // first field, trimmed and in any case, is PID, and kept as data
                        // otherwise.
                        if(i==0)
                            {
                            string[] ln = line.Split(';');
                            if (ln[0].ToUpper().Trim() != "PID")
                                res.Rows.Add(ln);
                            }
                        else
                            {
                             // A line with fewer fields than columns leaves the rest null. One
                             // with more fields makes Rows.Add throw, and the catch below then
                             // stops reading and names the line, so later lines are not loaded.
                             string[] ln = line.Split(';');
                             res.Rows.Add(ln);
                            }
                        i++;
                        }
                    }
                catch (Exception ex)
                    {
                    MessageBox.Show("หยุดอ่านข้อมูลที่บรรทัด " + (i + 1).ToString() + " : " + ex.Message, "แจ้งทราบ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                try
                    {
                    // Walks backwards because Delete on a row still in the Added state removes it
                    // from the table at once, which would shift the later indexes. A blank line
                    // splits to one empty field, so its row has an empty PID and is removed here.
                    for(var k=res.Rows.Count-1;k>=0;k--)
                        {
                        if (res.Rows[k][0].ToString() == "")
                            {
                            res.Rows[k].Delete();
                            }
                        }
                    }
                catch
                    {
                    }
                  
return res;
                }

            private void btn_input_data_Click(object sender, EventArgs e)
                {
                    // Stays disabled until timer1_Tick sees the run finish, so a second worker
                    // cannot start over the first.
                    btn_input_data.Enabled = false;
                    start_query();
                }

            private void start_query()
                {
                // Two spaces instead of an empty string: timer1_Tick takes the first character,
                // which would throw on empty text and must not be "=" until the worker ends.
                txt_amount.Text = "  ";
                intErr_query = 0;
                timer1.Enabled = true;
                // Bound before the thread starts because run_query invokes it from its first row
                // on.
                dlg_query = show_query;
                try { t_query = new System.Threading.Thread(new System.Threading.ThreadStart(run_query)); }
                catch { }
                try { t_query.Start(); }
                catch { }
                }

            private void show_query(int i)
                {
                // Only the final call passes the full total, so only it writes the leading "="
                // that timer1_Tick waits for. With 3 rows the box shows 0 / 3, 1 / 3, 2 / 3, then
                // "= 3".
                if (i == intAmo_query)
                    {
                    txt_amount.Text = "= " + i.ToString("#,##0");
                    }
                else
                    {
                    txt_amount.Text = i.ToString("#,##0") + " / " + intAmo_query.ToString("#,##0");
                    }
                // Maximum is set before Value because a Value above Maximum throws.
                progressBar1.Maximum = intAmo_query;
                progressBar1.Value = i;
                }

            private string esc(string v)
                {
                // Escapes quotes and backslashes so each field can sit inside the single-quoted
                // literals of the REPLACE statement.
                return MySqlHelper.EscapeString(v);
                }

            private void run_query()
                {

                // An empty table, for example when input is pressed before show, skips the loop
                // and reports 0, which also shows "= 0" and ends the run.
                intAmo_query = dt_show.Rows.Count;
                if (intAmo_query != 0) //ถ้าจำนวนข้อมูลจากการ query ไม่เท่ากับ 0
                    {
                    int i = 0;
                    while (i < intAmo_query) //ให้วนรอบการเซฟข้อมูลลงฐานข้อมูลจนกว่าจะครบตามจำนวนข้อมูล
                        {
                        try
                            {

                            if (bln_disability)
                                {
                                   // Any failure is counted and the row is skipped, but the
                                   // counter still advances.
                                   try 
                                       {
                                  string st="";
                                  // REPLACE overwrites any existing row sharing a primary or
                                  // unique key. In this layout, field 6 goes to address, 8 to
                                  // datatype, 9 to pttype, 10 and 11 to datein and dateexp, 12 to
                                  // hospmain and 14 to hospsub.
                                  st = "replace into populace.persondata(pid,title,fname,lname,birthday,sex,address,datatype,pttype,datein,dateexp,hospmain,hospsub,updata) ";
                                        st = st +  " values('" + esc(dt_show.Rows[i][0].ToString()) + "','" + esc(dt_show.Rows[i][1].ToString()) + "','" + esc(dt_show.Rows[i][2].ToString()) + "','";
                                        st = st + esc(dt_show.Rows[i][3].ToString()) + "','" + esc(tdate2edate(dt_show.Rows[i][4].ToString())) + "','" + esc(dt_show.Rows[i][5].ToString()) + "','";
                                        st = st + esc(dt_show.Rows[i][6].ToString()) + "','" + esc(dt_show.Rows[i][8].ToString()) + "','" + esc(dt_show.Rows[i][9].ToString()) + "','";
                                        st = st + esc(tdate2edate(dt_show.Rows[i][10].ToString())) + "','" + esc(tdate2edate(dt_show.Rows[i][11].ToString())) + "','";
                                        st = st + esc(dt_show.Rows[i][12].ToString()) + "','" + esc(dt_show.Rows[i][14].ToString()) + "',now())";
                                       
                                        new bsql().mycmdhimpro(st);
                                        }
                                    catch
                                        {
                                        intErr_query++;
                                        }
                                    }
                                else
                                    {
                                    try
                                        {

                                    string stl = "";
                                    // The other layout shifts the indexes: 7 to datatype, 12 to
                                    // pttype, 8 and 9 to the dates, 10 and 11 to hospmain and
                                    // hospsub, and it adds 14 to cardid and 13 to province. A cell
                                    // left null by a short line becomes an empty string, and as a
                                    // date it becomes "0000-00-00".
                                    stl = "replace into populace.persondata(pid,title,fname,lname,birthday,sex,address,datatype,pttype,datein,dateexp,hospmain,hospsub,cardid,province,updata) ";
                                    stl = stl + " values('" + esc(dt_show.Rows[i][0].ToString()) + "','" + esc(dt_show.Rows[i][1].ToString()) + "','" + esc(dt_show.Rows[i][2].ToString()) + "','";
                                    stl = stl + esc(dt_show.Rows[i][3].ToString()) + "','" + esc(tdate2edate(dt_show.Rows[i][4].ToString())) + "','" + esc(dt_show.Rows[i][5].ToString()) + "','";
                                    stl = stl + esc(dt_show.Rows[i][6].ToString()) + "','" + esc(dt_show.Rows[i][7].ToString()) + "','" + esc(dt_show.Rows[i][12].ToString()) + "','";
                                    stl = stl + esc(tdate2edate(dt_show.Rows[i][8].ToString())) + "','" + esc(tdate2edate(dt_show.Rows[i][9].ToString())) + "','";
                                    stl = stl + esc(dt_show.Rows[i][10].ToString()) + "','" + esc(dt_show.Rows[i][11].ToString()) + "','" + esc(dt_show.Rows[i][14].ToString()) + "','" + esc(dt_show.Rows[i][13].ToString()) + "',now())";
                                   
                                    new bsql().mycmdhimpro(stl);
                                        
                                        }
                                    catch
                                        {
                                        intErr_query++;
                                        }
                                    }
                            }
                        catch
                            {
                            }
                        try
                            {
                            // Invoke blocks until show_query has run on the UI thread, so each
                            // update lands before the next row. Its exceptions are swallowed, for
                            // example when the form is already closed.
                            Invoke(dlg_query, new Object[] { i });

                            }
                        catch { }
                        // Adds at least 5 ms per row, so 10,000 rows spend at least 50 seconds
                        // sleeping.
                        Thread.Sleep(5); //หน่วงเวลาการทำงานของ thread (มีหน่วยเป็น mini second)
                        i++; //บวกตัวนับรอบการทำงานลงอีกหนึ่ง
                        }
                    try { Invoke(dlg_query, new Object[] { intAmo_query }); }
                    catch { }

                    }
                else
                    {
                    try { Invoke(dlg_query, new Object[] { 0 }); }
                    catch { }
                    }

                t_query.Abort(); // ปิด Thread การทำงาน
                }

            private void timer1_Tick(object sender, EventArgs e)
                {
                // The final "=" is posted only after every row's error count is done, so the count
                // shown below is complete.
                if (txt_amount.Text.Substring(0, 1) == "=")
                    {
                    timer1.Enabled = false;
                    btn_input_data.Enabled = true;

                    MessageBox.Show(intErr_query == 0 ? "ประมวลผลเรียบร้อย" : "บันทึกข้อมูลไม่สำเร็จ " + intErr_query.ToString("#,##0") + " รายการ", "แจ้งทราบ",MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            /// <summary>
            /// Expects an eight-character yyyymmdd string and subtracts 543 from the year. If
            /// strtonum reads "2567" as 2567, then "25670115" becomes "2024-01-15". Month and day
            /// are copied without checks, and any other length, including empty, gives
            /// "0000-00-00".
            /// </summary>
            private string tdate2edate(string itdate)
                {
                if (itdate.Length == 8)
                    {
                    double y = new butil1().strtonum(itdate.Substring(0, 4)) - 543;
                    string m = itdate.Substring(4, 2);
                    string d = itdate.Substring(6, 2);
                    return y.ToString() + "-" + m + "-" + d;
                    }
                return "0000-00-00";
                }

            private void Dbpop_Load(object sender, EventArgs e)
                {
                
                }
        }
    }
