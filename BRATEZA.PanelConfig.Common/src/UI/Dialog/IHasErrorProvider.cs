using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog
{
	/// <summary>
	/// A control that shows its input error through an error provider.
	/// </summary>
	public interface IHasErrorProvider
	{
		ErrorProvider GetErrorProvider();
	}
}
