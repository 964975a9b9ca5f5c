/*
 * Starts the main window through Screens.Start, checks the global state it leaves behind, opens
 * every menu screen in turn with Screens.Open, and then logs in again through the login menu
 * entry. The whole body runs inside Ui.Run, so message boxes are closed and the Login form is
 * answered by the timer on the test's UI thread. LogIn fills the user and password fields by
 * reflection and calls the click handler directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using chk_update_rep;
using Xunit;

public class StartTests
{
    public static void LogIn(Login f, string user, string pass)
    {
        Ui.Get<TextBox>(f, "txtUser").Text = user;
        Ui.Get<TextBox>(f, "txtPasswd").Text = pass;
        // The handler is invoked with a null sender and EventArgs.Empty, so it must not depend on
        // either.
        Ui.Click(f, "btnLogin_Click");
    }

    [Fact]
    public void MainWindowLogsInAndEachMenuEntryOpensItsScreen()
    {
        Ui.Run(() =>
        {
            Reponline main = Screens.Start();
            Assert.True(main.Enabled);
            Assert.Equal("/", bglobal.PathDash);
            Assert.Equal(new butil1().version, bglobal.rep_online_version);
            Assert.True(bglobal.ds_Title.Tables[0].Rows.Count > 0);
            Assert.Contains(bpub1.LoginName, Ui.Get<Label>(main, "lblLogin").Text);

            Screens.Open<file43>(main, "mnuFile43");
            Screens.Open<file16>(main, "mnuFile16");
            Screens.Open<f43_rw>(main, "mnuRw");
            Screens.Open<SetScheduleSend>(main, "mnuSchedule");
            Screens.Open<Dbpop>(main, "mnuDbpop");
            Screens.Open<InClass2OFC_B4>(main, "mnuOfcB4");
            Screens.Open<InClass2Cscd>(main, "mnuCscd");
            Screens.Open<InClass2Lgo>(main, "mnuLgo");
            Screens.Open<frm_person>(main, "mnuPerson");
            Screens.Open<frm_labor>(main, "mnuLabor");
            Screens.Open<frm_anc>(main, "mnuAnc");
            Screens.Open<setupserver>(main, "mnuSetupServer");
            Screens.Open<chkupdate>(main, "mnuChkUpdate");

            // This is registered before the click so the timer can answer the Login form as soon
            // as it becomes visible, even if PerformClick does not return until that form closes.
            Ui.On<Login>(f => LogIn(f, "ADMIN", "1234"));
            Ui.Get<ToolStripMenuItem>(main, "mnuLogin").PerformClick();
            // Once the click returns, no Login form may still be visible.
            Assert.DoesNotContain(Application.OpenForms.OfType<Login>(), f => f.Visible);
        });
    }
}
