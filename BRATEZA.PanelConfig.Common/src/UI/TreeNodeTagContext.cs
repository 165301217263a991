/*
 * Pairs a configuration node with two settable callbacks, each taking a tree node, tab page and
 * environment and returning a bool.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common.Domain;

#endregion

namespace BRATEZA.PanelConfig.Common.UI
{
	public class TreeNodeTagContext
	{
		public IConfigurationNode NodeContext { get; }

		/// <summary>
		/// Both callbacks stay null until a caller assigns them.
		/// </summary>
		public Func<TreeNode, TabPage, IEnvironment, bool> OnSelect { get; set; }

		public Func<TreeNode, TabPage, IEnvironment, bool> OnSelected { get; set; }

		public TreeNodeTagContext(IConfigurationNode nodeContext)
		{
			this.NodeContext = nodeContext;
		}
	}
}
