/*
 * Finds WinForms controls by name in a SortedList and exposes them as typed, read-only properties.
 * These cover eight numbered rows with the same set of controls, plus a handful of controls for
 * the whole form. UpdateControlsList is the only way in: it calls every Fetch method, and each one
 * assigns its properties through GetControl. Until UpdateControlsList has run with a non-empty
 * list, every property is null. Any name that is missing from the list, or that maps to a control
 * of another type, also leaves its property null. A later call with a new list reassigns every
 * property, but a null or empty list keeps the earlier values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Holds no state other than the control references it exposes. Nothing here wires events or
    /// changes the controls, so callers must act on the properties themselves after a refresh.
    /// </summary>
    internal class PersonlizedMenuAsGroupBoxProxy
    {
        #region Fetch all controls

        /// <summary>
        /// Refreshes every property from the given name-to-control list. The Fetch calls do not
        /// depend on each other, because each one reads only the list and writes its own
        /// properties, so their order does not change the result.
        /// </summary>
        public void UpdateControlsList(SortedList controls)
        {
            // Guard for a null or empty list: it returns before any Fetch runs, so previously
            // fetched references stay in place rather than being cleared to null.
            if (controls == null || controls.Count < 1)
                return;

            // Past the guard, every property is overwritten. A control left out of a non-empty
            // list therefore turns its property null, even if an earlier call had found it.
            FetchClearRowButtons(controls);
            FetchCopyRowButtons(controls);
            FetchValidateButtons(controls);
            FetchPickOneButtons(controls);
            FetchSubAddressTextBoxes(controls);
            FetchAddressTextBoxes(controls);
            FetchTargetComboBoxes(controls);
            FetchOnOffComboBoxes(controls);
            FetchActionComboBoxes(controls);
            FetchMenuEntryGroupBoxes(controls);
            FetchOtherButtons(controls);
            FetchOtherControls(controls);
        }

        #region Setting controls similarly to the form provided in the winapp

        /// <summary>
        /// Fetches the two buttons that sit outside the numbered rows. Each key is matched by exact
        /// text, so renaming a control in the form means changing the literal here as well.
        /// </summary>
        private void FetchOtherButtons(SortedList controls)
        {
            CopyFromOperatorButton = GetControl<Button>(controls, "m_obtn_ImportOperator");
            AddRowbutton = GetControl<Button>(controls, "m_obtn_AddRow");
        }

        /// <summary>
        /// Fetches the eight group boxes, one for each numbered row. Each one's number matches the
        /// suffix of the other controls in its row, for example MenuEntryGroupBox3 with
        /// ClearRowButton3.
        /// </summary>
        private void FetchMenuEntryGroupBoxes(SortedList controls)
        {
            MenuEntryGroupBox1 = GetControl<GroupBox>(controls, "m_ogrp_groupBox1");
            MenuEntryGroupBox2 = GetControl<GroupBox>(controls, "m_ogrp_groupBox2");
            MenuEntryGroupBox3 = GetControl<GroupBox>(controls, "m_ogrp_groupBox3");
            MenuEntryGroupBox4 = GetControl<GroupBox>(controls, "m_ogrp_groupBox4");
            MenuEntryGroupBox5 = GetControl<GroupBox>(controls, "m_ogrp_groupBox5");
            MenuEntryGroupBox6 = GetControl<GroupBox>(controls, "m_ogrp_groupBox6");
            MenuEntryGroupBox7 = GetControl<GroupBox>(controls, "m_ogrp_groupBox7");
            MenuEntryGroupBox8 = GetControl<GroupBox>(controls, "m_ogrp_groupBox8");
        }

        /// <summary>
        /// Fetches the form-level controls. PersonalizedMenuContainerPanel is typed as GroupBox, so
        /// a Panel stored under its key would give null rather than a reference.
        /// </summary>
        private void FetchOtherControls(SortedList controls)
        {
            // This key does not follow the pattern of the property name, so the property and the
            // key must be kept in step by hand when either one changes.
            OperatorLevelCombobox = GetControl<ComboBox>(controls, "m_ocmb_rr69404");
            CheckBoxShowPersonalizedMenu = GetControl<CheckBox>(controls, "m_ochk_UsePersonalizedMenu");
            ContainerPanel = GetControl<Panel>(controls, "m_opnl_Panel1");
            PersonalizedMenuContainerPanel = GetControl<GroupBox>(controls, "m_ogrp_PersonalizedMenu");
            ButtonOk = GetControl<Button>(controls, "m_obtn_ok");
            ButtonCancel = GetControl<Button>(controls, "m_obtn_cancel");
            ButtonHelp = GetControl<Button>(controls, "m_obtn_help");
            ButtonSecurity = GetControl<Button>(controls, "m_obtn_security");
        }

        /// <summary>
        /// Each row's clear button follows the pattern "m_obtn_ClearRow" plus a row number from 1
        /// to 8, with no zero-padding.
        /// </summary>
        private void FetchClearRowButtons(SortedList controls)
        {
            ClearRowButton1 = GetControl<Button>(controls, "m_obtn_ClearRow1");
            ClearRowButton2 = GetControl<Button>(controls, "m_obtn_ClearRow2");
            ClearRowButton3 = GetControl<Button>(controls, "m_obtn_ClearRow3");
            ClearRowButton4 = GetControl<Button>(controls, "m_obtn_ClearRow4");
            ClearRowButton5 = GetControl<Button>(controls, "m_obtn_ClearRow5");
            ClearRowButton6 = GetControl<Button>(controls, "m_obtn_ClearRow6");
            ClearRowButton7 = GetControl<Button>(controls, "m_obtn_ClearRow7");
            ClearRowButton8 = GetControl<Button>(controls, "m_obtn_ClearRow8");
        }

        /// <summary>
        /// Keys here use a lower-case "copyRowButton" stem and the row number, unlike the
        /// "ClearRow" stem above. The stems must match the form's control names exactly.
        /// </summary>
        private void FetchCopyRowButtons(SortedList controls)
        {
            CopyRowButton1 = GetControl<Button>(controls, "m_obtn_copyRowButton1");
            CopyRowButton2 = GetControl<Button>(controls, "m_obtn_copyRowButton2");
            CopyRowButton3 = GetControl<Button>(controls, "m_obtn_copyRowButton3");
            CopyRowButton4 = GetControl<Button>(controls, "m_obtn_copyRowButton4");
            CopyRowButton5 = GetControl<Button>(controls, "m_obtn_copyRowButton5");
            CopyRowButton6 = GetControl<Button>(controls, "m_obtn_copyRowButton6");
            CopyRowButton7 = GetControl<Button>(controls, "m_obtn_copyRowButton7");
            CopyRowButton8 = GetControl<Button>(controls, "m_obtn_copyRowButton8");
        }

        /// <summary>
        /// Fetches the validate button for rows 1 to 8. A row that is missing from the list only
        /// nulls its own property, and the other seven are still assigned.
        /// </summary>
        private void FetchValidateButtons(SortedList controls)
        {
            ValidateButton1 = GetControl<Button>(controls, "m_obtn_validateButton1");
            ValidateButton2 = GetControl<Button>(controls, "m_obtn_validateButton2");
            ValidateButton3 = GetControl<Button>(controls, "m_obtn_validateButton3");
            ValidateButton4 = GetControl<Button>(controls, "m_obtn_validateButton4");
            ValidateButton5 = GetControl<Button>(controls, "m_obtn_validateButton5");
            ValidateButton6 = GetControl<Button>(controls, "m_obtn_validateButton6");
            ValidateButton7 = GetControl<Button>(controls, "m_obtn_validateButton7");
            ValidateButton8 = GetControl<Button>(controls, "m_obtn_validateButton8");
        }

        /// <summary>
        /// Fetches the pick-one button for rows 1 to 8 in the same way, with one key per row and
        /// the number as suffix.
        /// </summary>
        private void FetchPickOneButtons(SortedList controls)
        {
            PickOneButton1 = GetControl<Button>(controls, "m_obtn_pickOneButton1");
            PickOneButton2 = GetControl<Button>(controls, "m_obtn_pickOneButton2");
            PickOneButton3 = GetControl<Button>(controls, "m_obtn_pickOneButton3");
            PickOneButton4 = GetControl<Button>(controls, "m_obtn_pickOneButton4");
            PickOneButton5 = GetControl<Button>(controls, "m_obtn_pickOneButton5");
            PickOneButton6 = GetControl<Button>(controls, "m_obtn_pickOneButton6");
            PickOneButton7 = GetControl<Button>(controls, "m_obtn_pickOneButton7");
            PickOneButton8 = GetControl<Button>(controls, "m_obtn_pickOneButton8");
        }

        /// <summary>
        /// Sub-address boxes share the "m_otxti_" prefix with the address boxes below. The two are
        /// told apart only by the "subAddress" and "address" stems.
        /// </summary>
        private void FetchSubAddressTextBoxes(SortedList controls)
        {
            SubAddressTextBox1 = GetControl<TextBox>(controls, "m_otxti_subAddressTextBox1");
            SubAddressTextBox2 = GetControl<TextBox>(controls, "m_otxti_subAddressTextBox2");
            SubAddressTextBox3 = GetControl<TextBox>(controls, "m_otxti_subAddressTextBox3");
            SubAddressTextBox4 = GetControl<TextBox>(controls, "m_otxti_subAddressTextBox4");
            SubAddressTextBox5 = GetControl<TextBox>(controls, "m_otxti_subAddressTextBox5");
            SubAddressTextBox6 = GetControl<TextBox>(controls, "m_otxti_subAddressTextBox6");
            SubAddressTextBox7 = GetControl<TextBox>(controls, "m_otxti_subAddressTextBox7");
            SubAddressTextBox8 = GetControl<TextBox>(controls, "m_otxti_subAddressTextBox8");
        }

        /// <summary>
        /// Fetches the address text box for rows 1 to 8. A ComboBox or other non-TextBox stored
        /// under one of these keys would leave that property null.
        /// </summary>
        private void FetchAddressTextBoxes(SortedList controls)
        {
            AddressTextBox1 = GetControl<TextBox>(controls, "m_otxti_addressTextBox1");
            AddressTextBox2 = GetControl<TextBox>(controls, "m_otxti_addressTextBox2");
            AddressTextBox3 = GetControl<TextBox>(controls, "m_otxti_addressTextBox3");
            AddressTextBox4 = GetControl<TextBox>(controls, "m_otxti_addressTextBox4");
            AddressTextBox5 = GetControl<TextBox>(controls, "m_otxti_addressTextBox5");
            AddressTextBox6 = GetControl<TextBox>(controls, "m_otxti_addressTextBox6");
            AddressTextBox7 = GetControl<TextBox>(controls, "m_otxti_addressTextBox7");
            AddressTextBox8 = GetControl<TextBox>(controls, "m_otxti_addressTextBox8");
        }

        /// <summary>
        /// Target combo boxes use a capitalised "TargetComboBox" stem after "m_ocmb_", and the row
        /// number follows as the suffix.
        /// </summary>
        private void FetchTargetComboBoxes(SortedList controls)
        {
            TargetComboBox1 = GetControl<ComboBox>(controls, "m_ocmb_TargetComboBox1");
            TargetComboBox2 = GetControl<ComboBox>(controls, "m_ocmb_TargetComboBox2");
            TargetComboBox3 = GetControl<ComboBox>(controls, "m_ocmb_TargetComboBox3");
            TargetComboBox4 = GetControl<ComboBox>(controls, "m_ocmb_TargetComboBox4");
            TargetComboBox5 = GetControl<ComboBox>(controls, "m_ocmb_TargetComboBox5");
            TargetComboBox6 = GetControl<ComboBox>(controls, "m_ocmb_TargetComboBox6");
            TargetComboBox7 = GetControl<ComboBox>(controls, "m_ocmb_TargetComboBox7");
            TargetComboBox8 = GetControl<ComboBox>(controls, "m_ocmb_TargetComboBox8");
        }

        /// <summary>
        /// Fetches the on/off combo box for each of the eight rows. Each is looked up on its own,
        /// so a gap in the numbering leaves only that row's property null.
        /// </summary>
        private void FetchOnOffComboBoxes(SortedList controls)
        {
            OnOffComboBox1 = GetControl<ComboBox>(controls, "m_ocmb_OnOffComboBox1");
            OnOffComboBox2 = GetControl<ComboBox>(controls, "m_ocmb_OnOffComboBox2");
            OnOffComboBox3 = GetControl<ComboBox>(controls, "m_ocmb_OnOffComboBox3");
            OnOffComboBox4 = GetControl<ComboBox>(controls, "m_ocmb_OnOffComboBox4");
            OnOffComboBox5 = GetControl<ComboBox>(controls, "m_ocmb_OnOffComboBox5");
            OnOffComboBox6 = GetControl<ComboBox>(controls, "m_ocmb_OnOffComboBox6");
            OnOffComboBox7 = GetControl<ComboBox>(controls, "m_ocmb_OnOffComboBox7");
            OnOffComboBox8 = GetControl<ComboBox>(controls, "m_ocmb_OnOffComboBox8");
        }

        /// <summary>
        /// Fetches the action combo box for each of the eight rows. This is the last of the per-row
        /// fetches before the group boxes are read.
        /// </summary>
        private void FetchActionComboBoxes(SortedList controls)
        {
            ActionComboBox1 = GetControl<ComboBox>(controls, "m_ocmb_ActionComboBox1");
            ActionComboBox2 = GetControl<ComboBox>(controls, "m_ocmb_ActionComboBox2");
            ActionComboBox3 = GetControl<ComboBox>(controls, "m_ocmb_ActionComboBox3");
            ActionComboBox4 = GetControl<ComboBox>(controls, "m_ocmb_ActionComboBox4");
            ActionComboBox5 = GetControl<ComboBox>(controls, "m_ocmb_ActionComboBox5");
            ActionComboBox6 = GetControl<ComboBox>(controls, "m_ocmb_ActionComboBox6");
            ActionComboBox7 = GetControl<ComboBox>(controls, "m_ocmb_ActionComboBox7");
            ActionComboBox8 = GetControl<ComboBox>(controls, "m_ocmb_ActionComboBox8");
        }

        #endregion

        #endregion

        #region Proxies

        /// <summary>
        /// Looks up one control and casts it to T. The cast uses "as", so a value of the wrong type
        /// gives null instead of throwing. For example, if "m_obtn_ClearRow3" maps to a TextBox,
        /// ClearRowButton3 ends up null. The method is static and keeps no state, which is why each
        /// Fetch can call it freely.
        /// </summary>
        private static T GetControl<T>(SortedList controls, string name) where T : Control
        {
            // Since T is limited to Control, a reference type, default(T) is null. That null is
            // what comes back when the key is absent.
            T returnValue = default(T);
            // Checking the key first skips the indexer's lookup for a name that is not present, so
            // the method returns null straight away in that case.
            if (controls.ContainsKey(name))
                returnValue = controls[name] as T;
            // Callers get either a reference to a control of type T or null. Each property should
            // be checked for null before use.
            return returnValue;
        }

        #region GroupBox1

        /// <summary>
        /// Row 1's controls. Each property here is set only by its Fetch method, through the
        /// private setter, and the row number in the name matches the key suffix used in that
        /// method.
        /// </summary>
        internal Button CopyRowButton1 { get; private set; }
        internal Button ValidateButton1 { get; private set; }
        internal Button PickOneButton1 { get; private set; }
        internal TextBox SubAddressTextBox1 { get; private set; }
        internal TextBox AddressTextBox1 { get; private set; }
        internal ComboBox TargetComboBox1 { get; private set; }
        internal ComboBox OnOffComboBox1 { get; private set; }
        internal ComboBox ActionComboBox1 { get; private set; }
        internal Button ClearRowButton1 { get; private set; }
        internal GroupBox MenuEntryGroupBox1 { get; private set; }

        #endregion

        #region GroupBox2

        /// <summary>
        /// Row 2 repeats row 1's ten controls, from keys that end in 2.
        /// </summary>
        internal Button CopyRowButton2 { get; private set; }
        internal Button ValidateButton2 { get; private set; }
        internal Button PickOneButton2 { get; private set; }
        internal TextBox SubAddressTextBox2 { get; private set; }
        internal TextBox AddressTextBox2 { get; private set; }
        internal ComboBox TargetComboBox2 { get; private set; }
        internal ComboBox OnOffComboBox2 { get; private set; }
        internal ComboBox ActionComboBox2 { get; private set; }
        internal Button ClearRowButton2 { get; private set; }
        internal GroupBox MenuEntryGroupBox2 { get; private set; }

        #endregion

        #region GroupBox3

        /// <summary>
        /// Row 3 has the same set of ten controls, from keys that end in 3.
        /// </summary>
        internal Button CopyRowButton3 { get; private set; }
        internal Button ValidateButton3 { get; private set; }
        internal Button PickOneButton3 { get; private set; }
        internal TextBox SubAddressTextBox3 { get; private set; }
        internal TextBox AddressTextBox3 { get; private set; }
        internal ComboBox TargetComboBox3 { get; private set; }
        internal ComboBox OnOffComboBox3 { get; private set; }
        internal ComboBox ActionComboBox3 { get; private set; }
        internal Button ClearRowButton3 { get; private set; }
        internal GroupBox MenuEntryGroupBox3 { get; private set; }

        #endregion

        #region GroupBox4

        /// <summary>
        /// Row 4 has the same set of ten controls, from keys that end in 4.
        /// </summary>
        internal Button CopyRowButton4 { get; private set; }
        internal Button ValidateButton4 { get; private set; }
        internal Button PickOneButton4 { get; private set; }
        internal TextBox SubAddressTextBox4 { get; private set; }
        internal TextBox AddressTextBox4 { get; private set; }
        internal ComboBox TargetComboBox4 { get; private set; }
        internal ComboBox OnOffComboBox4 { get; private set; }
        internal ComboBox ActionComboBox4 { get; private set; }
        internal Button ClearRowButton4 { get; private set; }
        internal GroupBox MenuEntryGroupBox4 { get; private set; }

        #endregion

        #region GroupBox5

        /// <summary>
        /// Row 5 has the same set of ten controls, from keys that end in 5.
        /// </summary>
        internal Button CopyRowButton5 { get; private set; }
        internal Button ValidateButton5 { get; private set; }
        internal Button PickOneButton5 { get; private set; }
        internal TextBox SubAddressTextBox5 { get; private set; }
        internal TextBox AddressTextBox5 { get; private set; }
        internal ComboBox TargetComboBox5 { get; private set; }
        internal ComboBox OnOffComboBox5 { get; private set; }
        internal ComboBox ActionComboBox5 { get; private set; }
        internal Button ClearRowButton5 { get; private set; }
        internal GroupBox MenuEntryGroupBox5 { get; private set; }

        #endregion

        #region GroupBox6

        /// <summary>
        /// Row 6 has the same set of ten controls, from keys that end in 6.
        /// </summary>
        internal Button CopyRowButton6 { get; private set; }
        internal Button ValidateButton6 { get; private set; }
        internal Button PickOneButton6 { get; private set; }
        internal TextBox SubAddressTextBox6 { get; private set; }
        internal TextBox AddressTextBox6 { get; private set; }
        internal ComboBox TargetComboBox6 { get; private set; }
        internal ComboBox OnOffComboBox6 { get; private set; }
        internal ComboBox ActionComboBox6 { get; private set; }
        internal Button ClearRowButton6 { get; private set; }
        internal GroupBox MenuEntryGroupBox6 { get; private set; }

        #endregion

        #region GroupBox7

        /// <summary>
        /// Row 7 has the same set of ten controls, from keys that end in 7.
        /// </summary>
        internal Button CopyRowButton7 { get; private set; }
        internal Button ValidateButton7 { get; private set; }
        internal Button PickOneButton7 { get; private set; }
        internal TextBox SubAddressTextBox7 { get; private set; }
        internal TextBox AddressTextBox7 { get; private set; }
        internal ComboBox TargetComboBox7 { get; private set; }
        internal ComboBox OnOffComboBox7 { get; private set; }
        internal ComboBox ActionComboBox7 { get; private set; }
        internal Button ClearRowButton7 { get; private set; }
        internal GroupBox MenuEntryGroupBox7 { get; private set; }

        #endregion

        #region GroupBox8

        /// <summary>
        /// Row 8 is the last of the eight rows. Adding a ninth row would need new properties here
        /// and a new line in each per-row Fetch method.
        /// </summary>
        internal Button CopyRowButton8 { get; private set; }
        internal Button ValidateButton8 { get; private set; }
        internal Button PickOneButton8 { get; private set; }
        internal TextBox SubAddressTextBox8 { get; private set; }
        internal TextBox AddressTextBox8 { get; private set; }
        internal ComboBox TargetComboBox8 { get; private set; }
        internal ComboBox OnOffComboBox8 { get; private set; }
        internal ComboBox ActionComboBox8 { get; private set; }
        internal Button ClearRowButton8 { get; private set; }
        internal GroupBox MenuEntryGroupBox8 { get; private set; }

        #endregion

        /// <summary>
        /// Filled in by FetchOtherButtons from "m_obtn_ImportOperator". Apart from
        /// OperatorLevelCombobox, the property and key names differ more for this button than for
        /// any other.
        /// </summary>
        internal Button CopyFromOperatorButton { get; private set; }
        internal Button AddRowbutton { get; private set; }
        /// <summary>
        /// Filled in by FetchOtherControls. As with every property, it stays null if the list has
        /// no ComboBox under its key.
        /// </summary>
        internal ComboBox OperatorLevelCombobox { get; private set; }
        internal CheckBox CheckBoxShowPersonalizedMenu { get; private set; }
        /// <summary>
        /// This property is a Panel, while PersonalizedMenuContainerPanel below is a GroupBox
        /// despite its name.
        /// </summary>
        internal Panel ContainerPanel { get; private set; }
        internal GroupBox PersonalizedMenuContainerPanel { get; private set; }
        /// <summary>
        /// The OK, Cancel, Help and Security buttons are fetched last, in FetchOtherControls, but
        /// nothing depends on that order.
        /// </summary>
        internal Button ButtonOk { get; private set; }
        internal Button ButtonCancel { get; private set; }
        internal Button ButtonHelp { get; private set; }
        internal Button ButtonSecurity { get; private set; }

        #endregion
    }
}
