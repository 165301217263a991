using System;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck
{
	/// <summary>
	/// One finding of a consistency check: its level, its text, the node it is about and, where the
	/// rule offers one, the action that repairs it.
	/// </summary>
	public sealed class ConsistencyCheckOutputItem
	{
		public enum ItemLevel
		{
			Hint,
			Warning,
			Error,
			Fatal,
			Recalculate,
			CreepFault
		}

		public ConsistencyCheckOutputItem(
			ConsistencyCheckSession session,
			ItemLevel level,
			string text,
			IConfigurationNode currentNode,
			Action<IConfigurationNode> fix = null)
		{
			Session = session;
			Level = level;
			Text = text ?? string.Empty;
			Node = currentNode;
			Fix = fix;
		}

		public ConsistencyCheckSession Session { get; }

		public ItemLevel Level { get; }

		public string Text { get; }

		public IConfigurationNode Node { get; }

		/// <summary>
		/// Repairs the finding on the node it is given; null when the rule offers no repair.
		/// </summary>
		public Action<IConfigurationNode> Fix { get; }

		public bool CanFix => Fix != null;
	}
}
