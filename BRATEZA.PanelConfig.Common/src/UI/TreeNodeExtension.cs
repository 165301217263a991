#region Using Directives

using System.Windows.Forms;

#endregion

namespace BRATEZA.PanelConfig.Common.UI
{
	/// <summary>
	/// Provides extension methods for <b>TreeNode</b> access with <b>Tag</b>.
	/// </summary>
	public static class TreeNodeExtension
	{
		/// <summary>
		/// Gets the tree node which is going to be either the tree node itself or its parent independend of any depth node child
		/// tree node is owned by.
		/// </summary>
		/// <typeparam name="T"> the type which is to be expected for a certain function</typeparam>
		/// <param name="node"> the actual tree node on which the function had been triggered</param>
		/// <returns>the node itself or the first of its ancestor nodes whose <i>Tag</i> is of type <b>T</b>, otherwise
		/// <b>null</b> if the type doesn't match the tree upwards</returns>
		public static TreeNode SelfOrFirstParentWithTagAs<T>(this TreeNode node)
		{
			// A node whose own Tag matches wins over any ancestor; a null Tag never matches, so
			// the search moves upward.
			if (node.Tag is T)
			{
				return node;
			}
			else
			{
				// The walk ends at the root, whose Parent is null, so the result is null when no
				// node on the path matches.
				for (var o = node.Parent; o != null; o = o.Parent)
				{
					if (o.Tag is T)
					{
						return o;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// Gets the <i>Tag</i> from a tree node recursively either the node itself or any of its previous ancestors parent.
		/// </summary>
		/// <typeparam name="T">the requested object type</typeparam>
		/// <param name="node"> the actual tree node on which the function is triggered</param>
		/// <returns>
		/// an object of the requested type which is either asked on the context node itself or any upper nodes <i>Tag</i> object
		/// with some valid object of type <b>T</b>
		/// or <b>default(T)</b> on type passed does not match.
		/// </returns>
		public static T SelfOrFirstParentTagAs<T>(this TreeNode node)
		{
			object roleCandiate = node.Tag;

			switch (roleCandiate)
			{
				// The pattern match skips null Tags, so a null Tag here falls through to the
				// ancestors instead of being returned.
				case T requestedType:
					return requestedType;
				default:
				{
					for (TreeNode o = node.Parent; o != null; o = o.Parent)
					{
						roleCandiate = o.Tag;
						switch (roleCandiate)
						{
							case T requestedType:
								return requestedType;
						}
					}

					// With no match on the whole path, value types return their default, e.g. 0
					// for int, which cannot be told apart from a real Tag of that value.
					return default(T);
				}
			}
		}
	}
}
