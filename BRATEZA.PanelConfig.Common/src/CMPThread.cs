using System.Threading;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Runs a long operation (the synchronisation of rights or time controls) on a worker thread
	/// while its GeneralProgressBar is shown modally; the operation reports its progress, reads
	/// whether the user cancelled, and hands tree updates back to the UI thread through it.
	/// </summary>
	public class CMPThread
	{
		private readonly GeneralProgressBar m_oProgressBar;

		private volatile bool m_bCanceled;

		public CMPThread(GeneralProgressBar oProgressBar)
		{
			m_oProgressBar = oProgressBar;
			m_oProgressBar.CancelClicked += (s, e) => m_bCanceled = true;
		}

		public bool IsProcessCanceled => m_bCanceled;

		public void StartThread(ThreadStart oEntryPoint)
		{
			Thread oThread = new Thread(() =>
			{
				try
				{
					oEntryPoint();
				}
				finally
				{
					m_oProgressBar.Finish();
				}
			});
			oThread.IsBackground = true;
			oThread.Start();
		}

		public void SetProgressMaximumValue(int iMaximum) => m_oProgressBar.SetMaximum(iMaximum);

		public void SetIncrementValue(int iValue) => m_oProgressBar.Increment(iValue);

		public void SetOperationText(string sText) => m_oProgressBar.SetOperationText(sText);

		/// <summary>Repaints the tree on its own thread.</summary>
		public void ExternalUpdateTree(TreeView oTree) => OnTreeThread(oTree, oTree.Refresh);

		/// <summary>Releases the tree's suspended drawing (BeginUpdate) on its own thread.</summary>
		public void ExternalEndUpdateOfTree(TreeView oTree) => OnTreeThread(oTree, oTree.EndUpdate);

		private static void OnTreeThread(TreeView oTree, MethodInvoker oAction)
		{
			if (oTree == null)
			{
				return;
			}
			if (oTree.InvokeRequired)
			{
				oTree.Invoke(oAction);
			}
			else
			{
				oAction();
			}
		}
	}
}
