using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.Extension
{
	/// <summary>
	/// Finds controls of a type in the control tree of a form or control (breadth first, down to maxDepth levels).
	/// </summary>
	public static class ControlSearchExtension
	{
		public static IEnumerable<T> ControlsOf<T>(this Control self, int maxDepth = int.MaxValue)
		{
			var level = new List<Control> { self };
			for (int depth = 0; depth < maxDepth && level.Count > 0; depth++)
			{
				level = level.SelectMany(control => control.Controls.Cast<Control>()).ToList();
				foreach (var control in level.OfType<T>())
				{
					yield return control;
				}
			}
		}

		/// <summary>
		/// Runs the action on every control below this one, nested ones included.
		/// </summary>
		public static void EachControlRecursive(this Control self, System.Action<Control> action)
		{
			foreach (var control in self.ControlsOf<Control>())
			{
				action(control);
			}
		}

		/// <summary>
		/// The location of the control relative to its form (or its outermost parent).
		/// </summary>
		public static System.Drawing.Point LocationAbsolute(this Control self)
		{
			var location = self.Location;
			for (var parent = self.Parent; parent != null && !(parent is Form); parent = parent.Parent)
			{
				location.Offset(parent.Location);
			}
			return location;
		}

		/// <summary>
		/// The first control of the type with the name, null when there is none.
		/// </summary>
		public static T FirstControl<T>(this Control self, string name, int maxDepth = int.MaxValue) where T : Control
		{
			return self?.ControlsOf<T>(maxDepth).FirstOrDefault(control => control.Name == name);
		}

		/// <summary>
		/// The first control of the type that matches, null when there is none.
		/// </summary>
		public static T FirstControl<T>(this Control self, System.Func<T, bool> predicate, int maxDepth = int.MaxValue) where T : Control
		{
			return self?.ControlsOf<T>(maxDepth).FirstOrDefault(predicate);
		}
	}
}
