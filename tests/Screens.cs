using System.Linq;
using System.Windows.Forms;
using chk_update_rep;
using Xunit;

/// <summary>
/// Starts the main window as Program.Main does (login ADMIN / 1234) and opens screens from its
/// menu, so each screen runs after Reponline's start as it does in the program. Call inside Ui.Run.
/// </summary>
static class Screens
{
    public static Reponline Start()
    {
        bglobal.chkMainOn = false;
        Ui.On<Login>(f => StartTests.LogIn(f, "ADMIN", "1234"));
        Reponline main = new Reponline();
        main.Show();
        Assert.True(Ui.Wait(() => bglobal.chkMainOn), string.Join("|", Ui.Messages));
        return main;
    }

    /// <summary>Clicks the menu entry and returns the screen it opened.</summary>
    public static T Open<T>(Reponline main, string item) where T : Form
    {
        int before = Application.OpenForms.OfType<T>().Count();
        Ui.Get<ToolStripMenuItem>(main, item).PerformClick();
        Assert.True(Ui.Wait(() => Application.OpenForms.OfType<T>().Count(f => f.Visible) > before), item);
        return Application.OpenForms.OfType<T>().Last();
    }

    public static int Count(string message)
    {
        lock (Ui.Messages) return Ui.Messages.Count(m => m == message);
    }
}
