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

		/// <summary>
		/// The current of the LSN module the nodes go to (shown by the panel family): its rating
		/// and the current drawn with the chosen nodes, with a warning icon when it is exceeded.
		/// </summary>
		protected GroupBox m_oLSNModuleSpecificGroupBox;
		protected TextBox m_otxt_Rating;
		protected TextBox m_otxt_ActualValue;
		protected PictureBox WarningIcon;
		protected ToolTip WarningIconToolTip;

		/// <summary>
		/// On a T-tap LSN bus (m_bTTapMode): the nodes may join the ring of an existing element
		/// (m_oExistingElement), which then is the node they are inserted beside.
		/// </summary>
		protected bool m_bTTapMode;
		protected GroupBox m_oTTapRingStructure;
		protected CheckBox m_oAddToExistingRing;
		protected ComboBox m_oExistingElement;
		protected ErrorProvider m_oErrorProvider;
		protected ErrorProvider m_oAddToExistingRingErrProvider;
		private System.ComponentModel.Container m_oComponents;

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

		private IConfigurationNode m_oActualSelection;

		/// <summary>
		/// The sub-node the nodes are inserted beside (after it, or before it with
		/// AdditionOptions.BeforeCurrent): the node given, or the existing element whose ring they
		/// join; null: at the end.
		/// </summary>
		public IConfigurationNode ActualSelection
		{
			get => m_oAddToExistingRing.Checked && m_oExistingElement.SelectedItem is IConfigurationNode oRingElement ? oRingElement : m_oActualSelection;
			set => m_oActualSelection = value;
		}

		private void InitializeComponent()
		{
			m_olstPossibleNodes = new ListBox { Left = 10, Top = 10, Width = 200, Height = 220, SelectionMode = SelectionMode.MultiExtended };
			m_olstNodesToBeAdded = new ListBox { Left = 270, Top = 10, Width = 200, Height = 220, SelectionMode = SelectionMode.MultiExtended };
			m_ocmdRight = new Button { Left = 220, Top = 80, Width = 40, Text = ">" };
			m_cmdLeft = new Button { Left = 220, Top = 120, Width = 40, Text = "<" };
			m_oNoOfTimes = new NumericUpDown { Left = 10, Top = 240, Width = 60, Minimum = 1, Maximum = 999, Value = 1 };
			m_ocmdOK = new Button { Left = 230, Top = 240, Text = "OK", DialogResult = DialogResult.OK };
			m_ocmdCancel = new Button { Left = 310, Top = 240, Text = "Cancel", DialogResult = DialogResult.Cancel };
			m_ocmdHelp = new Button { Left = 390, Top = 240, Text = "Help" };
			m_ocmdRight.Click += (oSender, oArgs) => m_ocmdRight_Click(oSender, oArgs);
			m_cmdLeft.Click += (oSender, oArgs) => m_cmdLeft_Click(oSender, oArgs);
			m_ocmdOK.Click += (oSender, oArgs) => m_ocmdOK_Click(oSender, oArgs);
			m_ocmdHelp.Click += (oSender, oArgs) => m_ocmdHelp_Click(oSender, oArgs);
			m_olstPossibleNodes.SelectedIndexChanged += (oSender, oArgs) => m_olstPossibleNodes_SelectedIndexChanged(oSender, oArgs);
			Load += (oSender, oArgs) => CInsertDialog_Load(oSender, oArgs);

			m_otxt_Rating = new TextBox { Left = 110, Top = 20, Width = 70, ReadOnly = true };
			m_otxt_ActualValue = new TextBox { Left = 110, Top = 45, Width = 70, ReadOnly = true };
			WarningIcon = new PictureBox { Left = 190, Top = 43, Size = new System.Drawing.Size(20, 20), SizeMode = PictureBoxSizeMode.StretchImage, Image = System.Drawing.SystemIcons.Warning.ToBitmap(), Visible = false };
			m_oComponents = new System.ComponentModel.Container();
			WarningIconToolTip = new ToolTip(m_oComponents);
			m_oLSNModuleSpecificGroupBox = new GroupBox { Left = 10, Top = 275, Width = 225, Height = 75, Visible = false };
			m_oLSNModuleSpecificGroupBox.Controls.AddRange(new Control[] {
				new Label { Left = 8, Top = 23, Width = 100, Text = "Max. current" }, m_otxt_Rating,
				new Label { Left = 8, Top = 48, Width = 100, Text = "Current" }, m_otxt_ActualValue, WarningIcon });
			m_oAddToExistingRing = new CheckBox { Left = 8, Top = 18, Width = 200, Text = "Add to existing ring", Enabled = false };
			m_oExistingElement = new ComboBox { Left = 8, Top = 43, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
			m_oAddToExistingRing.CheckedChanged += (oSender, oArgs) => m_oExistingElement.Enabled = m_oAddToExistingRing.Checked;
			m_oTTapRingStructure = new GroupBox { Left = 245, Top = 275, Width = 225, Height = 75, Visible = false };
			m_oTTapRingStructure.Controls.AddRange(new Control[] { m_oAddToExistingRing, m_oExistingElement });
			m_oErrorProvider = new ErrorProvider(m_oComponents) { ContainerControl = this };
			m_oAddToExistingRingErrProvider = new ErrorProvider(m_oComponents) { ContainerControl = this };

			ClientSize = new System.Drawing.Size(480, 360);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = m_ocmdOK;
			CancelButton = m_ocmdCancel;
			Controls.AddRange(new Control[] { m_olstPossibleNodes, m_olstNodesToBeAdded, m_ocmdRight, m_cmdLeft, m_oNoOfTimes, m_ocmdOK, m_ocmdCancel, m_ocmdHelp, m_oLSNModuleSpecificGroupBox, m_oTTapRingStructure });
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_oComponents?.Dispose();
			}
			base.Dispose(disposing);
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
