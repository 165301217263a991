using System.IO;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// The panel communication handler. Only the piece the transformer tool command (029) uses is
	/// here: the temporary folder that communication files go to. The panel link itself (sending,
	/// connection type processors, used by 017) is not in the codebase.
	/// </summary>
	public partial class CMagicPanelCommunicationHandler
	{
		/// <summary>Temporary folder of the communication files (the user's temp folder)</summary>
		public static string TempFolderName
		{
			get { return Path.GetTempPath(); }
		}
	}
}
