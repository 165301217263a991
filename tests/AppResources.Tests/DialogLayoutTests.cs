using System.Windows.Forms;
using AppResources;
using Xunit;

namespace AppResources.Tests;

/// <summary>
/// CAppResourceDlgs hands out no dialog for a name that is no 001 dialog.
/// </summary>
public class DialogLayoutTests
{
    [Theory]
    [InlineData("NoSuchDlg")]
    [InlineData("CAppResourceDlgs")]
    public void GetDialogObject_NoFormOfThatName_ReturnsNull(string sName)
    {
        Assert.Null(CAppResourceDlgs.GetDialogObject(sName));
    }
}
