using System.Linq;
using System.Windows.Forms;
using AppResources;
using Xunit;

namespace AppResources.Tests;

/// <summary>
/// Opens 001 dialogs by name, as CAppResourceDlgs hands them out, and checks their layout resources load.
/// </summary>
public class DialogLayoutTests
{
    [Fact]
    public void PanelDlg_OpensWithItsLayout()
    {
        using Form oDlg = CAppResourceDlgs.GetDialogObject("PanelDlg");

        Assert.IsType<PanelDlg>(oDlg);
        Assert.Equal("PanelDlg", oDlg.Text);
        Button oOk = oDlg.Controls.OfType<Button>().Single(b => b.Name == "m_obtn_ok");
        Assert.Equal("ok", oOk.Text);
        Assert.True(oDlg.ClientRectangle.Contains(oOk.Bounds));
    }

    [Theory]
    [InlineData("NoSuchDlg")]
    [InlineData("CAppResourceDlgs")]
    public void GetDialogObject_NoFormOfThatName_ReturnsNull(string sName)
    {
        Assert.Null(CAppResourceDlgs.GetDialogObject(sName));
    }
}
