using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The dialog that picks the kinds of node to insert below the selected node: the possible
	/// kinds on the left, those chosen on the right (moved with the arrow buttons), and how many
	/// of each. The node control adds the chosen nodes (NodesToAdd) when it is closed with OK.
	/// </summary>
	public class CInsertDialog : CGeneralForm
	{
		protected IConfigurationNode m_oCurrentTreeNode;
		protected TreeNode m_oCurrentTreeViewNode;
		protected CExtendedHelperClass m_oHelperClass = new CExtendedHelperClass();
		protected CGenericNodeControl m_oNodeControl;

		/// <summary>
		/// The kinds of node that can be added below the current node.
		/// </summary>
		protected List<IDefaultConfigurationNode> m_oAllPossibleSubNodes = new List<IDefaultConfigurationNode>();

		/// <summary>
		/// The node names chosen (right list).
		/// </summary>
		protected ArrayList m_oNodesToAdd = new ArrayList();

		protected string m_sHelpKeyWord = string.Empty;

		protected ListBox m_olstPossibleNodes;
		protected ListBox m_olstNodesToBeAdded;
		protected Button m_ocmdRight;
		protected Button m_cmdLeft;
		protected Button m_ocmdOK;
		protected Button m_ocmdCancel;
		protected Button m_ocmdHelp;
		protected NumericUpDown m_oNoOfTimes;

		public CInsertDialog()
		{
			InitializeComponent();
		}

		public CInsertDialog(IEnvironment Env) : base(Env)
		{
			m_oNodeControl = Env.GetObject(CEnvironmentClassKeys.NodeControl) as CGenericNodeControl;
			InitializeComponent();
		}

		/// <summary>
		/// The node names chosen.
		/// </summary>
		public IList<string> NodesToAdd
		{
			get
			{
				var oNames = new List<string>();
				foreach (string sName in m_oNodesToAdd)
				{
					oNames.Add(sName);
				}
				return oNames;
			}
		}

		/// <summary>
		/// How many nodes of each chosen kind are added.
		/// </summary>
		public int NumberOfTimes => (int)m_oNoOfTimes.Value;

		private void InitializeComponent()
		{
			m_olstPossibleNodes = new ListBox { Left = 10, Top = 10, Width = 200, Height = 220, SelectionMode = SelectionMode.MultiExtended };
			m_olstNodesToBeAdded = new ListBox { Left = 270, Top = 10, Width = 200, Height = 220, SelectionMode = SelectionMode.MultiExtended };
			m_ocmdRight = new Button { Left = 220, Top = 80, Width = 40, Text = ">" };
			m_cmdLeft = new Button { Left = 220, Top = 120, Width = 40, Text = "<" };
			m_oNoOfTimes = new NumericUpDown { Left = 10, Top = 240, Width = 60, Minimum = 1, Maximum = 999, Value = 1 };
			m_ocmdOK = new Button { Left = 230, Top = 240, Text = "OK" };
			m_ocmdCancel = new Button { Left = 310, Top = 240, Text = "Cancel", DialogResult = DialogResult.Cancel };
			m_ocmdHelp = new Button { Left = 390, Top = 240, Text = "Help" };
			m_ocmdRight.Click += (oSender, oArgs) => m_ocmdRight_Click(oSender, oArgs);
			m_cmdLeft.Click += (oSender, oArgs) => m_cmdLeft_Click(oSender, oArgs);
			m_ocmdOK.Click += (oSender, oArgs) => m_ocmdOK_Click(oSender, oArgs);
			m_ocmdHelp.Click += (oSender, oArgs) => m_ocmdHelp_Click(oSender, oArgs);
			m_olstPossibleNodes.SelectedIndexChanged += (oSender, oArgs) => m_olstPossibleNodes_SelectedIndexChanged(oSender, oArgs);
			Load += (oSender, oArgs) => CInsertDialog_Load(oSender, oArgs);
			ClientSize = new System.Drawing.Size(480, 275);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = m_ocmdOK;
			CancelButton = m_ocmdCancel;
			Controls.AddRange(new Control[] { m_olstPossibleNodes, m_olstNodesToBeAdded, m_ocmdRight, m_cmdLeft, m_oNoOfTimes, m_ocmdOK, m_ocmdCancel, m_ocmdHelp });
		}

		/// <summary>
		/// The node to insert below (and its tree-view node): fills the list of possible kinds.
		/// </summary>
		public virtual void SetValue(IConfigurationNode CurrentNode, TreeNode CurrentTreeViewNode)
		{
			m_oCurrentTreeNode = CurrentNode;
			m_oCurrentTreeViewNode = CurrentTreeViewNode;
			m_oAllPossibleSubNodes.Clear();
			m_oNodesToAdd.Clear();
			CurrentNode?.GetAllPossibleSubNodes(m_oAllPossibleSubNodes);
			m_oAllPossibleSubNodes.RemoveAll(oDefaultNode => !oDefaultNode.IsUserAddPossible);
			Text = CurrentNode?.m_sDisplayName ?? string.Empty;
		}

		protected virtual void CInsertDialog_Load(object sender, EventArgs e)
		{
			CheckForRemoteKeyPad();
			m_olstPossibleNodes.Items.Clear();
			foreach (var oDefaultNode in m_oAllPossibleSubNodes)
			{
				m_olstPossibleNodes.Items.Add(new ListItem(oDefaultNode));
			}
		}

		/// <summary>
		/// The panel family takes the kinds a remote keypad cannot hold out of the possible ones.
		/// </summary>
		protected virtual void CheckForRemoteKeyPad()
		{
		}

		/// <summary>
		/// Whether a node of the kind may be chosen.
		/// </summary>
		protected virtual bool IsAdditionPossible(string sNodeName)
		{
			return true;
		}

		protected virtual void m_olstPossibleNodes_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Moves the selected possible kinds to the chosen ones.
		/// </summary>
		protected virtual void m_ocmdRight_Click(object sender, EventArgs e)
		{
			foreach (ListItem oItem in new ArrayList(m_olstPossibleNodes.SelectedItems))
			{
				if (IsAdditionPossible(oItem.DefaultNode.m_sNodeName))
				{
					m_oNodesToAdd.Add(oItem.DefaultNode.m_sNodeName);
					m_olstNodesToBeAdded.Items.Add(oItem);
				}
			}
		}

		/// <summary>
		/// Takes the selected chosen kinds back.
		/// </summary>
		protected virtual void m_cmdLeft_Click(object sender, EventArgs e)
		{
			foreach (ListItem oItem in new ArrayList(m_olstNodesToBeAdded.SelectedItems))
			{
				m_oNodesToAdd.Remove(oItem.DefaultNode.m_sNodeName);
				m_olstNodesToBeAdded.Items.Remove(oItem);
			}
		}

		protected virtual void m_ocmdOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		protected virtual void m_ocmdHelp_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(m_oEnv?.m_sFileName) && !string.IsNullOrEmpty(m_sHelpKeyWord))
			{
				Help.ShowHelp(this, m_oEnv.m_sFileName, HelpNavigator.Topic, m_sHelpKeyWord);
			}
		}

		/// <summary>
		/// A kind of node in the lists, shown by its display name.
		/// </summary>
		protected class ListItem
		{
			public ListItem(IDefaultConfigurationNode oDefaultNode)
			{
				DefaultNode = oDefaultNode;
			}

			public IDefaultConfigurationNode DefaultNode { get; }

			public override string ToString()
			{
				return DefaultNode.m_sDefaultDisplayName ?? DefaultNode.m_sNodeName;
			}
		}
	}
}
