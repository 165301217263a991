using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// A failure of a configuration command (the tool-bar commands catch their errors into it): the
	/// kind of error (ErrorType), the text id of its message and the place it happened; shown to the
	/// user by ShowExceptionDialog.
	/// </summary>
	public class CConfigurationException
	{
		private readonly int m_iErrorType;
		private readonly int m_iTextId;
		private readonly string m_sSource;
		private readonly IEnvironment m_oEnv;

		public CConfigurationException(int iErrorType, int iTextId, string sSource, IEnvironment oEnv)
		{
			m_iErrorType = iErrorType;
			m_iTextId = iTextId;
			m_sSource = sSource;
			m_oEnv = oEnv;
		}

		public CConfigurationException(ErrorType eErrorType, int iTextId, string sSource, IEnvironment oEnv)
			: this((int)eErrorType, iTextId, sSource, oEnv)
		{
		}

		/// <summary>
		/// Shows the message of the text id; the error is also written to the log with its place.
		/// </summary>
		public void ShowExceptionDialog()
		{
			string sText = m_oEnv.GetResource(m_iTextId);
			CExceptionLogger.WriteException(m_sSource, new System.Exception(sText), false);
			MessageBox.Show(sText, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK,
				m_iErrorType == (int)ErrorType.Moderate ? MessageBoxIcon.Warning : MessageBoxIcon.Error);
		}
	}
}
