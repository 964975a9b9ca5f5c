/*
 * Opens frm_labor and frm_anc through Screens.Open, clicks each one's bt_exit and waits for that
 * form to be disposed, with the form's Name as the failure message. A last check over
 * Application.OpenForms confirms that no instance of either type is still open.
 */
using System.Linq;
using System.Windows.Forms;
using chk_update_rep;
using Xunit;

public class LaborAncTests
{
    /// <summary>frm_labor and frm_anc open from the menu and close with their close button.</summary>
    [Fact]
    public void LaborAndAncOpenAndCloseWithTheirCloseButton()
    {
        Ui.Run(() =>
        {
            Reponline main = Screens.Start();
            Form[] screens = { Screens.Open<frm_labor>(main, "mnuLabor"), Screens.Open<frm_anc>(main, "mnuAnc") };
            foreach (Form f in screens)
            {
                Ui.Get<Button>(f, "bt_exit").PerformClick();
                Assert.True(Ui.Wait(() => f.IsDisposed), f.Name);
            }
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frm_labor || f is frm_anc);
        });
    }
}
