/*
 * Registers itself in the environment under the operations-manager key when constructed. It routes
 * each button press by tag to the CToolBarButtonOperation stored under that tag, returning false
 * for unknown tags. FillUpToolBar does nothing here. Dispose disposes every stored operation, then
 * clears and drops the list.
 */
using System.Windows.Forms;
using System.Collections;

namespace BRATEZA.PanelConfig.Common
{
	public class CToolBarOperationsManager
	{
		protected IEnvironment m_oEnv;
		protected SortedList m_oObjects;

		public CToolBarOperationsManager(IEnvironment Env)
		{
			m_oEnv = Env;
			m_oObjects = new SortedList(1);
			m_oEnv.AttachObject(CEnvironmentClassKeys.OperationsManagerKey, this);
		}

		public virtual bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
		{
			if(m_oObjects.ContainsKey(ButtonTag))
			{
				return ((CToolBarButtonOperation)m_oObjects[ButtonTag]).ProcessButton(ButtonTag, DataToBePassed);
			}
			return false;
		}

		public virtual void FillUpToolBar(string Mode)
		{
		}

		public virtual void Dispose()
		{
			m_oEnv = null;
			for(int iIndex = 0; iIndex < m_oObjects.Count; iIndex++)
			{
				((CToolBarButtonOperation)m_oObjects.GetByIndex(iIndex)).Dispose();
			}
			m_oObjects.Clear();
			m_oObjects = null;
		}
	}
}
