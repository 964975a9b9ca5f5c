/*
 * Shows the ANC entry form, whose constructor builds every control and whose close button shuts
 * the window.
 */
using System;
using System.Windows.Forms;

namespace chk_update_rep
{
    public partial class frm_anc : Form
    {
        public frm_anc()
        {
            // Creates and lays out the controls, and attaches the close button's Click handler; it
            // must run before any code uses them.
            InitializeComponent();
        }
        private void bt_exit_Click(object sender, EventArgs e)
        {
            // Runs when the close button is clicked, because InitializeComponent subscribes this
            // method to its Click event.
            Close();
        }
    }
}
