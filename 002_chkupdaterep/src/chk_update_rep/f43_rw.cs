using System;
using System.Windows.Forms;
using System.Data.SqlClient;
    
namespace chk_update_rep
    {
    public partial class f43_rw : Form
        {
        /// <summary>
        /// Of this form's buttons, only btn_query has a Click handler wired.
        /// </summary>
        public f43_rw()
            {
            InitializeComponent();
            
            }
        private void btn_query_Click(object sender, EventArgs e)
            {
            

            }
        }
    }
