using System;
using System.Collections.Generic;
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
        Ui.Click(f, "btnLogin_Click");
    }

    static bool IsOpen(Type t)
    {
        return Application.OpenForms.Cast<Form>().Any(f => f.GetType() == t && f.Visible);
    }

    [Fact]
    public void MainWindowLogsInAndEachMenuEntryOpensItsScreen()
    {
        Ui.Run(() =>
        {
            bglobal.chkMainOn = false;
            Ui.On<Login>(f => LogIn(f, "ADMIN", "1234"));
            Reponline main = new Reponline();
            main.Show();
            Assert.True(Ui.Wait(() => bglobal.chkMainOn), string.Join("|", Ui.Messages));
            Assert.Equal("/", bglobal.PathDash);
            Assert.Equal(new butil1().version, bglobal.rep_online_version);
            Assert.True(bglobal.ds_Title.Tables[0].Rows.Count > 0);
            Assert.Contains(bpub1.LoginName, Ui.Get<Label>(main, "lblLogin").Text);

            var screens = new Dictionary<string, Type>
            {
                { "mnuFile43", typeof(file43) }, { "mnuFile16", typeof(file16) }, { "mnuRw", typeof(f43_rw) },
                { "mnuSchedule", typeof(SetScheduleSend) }, { "mnuDbpop", typeof(Dbpop) }, { "mnuOfcB4", typeof(InClass2OFC_B4) },
                { "mnuCscd", typeof(InClass2Cscd) }, { "mnuLgo", typeof(InClass2Lgo) }, { "mnuPerson", typeof(frm_person) },
                { "mnuLabor", typeof(frm_labor) }, { "mnuAnc", typeof(frm_anc) }, { "mnuSetupServer", typeof(setupserver) },
                { "mnuChkUpdate", typeof(chkupdate) },
            };
            foreach (var s in screens)
            {
                Ui.Get<ToolStripMenuItem>(main, s.Key).PerformClick();
                Assert.True(Ui.Wait(() => IsOpen(s.Value)), s.Key);
            }

            Ui.On<Login>(f => LogIn(f, "ADMIN", "1234"));
            Ui.Get<ToolStripMenuItem>(main, "mnuLogin").PerformClick();
            Assert.False(IsOpen(typeof(Login)));
        });
    }
}
