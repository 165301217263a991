/*
 * Toolbar operation that asks the main callback object from the environment to show the history
 * for the current account, passing the account's GUID and name.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using ICallBack=BRATEZA.ICallBack;
namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	public class CHistory : CToolBarButtonOperation
	{
		public CHistory(IEnvironment Env) : base(Env)
		{
			
		}

		public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
		{
			try
			{
				BRATEZA.DataStorage.CAccountData actInfo = (BRATEZA.DataStorage.CAccountData)m_oEnv.GetObject(InterfaceModifiers.AccountInformation);
				ICallBack oRamVforms = (ICallBack)m_oEnv.GetObject(InterfaceModifiers.CallbackRamVMain);
				oRamVforms.ShowHistory(actInfo.GUID, actInfo.Name);	
				return true;
			}
			catch(System.Exception )	
			{
				// A failed cast, a null account or callback, or a throwing ShowHistory lands here,
				// showing error 10247 and returning false.
				CConfigurationException opExp = new CConfigurationException((int)ErrorType.ERROR,10247,"CHistory::ProcessButton()", m_oEnv);
				opExp.ShowExceptionDialog();
				return false;
			}
		}
	}
}
