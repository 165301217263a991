/*
 * Fills and groups the eight rows of menu-entry controls exposed by a
 * PersonlizedMenuAsGroupBoxProxy. InitializeComboBoxItems copies one list of choices into all
 * eight action combo boxes, a second into all eight target boxes and a third into all eight on/off
 * boxes, so every row offers the same options. CreateGroups then bundles each row's three combo
 * boxes, two text boxes, four buttons and group box into a ControlsGroup. Callers can then work
 * with rows by list index instead of naming each numbered control.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	internal static class PersonlizedMenuUtility
	{
		/// <summary>
		/// Each list is handled on its own, so a null or empty list leaves only its own column of
		/// boxes unchanged. Because AddRange appends, calling this twice on the same proxy lists
		/// every choice twice.
		/// </summary>
		internal static void InitializeComboBoxItems(PersonlizedMenuAsGroupBoxProxy proxy, IReadOnlyList<string> actions, IReadOnlyList<string> onOffStates, IReadOnlyList<string> targets)
		{
			PersonlizedMenuUtility.InitializeActionsComboBoxes(proxy, actions);
			PersonlizedMenuUtility.InitializeTargetComboBoxes(proxy, targets);
			PersonlizedMenuUtility.InitializeOnOffComboBoxes(proxy, onOffStates);
		}

		private static void InitializeActionsComboBoxes(PersonlizedMenuAsGroupBoxProxy proxy, IReadOnlyList<string> actions)
		{
			if (actions != null && actions.Count > 0)
			{
				// The list is converted to an array once, and that one array is passed to all
				// eight boxes; each box's item collection receives the entries in list order.
				string[] array = actions.ToArray();
				proxy.ActionComboBox1.Items.AddRange(array);
				proxy.ActionComboBox2.Items.AddRange(array);
				proxy.ActionComboBox3.Items.AddRange(array);
				proxy.ActionComboBox4.Items.AddRange(array);
				proxy.ActionComboBox5.Items.AddRange(array);
				proxy.ActionComboBox6.Items.AddRange(array);
				proxy.ActionComboBox7.Items.AddRange(array);
				proxy.ActionComboBox8.Items.AddRange(array);
			}
		}

		private static void InitializeTargetComboBoxes(PersonlizedMenuAsGroupBoxProxy proxy, IReadOnlyList<string> targets)
		{
			if (targets != null && targets.Count > 0)
			{
				string[] array = targets.ToArray();
				proxy.TargetComboBox1.Items.AddRange(array);
				proxy.TargetComboBox2.Items.AddRange(array);
				proxy.TargetComboBox3.Items.AddRange(array);
				proxy.TargetComboBox4.Items.AddRange(array);
				proxy.TargetComboBox5.Items.AddRange(array);
				proxy.TargetComboBox6.Items.AddRange(array);
				proxy.TargetComboBox7.Items.AddRange(array);
				proxy.TargetComboBox8.Items.AddRange(array);
			}
		}

		private static void InitializeOnOffComboBoxes(PersonlizedMenuAsGroupBoxProxy proxy, IReadOnlyList<string> onOffStates)
		{
			// This is the same null-or-empty guard as in the two methods above, written as an
			// early return.
			if (!(onOffStates != null && onOffStates.Count > 0))
			{
				return;
			}
			string[] array = onOffStates.ToArray();
			proxy.OnOffComboBox1.Items.AddRange(array);
			proxy.OnOffComboBox2.Items.AddRange(array);
			proxy.OnOffComboBox3.Items.AddRange(array);
			proxy.OnOffComboBox4.Items.AddRange(array);
			proxy.OnOffComboBox5.Items.AddRange(array);
			proxy.OnOffComboBox6.Items.AddRange(array);
			proxy.OnOffComboBox7.Items.AddRange(array);
			proxy.OnOffComboBox8.Items.AddRange(array);
		}

		internal static List<ControlsGroup> CreateGroups(PersonlizedMenuAsGroupBoxProxy proxy)
		{
			// Row n of the form maps to list index n-1: the first ControlsGroup takes every
			// control whose name ends in 1, and so on up to 8. A new list is built on each call,
			// but it holds the proxy's own controls rather than copies, so changes made through a
			// group reach the form.
			return new List<ControlsGroup>
			{
				new ControlsGroup(proxy.ActionComboBox1, proxy.TargetComboBox1, proxy.OnOffComboBox1, proxy.AddressTextBox1, proxy.SubAddressTextBox1, proxy.ValidateButton1, proxy.PickOneButton1, proxy.CopyRowButton1, proxy.ClearRowButton1, proxy.MenuEntryGroupBox1),
				new ControlsGroup(proxy.ActionComboBox2, proxy.TargetComboBox2, proxy.OnOffComboBox2, proxy.AddressTextBox2, proxy.SubAddressTextBox2, proxy.ValidateButton2, proxy.PickOneButton2, proxy.CopyRowButton2, proxy.ClearRowButton2, proxy.MenuEntryGroupBox2),
				new ControlsGroup(proxy.ActionComboBox3, proxy.TargetComboBox3, proxy.OnOffComboBox3, proxy.AddressTextBox3, proxy.SubAddressTextBox3, proxy.ValidateButton3, proxy.PickOneButton3, proxy.CopyRowButton3, proxy.ClearRowButton3, proxy.MenuEntryGroupBox3),
				new ControlsGroup(proxy.ActionComboBox4, proxy.TargetComboBox4, proxy.OnOffComboBox4, proxy.AddressTextBox4, proxy.SubAddressTextBox4, proxy.ValidateButton4, proxy.PickOneButton4, proxy.CopyRowButton4, proxy.ClearRowButton4, proxy.MenuEntryGroupBox4),
				new ControlsGroup(proxy.ActionComboBox5, proxy.TargetComboBox5, proxy.OnOffComboBox5, proxy.AddressTextBox5, proxy.SubAddressTextBox5, proxy.ValidateButton5, proxy.PickOneButton5, proxy.CopyRowButton5, proxy.ClearRowButton5, proxy.MenuEntryGroupBox5),
				new ControlsGroup(proxy.ActionComboBox6, proxy.TargetComboBox6, proxy.OnOffComboBox6, proxy.AddressTextBox6, proxy.SubAddressTextBox6, proxy.ValidateButton6, proxy.PickOneButton6, proxy.CopyRowButton6, proxy.ClearRowButton6, proxy.MenuEntryGroupBox6),
				new ControlsGroup(proxy.ActionComboBox7, proxy.TargetComboBox7, proxy.OnOffComboBox7, proxy.AddressTextBox7, proxy.SubAddressTextBox7, proxy.ValidateButton7, proxy.PickOneButton7, proxy.CopyRowButton7, proxy.ClearRowButton7, proxy.MenuEntryGroupBox7),
				new ControlsGroup(proxy.ActionComboBox8, proxy.TargetComboBox8, proxy.OnOffComboBox8, proxy.AddressTextBox8, proxy.SubAddressTextBox8, proxy.ValidateButton8, proxy.PickOneButton8, proxy.CopyRowButton8, proxy.ClearRowButton8, proxy.MenuEntryGroupBox8)
			};
		}
	}
}
