using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The status messages of the configuration editor (the environment holds it under
	/// CEnvironmentClassKeys.MessagesObject). A special message marks a long operation (building a
	/// report, loading a network): the application shows the wait cursor until it is ended.
	/// </summary>
	public partial class CDisplayMessages
	{
		protected IEnvironment m_oEnv;
		private int m_iSpecialMessages;

		public CDisplayMessages(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>
		/// Starts a special message of the given type; calls nest, each is ended by EndSpecialMessage.
		/// </summary>
		public void DisplaySpecialMessage(int iMessageType)
		{
			m_iSpecialMessages++;
			Application.UseWaitCursor = true;
			Cursor.Current = Cursors.WaitCursor;
		}

		/// <summary>
		/// Shows the message of an exception caught by an operation of the editor (and logs it).
		/// </summary>
		public void DisplayExceptionMessage(System.Exception oException)
		{
			CExceptionLogger.WriteException(m_oEnv?.m_sGeneralCaption ?? string.Empty, oException, true);
		}

		/// <summary>
		/// Ends the last special message; the wait cursor goes when none is left.
		/// </summary>
		public void EndSpecialMessage()
		{
			if (m_iSpecialMessages > 0)
			{
				m_iSpecialMessages--;
			}
			if (m_iSpecialMessages == 0)
			{
				Application.UseWaitCursor = false;
				Cursor.Current = Cursors.Default;
			}
		}
	}
}
