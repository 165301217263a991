using System;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Writes exceptions caught by the legacy code to the application log (and shows them when asked).
	/// </summary>
	public static class CExceptionLogger
	{
		/// <summary>
		/// Logs the exception with the place it was caught (sSource); bShow also shows its message.
		/// </summary>
		public static void WriteException(string sSource, Exception oException, bool bShow)
		{
			ILogger oLogger = null;
			try
			{
				oLogger = ServiceLocator.GetService<ILogger>();
			}
			catch (Exception)
			{
				// No container yet (a tool started without the application): the trace is the log.
			}
			if (oLogger != null)
			{
				oLogger.Error(oException, "{0}", sSource);
			}
			else
			{
				System.Diagnostics.Trace.WriteLine(sSource + ": " + oException);
			}
			if (bShow)
			{
				MessageBox.Show(oException?.Message, sSource, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
