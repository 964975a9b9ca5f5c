/*
 * Shows the rows of hosdata.him_querydatac in a grid with a leading checkbox column, and lets the
 * user tick rows singly, all at once, or by ftype group (CLINK or F43). The update button gives
 * each ticked row the date range from the two masked boxes and sets its chk to 0, while every
 * other row gets chk=1. The three cancel buttons set chk=1 in the database for all rows or for one
 * ftype, without touching the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace chk_update_rep
{
    public partial class SetScheduleSend : Form
    {
        datacenter dc = new datacenter();
        /// <summary>
        /// Replaced in Load by the query result; the grid binds to its first table.
        /// </summary>
        System.Data.DataSet ds = new System.Data.DataSet();
        public SetScheduleSend()
        {
            InitializeComponent();
        }

        private void SetScheduleSend_Load(object sender, EventArgs e)
        {
            dc.start();

            // The checkbox column is added before DataSource is set, so it stays at index 0 and
            // the query columns follow: 1 tname, 2 ftype, 3 start_date, 4 end_date. Every handler
            // below relies on these indexes.
            DataGridViewCheckBoxColumn colCheck = new DataGridViewCheckBoxColumn();
            colCheck.Width = 40;
            dtgShow.Columns.Add(colCheck);

            ds = new bsql().BdsHimproServer("select tname,ftype,start_date,end_date from hosdata.him_querydatac order by ftype,tname","s");
            dtgShow.DataSource = ds.Tables[0];
            dtgShow.Columns[0].HeaderText = "เลือก";
            dtgShow.Columns[1].HeaderText = "แฟ้ม";
            dtgShow.Columns[2].HeaderText = "ประเภท";
            dtgShow.Columns[3].HeaderText = "วันเริ่ม";
            dtgShow.Columns[4].HeaderText = "วันสิ้นสุด";

            // The default range runs from three days ago to yesterday. Each masked box is paired
            // with a read-only box that shows the same date as text.
            mskDate1.Text =new butil1().ToTdate(DateTime.Now.AddDays(-3));
            txtDate1.Text = new butil1().ToTdateStr(DateTime.Now.AddDays(-3));
            mskDate2.Text = new butil1().ToTdate(DateTime.Now.AddDays(-1)); ;
            txtDate2.Text = new butil1().ToTdateStr(DateTime.Now.AddDays(-1));
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Setting these two boxes fires their own handlers, which tick the CLINK and F43 rows.
            // The loop below then also covers rows of any other ftype.
            chk21.Checked = chkAll.Checked;
            chk43.Checked = chkAll.Checked;
            foreach(DataGridViewRow rw in dtgShow.Rows ){
                rw.Cells[0].Value = chkAll.Checked;
            }
        }

        private void chk21_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow rw in dtgShow.Rows){
                if ( Convert.ToString( rw.Cells[2].Value) =="CLINK"){
                    rw.Cells[0].Value = chk21.Checked;
                }
            }
        }

        private void chk43_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow rw in dtgShow.Rows){
                if( Convert.ToString( rw.Cells[2].Value)=="F43"){
                    rw.Cells[0].Value = chk43.Checked;
                }
            }
        }

        private void btn_cancelAll_Click(object sender, EventArgs e)
        {
            new bsql().mycmdhimpro("update hosdata.him_querydatac set chk=1");
            MessageBox.Show("ยกเลิกประมวลผล ทุกแฟ้มที่เหลือ เรียบร้อย", "แจ้งทราบ");
        }

        private void btn_Cancel21_Click(object sender, EventArgs e)
        {
            new bsql().mycmdhimpro("update hosdata.him_querydatac set chk=1 where ftype='CLINK' ");
            MessageBox.Show("ยกเลิกประมวลผล Chronic Link แฟ้มที่เหลือ เรียบร้อย", "แจ้งทราบ");
        }

        private void btn_Cancel43_Click(object sender, EventArgs e)
        {
            new bsql().mycmdhimpro("update hosdata.him_querydatac set chk=1 where ftype='F43' ");
            MessageBox.Show("ยกเลิกประมวลผล 43 แฟ้มที่เหลือ เรียบร้อย", "แจ้งทราบ");
        }

        private void mskDate1_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter. The typed date is echoed into the read-only box and focus
            // moves to the next field.
            if (e.KeyValue == 13)
            {
                txtDate1.Text = new butil1().ToTdateStr(new butil1().ToEdate( mskDate1.Text) );
                mskDate2.Focus();
            }
        }

        private void mskDate2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                txtDate2.Text =new butil1().ToTdateStr( new butil1().ToEdate(mskDate2.Text));
                btnUpdate.Focus();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // This reset is prepended only to the first ticked row's statement and is then
            // cleared, so the reset of all rows runs once, in the same call as that row's update.
            // If no row is ticked, nothing is sent. Example: ticking A and B sends "reset; update
            // A", then "update B".
            string strReset = "update hosdata.him_querydatac set chk=1 ; ";
            foreach (DataGridViewRow rw in dtgShow.Rows)
            {
                if ( Convert.ToBoolean(rw.Cells[0].Value) )
                {
                    string s1 =Convert.ToString(  rw.Cells[1].Value);
                    string s2 = Convert.ToString(rw.Cells[2].Value);
                    // The dates are read from the masked boxes at click time, whether or not Enter
                    // was pressed to refresh the previews.
                    DateTime d1 = new butil1().ToEdate(mskDate1.Text);
                    DateTime d2 = new butil1().ToEdate(mskDate2.Text);
                    string strSQL = strReset + "update hosdata.him_querydatac set start_date='"
                        + new butil1().ToMysqlDate(d1) + "',end_date='" + new butil1().ToMysqlDate(d2) + "',chk=0 where tname='" + MySqlHelper.EscapeString(s1) + "' " +
                        "and ftype='" + MySqlHelper.EscapeString(s2) + "' ";
                    new bsql().mycmdhimpro(strSQL);
                    strReset = "";
                    // Only the grid cells change; the grid is not reloaded.
                    rw.Cells[3].Value = new butil1().ToMysqlDate(d1);
                    rw.Cells[4].Value = new butil1().ToMysqlDate(d2);

                }
            }
            MessageBox.Show("ปรับข้อมูลเรียบร้อย");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
