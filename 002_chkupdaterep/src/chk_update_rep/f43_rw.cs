using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
    
namespace chk_update_rep
    {
    public partial class f43_rw : Form
        {
        /// <summary>
        /// Of this form's buttons, btn_rw has no Click handler wired.
        /// </summary>
        public f43_rw()
            {
            InitializeComponent();
            
            }
        private void btn_query_Click(object sender, EventArgs e)
            {
            // The admissions sent to HDC (run_admission of file43) whose discharge day lies in the
            // range of the two masked dates.
            butil1 by_date = new butil1();
            string strDate1 = by_date.ToMysqlDate(by_date.ToEdate(mskDate1.Text));
            string strDate2 = by_date.ToMysqlDate(by_date.ToEdate(mskDate2.Text));
            DataSet ds = new bsql().BdsHimproServer("select pid,an,datetime_admit,datetime_disch,drg,rw,adjrw from hdc.admission where date(datetime_disch) between @date1 and @date2 order by datetime_disch,an", "admission",
                new MySqlParameter("@date1", strDate1), new MySqlParameter("@date2", strDate2));
            dtgShow.DataSource = ds.Tables["admission"];
            txt_query.Text = ds.Tables["admission"].Rows.Count.ToString("#,##0");
            p_query.Value = p_query.Maximum;
            }
        private void btn_exit_Click(object sender, EventArgs e)
            {
            Close();
            }
        }
    }
