using System.Collections;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	// The helpers of the condition dialog (CConditionElapseBaseDlg). Every subject type may take every
	// compound state of the condition's state list; the special operators of a user (10001, 10008) and of a transfer are the possible-address
	// combo's choices only while such a subject is entered.

	/// <summary>
	/// The compound states a subject type can be in: the values of the CONDITION_STATE compound state list.
	/// </summary>
	public class CSubjectCompoundStateRelation
	{
		private readonly IEnvironment m_oEnv;

		public CSubjectCompoundStateRelation(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		private string[] States()
		{
			string sEnum = m_oEnv.m_oDefaultNodesTable.TryGetValue("CONDITION_STATE", out var oDefault)
				? oDefault.GetDefaultPropertyModifier(DevicePropertyName.CompoundState)?.Enum : null;
			return CEnumsTranslater.EnumerateEnumDefinition(sEnum).Select(oEntry => oEntry.Item1).ToArray();
		}

		/// <summary>
		/// Fills the list with the states of the subject type; false when there are none.
		/// </summary>
		public bool GetList(string sSubjectType, ArrayList oList, string sPanelVersion)
		{
			if (string.IsNullOrEmpty(sSubjectType))
			{
				return false;
			}
			oList.AddRange(States().Where(sState => !oList.Contains(sState)).ToArray());
			return oList.Count > 0;
		}

		public bool IsValidState(string sState, string sSubjectType, string sPanelVersion)
		{
			return States().Contains(sState);
		}

		/// <summary>
		/// Takes the states out that a subject of the type can't be in: only a point has bypassed,
		/// blocked and day states.
		/// </summary>
		public static void RemoveCompoundState(ArrayList oList, string sSiType)
		{
			foreach (var sState in oList.OfType<string>().Where(sState => sState.EndsWith("_BYPASS") || sState.EndsWith("_BLOCKED") || sState.EndsWith("_DAY")).ToList())
			{
				oList.Remove(sState);
			}
		}
	}

	/// <summary>
	/// Checks a typed subject address against the element type: a point (and the types that need one)
	/// must name an element of the configuration.
	/// </summary>
	public class CSiTypeAddressValidator
	{
		private readonly IEnvironment m_oEnv;

		public CSiTypeAddressValidator(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		public bool ValidateAddressesAgainstElementType(string sSiType, string sNumber, string sSubNumber, ref string sError, string sNumberLabel, string sSelectedNode, IConfigurationNode oNode)
		{
			if (sSiType != "MP_SI_POINT" || sSelectedNode == "CONDITION_COUNTER" || sSelectedNode == "TRIGGER_COUNTER"
				|| CMagicPanelSpecificHelperClass.Instance.GetSelectedTreeNode(oNode, sNumber, sSubNumber, null, null, m_oEnv) != null)
			{
				return true;
			}
			sError = sNumberLabel + " " + sNumber + "/" + sSubNumber + ": " + m_oEnv.GetResource(90072);
			return false;
		}
	}

	/// <summary>
	/// The possible-address and special-operator combos of a user or transfer subject.
	/// </summary>
	public class CPossibleAddressComboHandler
	{
		private readonly ComboBox m_oPossibleAddress, m_oSpecialOperator;
		private readonly CheckBox m_oSpecialOperatorCheck;

		public CPossibleAddressComboHandler(ComboBox oPossibleAddress, ComboBox oSpecialOperator, CheckBox oSpecialOperatorCheck)
		{
			m_oPossibleAddress = oPossibleAddress;
			m_oSpecialOperator = oSpecialOperator;
			m_oSpecialOperatorCheck = oSpecialOperatorCheck;
		}

		public void SelectSpecialOperator(int iNumber, int iSubNumber, string sSiType)
		{
			if (m_oSpecialOperator == null)
			{
				return;
			}
			string sOperator = sSiType == "MP_SI_TRANSFER" ? iNumber + "/" + iSubNumber : iNumber.ToString();
			if (!m_oSpecialOperator.Items.Contains(sOperator))
			{
				m_oSpecialOperator.Items.Add(sOperator);
			}
			m_oSpecialOperator.SelectedItem = sOperator;
			if (m_oSpecialOperatorCheck != null)
			{
				m_oSpecialOperatorCheck.Checked = true;
			}
		}

		public void FillPossibleAddressComboAndSetControls(string sSiType)
		{
			bool bSpecial = sSiType == "MP_SI_USER" || sSiType == "MP_SI_TRANSFER";
			foreach (Control oControl in new Control[] { m_oPossibleAddress, m_oSpecialOperator, m_oSpecialOperatorCheck })
			{
				if (oControl != null)
				{
					oControl.Visible = bSpecial;
				}
			}
			if (m_oPossibleAddress != null && bSpecial)
			{
				m_oPossibleAddress.Items.Clear();
				m_oPossibleAddress.Items.AddRange(sSiType == "MP_SI_USER" ? new object[] { "10001", "10008" } : new object[0]);
			}
		}
	}

	/// <summary>
	/// The texts of a user condition's logical states (login, logoff) as the operator sees them.
	/// </summary>
	public class CCounterOperatorData
	{
		private readonly IEnvironment m_oEnv;

		public CCounterOperatorData(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		public void UpdateComboBoxForOperator(ref string sLogical, bool bToOperator)
		{
			var oSiTypes = m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes) as Ixdalin.BT.RPS.Domain.ISiTypeTranslator;
			string sOn = oSiTypes?.GetDisplayValue("MP_ET_ON");
			string sOff = oSiTypes?.GetDisplayValue("MP_ET_OFF");
			if (bToOperator && sLogical == sOn)
			{
				sLogical = m_oEnv.GetResource(87663);
			}
			else if (bToOperator && sLogical == sOff)
			{
				sLogical = m_oEnv.GetResource(87664);
			}
		}
	}
}
