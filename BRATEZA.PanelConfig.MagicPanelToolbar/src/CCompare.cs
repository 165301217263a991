/*
 * Compares the current account with another account the user picks: the current account's name and
 * panel type come from the environment, and the compare list keeps showing until it returns -1 or
 * a different account is chosen, which then opens in the compare dialog. Any exception shows a
 * configuration error and returns false.
 */
using System.Collections;
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.DataStorage;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	public class CCompare : CToolBarButtonOperation
	{
		public CCompare(IEnvironment Env) : base(Env)
		{
		}

		public override bool ProcessButton(string ButtonTag,SortedList DataToBePassed)
		{
			string l_sSelUser1ID = "";
			string l_sSelUser2ID = "";
			int l_iStat = 0;
			string l_sSelRes = "";

			object l_oAccountData = CAccountData.Create();

			try
			{
				// Get account information
				CAccountData l_oAccountData1 = (CAccountData)(m_oEnv.GetObject(InterfaceModifiers.AccountInformation));
				l_iStat = l_oAccountData1.PanelType;
				string l_sUser1 = l_oAccountData1.Name;

				// Get selected item
				while( ((ICallBack)(m_oEnv.GetObject(InterfaceModifiers.CallbackRamVMain))).ShowCompareList(l_iStat,ref l_sSelUser1ID,ref l_sSelUser2ID,ref l_sSelRes, ref l_oAccountData) != -1 )
				{
					// Should we pop up the compare UI?
					if(l_sUser1 != l_sSelUser2ID)
					{
						CCompareAccountsDialog l_oCompareAccountsDialog = new CCompareAccountsDialog(m_oEnv);
						l_oCompareAccountsDialog.DisplayDialog(l_sUser1, l_sSelUser2ID, l_sSelRes);
						l_oCompareAccountsDialog.Dispose();
						// Leave the loop once the dialog closes; choosing the current account
						// instead shows an error and the list reappears.
						break;
					}
					else
						CMessageBox.Show(m_oEnv.GetResource(90127),m_oEnv.m_sGeneralCaption,
							MessageBoxButtons.OK,MessageBoxIcon.Error);
				}

				// True is returned even when the list is cancelled with -1 and no comparison is
				// shown.
				return true;
			}
			catch(Exception)
			{
				CConfigurationException l_oConfigurationException = new CConfigurationException(ErrorType.Error, 10245,
					"CCompare::ProcessButton()",m_oEnv);

				l_oConfigurationException.ShowExceptionDialog();
				return false;
			}
		}
	}
}
