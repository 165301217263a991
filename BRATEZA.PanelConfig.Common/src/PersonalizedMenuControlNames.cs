/*
 * Holds the control names of the personalized menu form as compile-time string constants. Besides
 * a few controls for the whole form, it names eight numbered rows. Each row has an action, an
 * on/off and a target combo box, an address and a sub-address text box, labels, a group box, and
 * copy, validate, pick-one and clear buttons. Because every member is const, its value is copied
 * into each calling assembly at compile time. A changed value therefore takes effect there only
 * after that assembly is rebuilt.
 */
namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Contains the static names of the controls used in the Personalized Menu form
    /// </summary>
    public static class PersonalizedMenuControlNames
    {
        #region Personalized Menu form control names

        /// <summary>
        /// The combo box used to select the operator level used to identify the operator controls the form will access
        /// </summary>
        public const string ComboBoxOperatorLevel = "m_ocmb_rr69404";

        /// <summary>
        /// The combo box used to select the operator scope used to identify the operator controls the form will access
        /// </summary>
        public const string ComboBoxOperatorScope = "m_ocmb_rr70055";

        /// <summary>
        /// Check box used to determine whether the operator will use the personalized menu
        /// </summary>
        public const string CheckBoxUsePersonalizedMenu = "m_ochk_UsePersonalizedMenu";

        /// <summary>
        /// The container for all personalized menu control elements
        /// </summary>
        public const string ContainerPanel = "m_opnl_Panel1";

        /// <summary>
        /// Names a group box, separate from ContainerPanel above; its m_ogrp_ prefix is the one the
        /// GroupBox1 to GroupBox8 values below use.
        /// </summary>
        public const string PersonalizedMenuContainerPanel = "m_ogrp_PersonalizedMenu";

        /// <summary>
        /// Ends in an asterisk where the numbered names end in their row digit: putting 3 in place
        /// of the asterisk gives m_ocmb_ActionComboBox3, the value of ComboBoxAction3, so renaming
        /// either side means renaming both.
        /// </summary>
        public const string ActionComboBoxName = "m_ocmb_ActionComboBox*";

        /// <summary>
        /// Same asterisk pattern for the on/off combo boxes; with 1 in place of the asterisk it
        /// reads m_ocmb_OnOffComboBox1, the value of ComboBoxOnOff1.
        /// </summary>
        public const string OnOffComboBoxName = "m_ocmb_OnOffComboBox*";

        /// <summary>
        /// Pattern for the target combo boxes; its text before the asterisk must stay identical to
        /// the text before the digit in ComboBoxTarget1 to ComboBoxTarget8.
        /// </summary>
        public const string TargetComboBoxName = "m_ocmb_TargetComboBox*";

        /// <summary>
        /// Pattern for the address text boxes; with 8 in place of the asterisk it gives
        /// m_otxti_addressTextBox8, the value of TextBoxAddress8.
        /// </summary>
        public const string Address = "m_otxti_addressTextBox*";
        /// <summary>
        /// Pattern for the sub-address text boxes; note the capital A in subAddress, which the
        /// numbered TextBoxSubAddress values repeat exactly.
        /// </summary>
        public const string SubAddress = "m_otxti_subAddressTextBox*";
        /// <summary>
        /// Labels have no asterisk pattern member, so each row's label is reached through its own
        /// constant, numbered 1 to 8 like the row controls.
        /// </summary>
        public const string LabelSubAddress1 = "m_olbl_SubAddress1";
        public const string LabelSubAddress2 = "m_olbl_SubAddress2";
        public const string LabelSubAddress3 = "m_olbl_SubAddress3";
        public const string LabelSubAddress4 = "m_olbl_SubAddress4";
        public const string LabelSubAddress5 = "m_olbl_SubAddress5";
        public const string LabelSubAddress6 = "m_olbl_SubAddress6";
        public const string LabelSubAddress7 = "m_olbl_SubAddress7";
        public const string LabelSubAddress8 = "m_olbl_SubAddress8";
        /// <summary>
        /// Address labels follow the same one-to-eight scheme as the sub-address labels above.
        /// </summary>
        public const string LabelAddress1 = "m_olbl_Address1";
        public const string LabelAddress2 = "m_olbl_Address2";
        public const string LabelAddress3 = "m_olbl_Address3";
        public const string LabelAddress4 = "m_olbl_Address4";
        public const string LabelAddress5 = "m_olbl_Address5";
        public const string LabelAddress6 = "m_olbl_Address6";
        public const string LabelAddress7 = "m_olbl_Address7";
        public const string LabelAddress8 = "m_olbl_Address8";
        /// <summary>
        /// Target labels for rows one to eight; row 4's label pairs with ComboBoxTarget4 only by
        /// the shared digit, as nothing in this class links them otherwise.
        /// </summary>
        public const string LabelTarget1 = "m_olbl_Target1";
        public const string LabelTarget2 = "m_olbl_Target2";
        public const string LabelTarget3 = "m_olbl_Target3";
        public const string LabelTarget4 = "m_olbl_Target4";
        public const string LabelTarget5 = "m_olbl_Target5";
        public const string LabelTarget6 = "m_olbl_Target6";
        public const string LabelTarget7 = "m_olbl_Target7";
        public const string LabelTarget8 = "m_olbl_Target8";
        /// <summary>
        /// On/off labels, one per row, matching the ComboBoxOnOff members by digit.
        /// </summary>
        public const string LabelOnOff1 = "m_olbl_OnOff1";
        public const string LabelOnOff2 = "m_olbl_OnOff2";
        public const string LabelOnOff3 = "m_olbl_OnOff3";
        public const string LabelOnOff4 = "m_olbl_OnOff4";
        public const string LabelOnOff5 = "m_olbl_OnOff5";
        public const string LabelOnOff6 = "m_olbl_OnOff6";
        public const string LabelOnOff7 = "m_olbl_OnOff7";
        public const string LabelOnOff8 = "m_olbl_OnOff8";
        /// <summary>
        /// Action labels, one per row, matching the ComboBoxAction members by digit.
        /// </summary>
        public const string LabelAction1 = "m_olbl_Action1";
        public const string LabelAction2 = "m_olbl_Action2";
        public const string LabelAction3 = "m_olbl_Action3";
        public const string LabelAction4 = "m_olbl_Action4";
        public const string LabelAction5 = "m_olbl_Action5";
        public const string LabelAction6 = "m_olbl_Action6";
        public const string LabelAction7 = "m_olbl_Action7";
        public const string LabelAction8 = "m_olbl_Action8";

        /// <summary>
        /// One group box per row; these use lowercase groupBox before the digit and share the
        /// m_ogrp_ prefix with PersonalizedMenuContainerPanel.
        /// </summary>
        public const string GroupBox1 = "m_ogrp_groupBox1";
        public const string GroupBox2 = "m_ogrp_groupBox2";
        public const string GroupBox3 = "m_ogrp_groupBox3";
        public const string GroupBox4 = "m_ogrp_groupBox4";
        public const string GroupBox5 = "m_ogrp_groupBox5";
        public const string GroupBox6 = "m_ogrp_groupBox6";
        public const string GroupBox7 = "m_ogrp_groupBox7";
        public const string GroupBox8 = "m_ogrp_groupBox8";

        /// <summary>
        /// Copy-row buttons, one per row; a ninth row would need a new member here and in each of
        /// the other numbered groups.
        /// </summary>
        public const string ButtonCopyRow1 = "m_obtn_copyRowButton1";
        public const string ButtonCopyRow2 = "m_obtn_copyRowButton2";
        public const string ButtonCopyRow3 = "m_obtn_copyRowButton3";
        public const string ButtonCopyRow4 = "m_obtn_copyRowButton4";
        public const string ButtonCopyRow5 = "m_obtn_copyRowButton5";
        public const string ButtonCopyRow6 = "m_obtn_copyRowButton6";
        public const string ButtonCopyRow7 = "m_obtn_copyRowButton7";
        public const string ButtonCopyRow8 = "m_obtn_copyRowButton8";

        /// <summary>
        /// Validate buttons, one per row, written with lowercase validateButton before the digit.
        /// </summary>
        public const string ButtonValidate1 = "m_obtn_validateButton1";
        public const string ButtonValidate2 = "m_obtn_validateButton2";
        public const string ButtonValidate3 = "m_obtn_validateButton3";
        public const string ButtonValidate4 = "m_obtn_validateButton4";
        public const string ButtonValidate5 = "m_obtn_validateButton5";
        public const string ButtonValidate6 = "m_obtn_validateButton6";
        public const string ButtonValidate7 = "m_obtn_validateButton7";
        public const string ButtonValidate8 = "m_obtn_validateButton8";

        /// <summary>
        /// Pick-one buttons, one per row, written with lowercase pickOneButton before the digit.
        /// </summary>
        public const string ButtonPickOne1 = "m_obtn_pickOneButton1";
        public const string ButtonPickOne2 = "m_obtn_pickOneButton2";
        public const string ButtonPickOne3 = "m_obtn_pickOneButton3";
        public const string ButtonPickOne4 = "m_obtn_pickOneButton4";
        public const string ButtonPickOne5 = "m_obtn_pickOneButton5";
        public const string ButtonPickOne6 = "m_obtn_pickOneButton6";
        public const string ButtonPickOne7 = "m_obtn_pickOneButton7";
        public const string ButtonPickOne8 = "m_obtn_pickOneButton8";

        /// <summary>
        /// Each value is SubAddress with its asterisk replaced by the row digit; row 5, for
        /// example, gives m_otxti_subAddressTextBox5.
        /// </summary>
        public const string TextBoxSubAddress1 = "m_otxti_subAddressTextBox1";
        public const string TextBoxSubAddress2 = "m_otxti_subAddressTextBox2";
        public const string TextBoxSubAddress3 = "m_otxti_subAddressTextBox3";
        public const string TextBoxSubAddress4 = "m_otxti_subAddressTextBox4";
        public const string TextBoxSubAddress5 = "m_otxti_subAddressTextBox5";
        public const string TextBoxSubAddress6 = "m_otxti_subAddressTextBox6";
        public const string TextBoxSubAddress7 = "m_otxti_subAddressTextBox7";
        public const string TextBoxSubAddress8 = "m_otxti_subAddressTextBox8";

        /// <summary>
        /// Each value is Address with its asterisk replaced by the row digit; row 2 gives
        /// m_otxti_addressTextBox2.
        /// </summary>
        public const string TextBoxAddress1 = "m_otxti_addressTextBox1";
        public const string TextBoxAddress2 = "m_otxti_addressTextBox2";
        public const string TextBoxAddress3 = "m_otxti_addressTextBox3";
        public const string TextBoxAddress4 = "m_otxti_addressTextBox4";
        public const string TextBoxAddress5 = "m_otxti_addressTextBox5";
        public const string TextBoxAddress6 = "m_otxti_addressTextBox6";
        public const string TextBoxAddress7 = "m_otxti_addressTextBox7";
        public const string TextBoxAddress8 = "m_otxti_addressTextBox8";
        
        /// <summary>
        /// Each value is TargetComboBoxName with its asterisk replaced by the row digit; row 6
        /// gives m_ocmb_TargetComboBox6.
        /// </summary>
        public const string ComboBoxTarget1 = "m_ocmb_TargetComboBox1";
        public const string ComboBoxTarget2 = "m_ocmb_TargetComboBox2";
        public const string ComboBoxTarget3 = "m_ocmb_TargetComboBox3";
        public const string ComboBoxTarget4 = "m_ocmb_TargetComboBox4";
        public const string ComboBoxTarget5 = "m_ocmb_TargetComboBox5";
        public const string ComboBoxTarget6 = "m_ocmb_TargetComboBox6";
        public const string ComboBoxTarget7 = "m_ocmb_TargetComboBox7";
        public const string ComboBoxTarget8 = "m_ocmb_TargetComboBox8";

        /// <summary>
        /// Each value is OnOffComboBoxName with its asterisk replaced by the row digit; row 7 gives
        /// m_ocmb_OnOffComboBox7.
        /// </summary>
        public const string ComboBoxOnOff1 = "m_ocmb_OnOffComboBox1";
        public const string ComboBoxOnOff2 = "m_ocmb_OnOffComboBox2";
        public const string ComboBoxOnOff3 = "m_ocmb_OnOffComboBox3";
        public const string ComboBoxOnOff4 = "m_ocmb_OnOffComboBox4";
        public const string ComboBoxOnOff5 = "m_ocmb_OnOffComboBox5";
        public const string ComboBoxOnOff6 = "m_ocmb_OnOffComboBox6";
        public const string ComboBoxOnOff7 = "m_ocmb_OnOffComboBox7";
        public const string ComboBoxOnOff8 = "m_ocmb_OnOffComboBox8";

        /// <summary>
        /// Each value is ActionComboBoxName with its asterisk replaced by the row digit; row 1
        /// gives m_ocmb_ActionComboBox1.
        /// </summary>
        public const string ComboBoxAction1 = "m_ocmb_ActionComboBox1";
        public const string ComboBoxAction2 = "m_ocmb_ActionComboBox2";
        public const string ComboBoxAction3 = "m_ocmb_ActionComboBox3";
        public const string ComboBoxAction4 = "m_ocmb_ActionComboBox4";
        public const string ComboBoxAction5 = "m_ocmb_ActionComboBox5";
        public const string ComboBoxAction6 = "m_ocmb_ActionComboBox6";
        public const string ComboBoxAction7 = "m_ocmb_ActionComboBox7";
        public const string ComboBoxAction8 = "m_ocmb_ActionComboBox8";

        /// <summary>
        /// Clear-row buttons write ClearRow with a capital C and no Button suffix, unlike the
        /// copyRowButton, validateButton and pickOneButton names above.
        /// </summary>
        public const string ButtonClearRow1 = "m_obtn_ClearRow1";
        public const string ButtonClearRow2 = "m_obtn_ClearRow2";
        public const string ButtonClearRow3 = "m_obtn_ClearRow3";
        public const string ButtonClearRow4 = "m_obtn_ClearRow4";
        public const string ButtonClearRow5 = "m_obtn_ClearRow5";
        public const string ButtonClearRow6 = "m_obtn_ClearRow6";
        public const string ButtonClearRow7 = "m_obtn_ClearRow7";
        public const string ButtonClearRow8 = "m_obtn_ClearRow8";

        /// <summary>
        /// The member name says CopyFromOperator while its value says ImportOperator, so search by
        /// the value when matching it to a control.
        /// </summary>
        public const string ButtonCopyFromOperator = "m_obtn_ImportOperator";
        /// <summary>
        /// ButtonAddRow names a single control for the whole form rather than one per row.
        /// </summary>
        public const string ButtonAddRow = "m_obtn_AddRow";
        /// <summary>
        /// Dialog buttons for the whole form; their values use lowercase words after m_obtn_,
        /// unlike ButtonAddRow and ButtonCopyFromOperator.
        /// </summary>
        public const string ButtonOk = "m_obtn_ok";
        public const string ButtonCancel = "m_obtn_cancel";
        public const string ButtonHelp = "m_obtn_help";
        public const string ButtonSecurity = "m_obtn_security";
        #endregion
    }
}
