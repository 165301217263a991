#region Using Directives

using System.Collections.Concurrent;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.UI.Dialog;

#endregion

namespace BRATEZA.PanelConfig.Common.UI
{
	/// <summary>
	/// The context for triggering a context menu select event via <b>SelectObserver</b> or menu item click.
	/// <para><b>PostWorkQueue</b></para>
	/// <para>The <b>PostWorkQueue</b> property enqueues current or delayed actions pending after the <b>SelectObserver</b> has been triggered.</para>
	/// <para>In such scenario the current thread is not disturbed until the time has come to invoke the actions inside the action queue, e.g. at another time <i>OnSelectTreeViewContextMenu</i> is triggered again.</para>
	/// <para>A typical usage for the <b>PostWorkQueue</b> is to show an additional dialog window after a specific action from the context menu has successfully been executed.</para>
	/// <para><b>TransferToolMessageToSend</b></para>
	/// <para>The <b>TransferToolMessageToSend</b> property specifies a transfer tool message for the outer environment level.</para>
	/// <para>It makes easier to drill information deeper to the main UI-Thread without returning it within a central return value.</para>
	/// </summary>
	public class ContextMenuSelectObserverContext
	{
		/// <summary>
		/// Gets the work queue for sending a delayed action pending after the <b>SelectObserver</b> has been triggered.
		/// </summary>
		public ConcurrentQueue<System.Action> PostWorkQueue { get; } = new ConcurrentQueue<System.Action>();

		/// <summary>
		/// Initializes a new instance of the <b>ContextMenuSelectObserverContext</b> class.
		/// </summary>
		/// <param name="treeNode"> the tree node triggered the context menu item in some tree view, <b>null</b> not allowed</param>
		/// <param name="menuItem"> the menu item triggered the select observer action, <b>null</b> not allowed</param>
		/// <param name="environment"> the current environment setting, <b>null</b> not allowed</param>
		/// <param name="helper"> the extended helper class for accessing UI controls otherwise which is currently not disposed, <b>null</b> not allowed</param>
		/// <exception cref="System.ArgumentNullException"> if any argument is <b>null</b></exception>
		public ContextMenuSelectObserverContext(
			TreeNode treeNode,
			MenuItem menuItem,
			IEnvironment environment,
			CExtendedHelperClass helper)
		{
			// Each argument is checked in order, so with several nulls the exception names the
			// first one; no property is left null after construction.
			this.TreeNode = treeNode ?? throw new System.ArgumentNullException(nameof(treeNode));
			this.MenuItem = menuItem ?? throw new System.ArgumentNullException(nameof(menuItem));
			this.Environment = environment ?? throw new System.ArgumentNullException(nameof(environment));
			this.Helper = helper ?? throw new System.ArgumentNullException(nameof(helper));
			// The identifier is read once here, after MenuItem is assigned, so it reflects the
			// menu item at construction time and never changes for this context.
			this.ContextMenuIdentifier = ContextMenuHelper.GetContextMenuIdentifier(this.MenuItem);
		}

		/// <summary>
		/// Gets the tree node triggered the context menu item in some tree view.
		/// </summary>
		public TreeNode TreeNode { get; }

		/// <summary>
		/// Gets the menu item triggered the select observer action.
		/// </summary>
		public MenuItem MenuItem { get; }

		/// <summary>
		/// Gets the current environment setting.
		/// </summary>
		public IEnvironment Environment { get; }

		/// <summary>
		/// Gets the extended helper class for accessing UI controls otherwise which is currently not disposed.
		/// </summary>
		public CExtendedHelperClass Helper { get; }

		/// <summary>
		/// Gets the messages for the transfer tool to send after the successful action.
		/// </summary>
		[System.Obsolete]
		public ConcurrentQueue<TransferToolMessageType> TransferToolMessagesToSend { get; } = new ConcurrentQueue<TransferToolMessageType>();

		/// <summary>
		/// Gets the context menu item identifier.
		/// </summary>
		public string ContextMenuIdentifier { get; }
	}
}
