/*
 * Base class for one toolbar button's action. ProcessButton stores the button tag and the data
 * passed with it, then returns false; it is virtual so a derived class can replace it. NodeControl
 * fetches the node control from the environment on first read and caches it.
 */
using System.Windows.Forms;
using System.Collections;

namespace BRATEZA.PanelConfig.Common
{
	public class CToolBarButtonOperation
	{
		protected IEnvironment m_oEnv;
		protected string m_sButtonTag;
		protected SortedList m_oDataToBePassed;
		protected CGenericNodeControl m_oNodeControl;

		public CGenericNodeControl NodeControl
		{
			get
			{
				if(m_oNodeControl == null)
				{
					m_oNodeControl = (CGenericNodeControl)(m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl));
				}
				return m_oNodeControl;
			}
		}

		public CToolBarButtonOperation(IEnvironment Env)
		{
			m_oNodeControl = null;
			m_oEnv = Env;
		}

		public virtual bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
		{
			m_sButtonTag = ButtonTag;
			m_oDataToBePassed = DataToBePassed;
			return false;
		}

		public virtual void Dispose()
		{
			m_oNodeControl = null;
			m_oDataToBePassed = null;
			m_oEnv = null;
		}
	}
}
