/*
 * Holds one menu entry's details as a string-to-string map, empty when created.
 */
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	internal class MenuEntry
	{
		internal Dictionary<string, string> MenuDetails { get; private set; }

		internal MenuEntry()
		{
			this.MenuDetails = new Dictionary<string, string>();
		}
	}
}
