/*
 * Drives the Login form and the server setup form against the program's database. User writes a
 * hosdata.user row directly, and Open clears bglobal.chkMainOn and shows a fresh Login. Each test
 * then types into named text boxes, calls click handlers by name and compares Ui.Messages, the
 * stored user row and chkMainOn. The setup test edits himconf.cfg on disk and reads it back
 * through datacenter.start, then restores the file and the working directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using chk_update_rep;
using Xunit;

public class LoginTests
{
    /// <summary>A user whose netpass is stored as Login checks it: md5 of the sum of the characters' codes.</summary>
    static void User(string login, string pass, object expire, object lastchgpwd)
    {
        // replace into lets a rerun overwrite an existing login. netpass is md5 of the decimal sum
        // of the character codes: "1234" gives 49+50+51+52 = 202, so md5('202'), and "old" gives
        // 111+108+100 = 319.
        Ui.Exec("replace into hosdata.user (userlogin,username,netpass,expire,lastchgpwd) values (@p0,@p0,md5(@p1),@p2,@p3)",
            login, pass.Sum(c => (int)c).ToString(), expire, lastchgpwd);
    }

    static Login Open()
    {
        // chkMainOn is cleared before Login is shown, so a later assert that it is true can only
        // come from this login and not from an earlier test.
        bglobal.chkMainOn = false;
        Login f = new Login();
        f.Show();
        return f;
    }

    [Fact]
    public void LoginWithTheRightPassword()
    {
        Ui.Run(() =>
        {
            StartTests.LogIn(Open(), "ADMIN", "1234");
            Assert.True(bglobal.chkMainOn);
            Assert.Equal("10999", bglobal.pubhoscode);
            Assert.Empty(Ui.Messages);
        });
    }

    [Fact]
    public void ChangedPasswordLogsInAndMovesTheExpiry()
    {
        // expire is five days ahead and the last change was 25 days ago. After the change, expire
        // must be today plus 30 and lastchgpwd today.
        User("TESTCP", "old", DateTime.Today.AddDays(5), DateTime.Today.AddDays(-25));
        Ui.Run(() =>
        {
            Login f = Open();
            Ui.Get<TextBox>(f, "txtUser").Text = "TESTCP";
            // The ChangPass lambda is given before the chkPassword_Click call below, so it is in
            // place when that click runs. It fills the old password, the new one and its repeat,
            // then saves.
            Ui.On<ChangPass>(c =>
            {
                Ui.Get<TextBox>(c, "txtOldPass").Text = "old";
                Ui.Get<TextBox>(c, "txtNewPass").Text = "new2";
                Ui.Get<TextBox>(c, "txtNewPass2").Text = "new2";
                Ui.Click(c, "btnSave_Click");
            });
            Ui.Click(f, "chkPassword_Click");
            Assert.Equal(new[] { "เปลี่ยนรหัสผ่านเรียบร้อย" }, Ui.Messages);
            // Both dates are cast to char in SQL, so they compare as plain yyyy-MM-dd strings
            // rather than DateTime values.
            var row = Ui.Query("select cast(expire as char) expire,cast(lastchgpwd as char) lastchgpwd from hosdata.user where userlogin='TESTCP'").Rows[0];
            Assert.Equal(DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"), row["expire"]);
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), row["lastchgpwd"]);

            // Logging in with new2 on the same Login form shows that the new netpass was written.
            StartTests.LogIn(f, "TESTCP", "new2");
            Assert.True(bglobal.chkMainOn);
        });
    }

    [Fact]
    public void RefusedLoginsAndPasswordChanges()
    {
        // TESTEXP expired yesterday. TESTNOEXP has no expiry, and the check after the loop relies
        // on that: a refused change must leave expire NULL.
        User("TESTEXP", "1234", DateTime.Today.AddDays(-1), null);
        User("TESTNOEXP", "1234", null, DateTime.Today.AddDays(-3));
        Ui.Run(() =>
        {
            // each refused change leaves the stored password as it was
            Login f = Open();
            Ui.Get<TextBox>(f, "txtUser").Text = "TESTNOEXP";
            // The three attempts are a wrong old password, an empty new password, and a new
            // password whose repeat differs. Each adds one message, in this order.
            foreach (var typed in new[] { new[] { "bad", "x", "x" }, new[] { "1234", "", "" }, new[] { "1234", "x", "y" } })
            {
                Ui.On<ChangPass>(c =>
                {
                    Ui.Get<TextBox>(c, "txtOldPass").Text = typed[0];
                    Ui.Get<TextBox>(c, "txtNewPass").Text = typed[1];
                    Ui.Get<TextBox>(c, "txtNewPass2").Text = typed[2];
                    Ui.Click(c, "btnSave_Click");
                    // Closing the dialog here lets the loop go on to the next attempt even if the
                    // refused save left ChangPass open.
                    c.Close();
                });
                Ui.Click(f, "chkPassword_Click");
            }
            Assert.Equal(new[] { "รหัสผ่านเดิมไม่ถูกต้อง", "กรุณาระบุรหัสผ่านใหม่", "รหัสผ่านใหม่ไม่ตรงกัน" }, Ui.Messages);
            Assert.Equal(DBNull.Value, Ui.Query("select expire from hosdata.user where userlogin='TESTNOEXP'").Rows[0]["expire"]);

            // an expired password is refused; a wrong one is counted, and the third ends the program
            Ui.Messages.Clear();
            // There are three failed logins in all: the expired one plus two wrong ADMIN
            // passwords. The fourth expected message therefore follows the third failure.
            StartTests.LogIn(f, "TESTEXP", "1234");
            Assert.False(bglobal.chkMainOn);
            StartTests.LogIn(f, "ADMIN", "9999");
            StartTests.LogIn(f, "ADMIN", "9999");
            Assert.False(bglobal.chkMainOn);
            Assert.Equal(new[] { "กรุณาตรวจสอบถ้า Password หมดอายุ ให้เปลี่ยนใหม่่", "ไม่พบผู้ใช้ตามที่ระบุ หรือรหัสผ่านไม่ถูกต้อง",
                "ไม่พบผู้ใช้ตามที่ระบุ หรือรหัสผ่านไม่ถูกต้อง", "ท่าน Login ผิด 3 ครั้ง" }, Ui.Messages);
        });
    }

    [Fact]
    public void ServerSetupSavesWhatTheProgramReadsBack()
    {
        // The grant gives himpro7 a login with password himpro7, so the second save's connection
        // test can succeed.
        Ui.Exec("grant all privileges on *.* to 'himpro7'@'%' identified by 'himpro7'");
        // The config text and the working directory are captured first and restored in finally, so
        // the form's write to himconf.cfg does not carry over into other tests.
        string cfg = Path.Combine(Ui.ExeDir, "himconf.cfg"), saved = File.ReadAllText(cfg), cwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = Ui.ExeDir;
        try
        {
            Ui.Run(() =>
            {
                setupserver f = Screens.Open<setupserver>(Screens.Start(), "mnuSetupServer");
                Assert.Equal("himpro", Ui.Get<TextBox>(f, "txthimuser").Text);

                // a failed connection says so and the form stays open
                Ui.Get<TextBox>(f, "txthimport").Text = "1";
                Ui.Click(f, "btnsave_Click");
                Assert.Equal(new[] { "ไม่สามารถติดต่อฐานข้อมูลได้ กรุณาตรวจสอบใหม่" }, Ui.Messages);
                Assert.True(f.Visible);

                Ui.Get<TextBox>(f, "txthimport").Text = "3306";
                Ui.Get<TextBox>(f, "txthimuser").Text = "himpro7";
                Ui.Get<TextBox>(f, "txthimpass").Text = "himpro7";
                // With port 3306 and the granted user, the save succeeds, shows its message last
                // and hides the form.
                Ui.Click(f, "btnsave_Click");
                Assert.Equal("บันทึกเรียบร้อย", Ui.Messages.Last());
                Assert.False(f.Visible);
            });
            // A fresh datacenter reads the file back after Ui.Run. Its HIMPRO values must be
            // exactly what was typed, with the server unchanged.
            datacenter dc = new datacenter();
            dc.start();
            Assert.Equal(new[] { "127.0.0.1", "himpro7", "himpro7", "3306" }, new[] { dc.strHimproServer, dc.strHimproUser, dc.strHimproPass, dc.strHimproPort });
            // the other lines (SERVER21, USER21, PASS21, PORT21, CHKCHAR620 from stubs/db/start.sh) stay as they were
            Assert.Equal(new object[] { "127.0.0.1", "himpro", "himpro", "3306", 1 }, new object[] { dc.strServer, dc.strUser, dc.strPass, dc.strPort, dc.intSetChar620 });
        }
        finally
        {
            File.WriteAllText(cfg, saved);
            Environment.CurrentDirectory = cwd;
        }
    }
}
