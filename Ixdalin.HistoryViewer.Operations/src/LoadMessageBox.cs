/*
 * Shows a check-box message box after a file is loaded and, if the box is ticked, stores the
 * user's answer in shared preference settings. Each ShowMessageBox overload saves the base
 * dialog's result in m_oResult and then calls PerformCheckBoxOperation, which reads that field, so
 * the result must be saved first. The settings object is looked up through the observer and is
 * created and attached there if it is missing. When the form loads, OnLoad rearranges the tab
 * order and accept button through SetDefaultButton, always using the Button3 layout.
 */
using System;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.ControlLibrary.MessageBox;
using Ixdalin.HistoryViewer.Data;

namespace Ixdalin.HistoryViewer.Operations
{
    /// <summary>
    /// Class handles message box that appers after the file is loaded
    /// </summary>
    public class LoadMessageBox : CheckedMessageBox
    {
        /// <summary>
        /// Selects which pair of preference flags PerformCheckBoxOperation updates; error types
        /// other than the three it checks change nothing.
        /// </summary>
        private ValidationErrors m_oErrorType;
        private CObserver        m_oObserver;
        /// <summary>
        /// Holds the last result from the base dialog and is None until an overload returns.
        /// PerformCheckBoxOperation compares it with Yes.
        /// </summary>
        private DialogResult     m_oResult;

        ///<summary>
        /// Constructor
        /// </summary>
        public LoadMessageBox(ValidationErrors oErrorType, CObserver oObs)
        {
            m_oErrorType = oErrorType;
            m_oObserver  = oObs;
            m_oResult    = DialogResult.None;
            // Button1 is the accept button from construction, and SetDefaultButton assigns it
            // again during OnLoad.
            AcceptButton = m_oCmdButton1;
        }

        ///<summary>
        /// Handle check box operations
        /// </summary>
        private void PerformCheckBoxOperation()
        {
            // The settings are shared under a fixed name; the as-cast gives null if the entry is
            // absent or is of another type.
            CPreferencesWindowSettings oPreferencesWindowSettings = m_oObserver.GetData(CPreference.PreferencesWindowSettingsName) as CPreferencesWindowSettings;

            if (null == oPreferencesWindowSettings)
            {
                // Attaching the instance lets later readers of the observer get this same settings
                // object, and this happens even when the check box is not ticked.
                oPreferencesWindowSettings = CPreferencesWindowSettings.GetInstance();
                m_oObserver.AttachData(CPreference.PreferencesWindowSettingsName, oPreferencesWindowSettings);
            }

            // Settings change only when the box is ticked; otherwise they keep their current
            // values.
            if (m_oCheckBox.Checked == true)
            {
                if (ValidationErrors.MissingAttribute == m_oErrorType)
                {
                    // The Auto flag is true only for Yes; No, Cancel or None all store false.
                    // Clearing the Ask flag alongside it records that the answer was remembered.
                    oPreferencesWindowSettings.AutoLoadMissingAttrib = (DialogResult.Yes == m_oResult);
                    oPreferencesWindowSettings.AskMissingAttrib      = false;
                }
                else if (ValidationErrors.UnknownAttribute == m_oErrorType)
                {
                    oPreferencesWindowSettings.AutoLoadUnknownAttrib = (DialogResult.Yes == m_oResult);
                    oPreferencesWindowSettings.AskUnknownAttrib = false;
                }
                else if (ValidationErrors.ApplyFilter == m_oErrorType)
                {
                    oPreferencesWindowSettings.AutoApplyFilter = (DialogResult.Yes == m_oResult);
                    oPreferencesWindowSettings.AskApplyFilter  = false;
                }
            }
        }

        public override DialogResult ShowMessageBox(string sText)
        {
            // Storing the result before the call is required because PerformCheckBoxOperation
            // takes no parameter and reads m_oResult.
            m_oResult = base.ShowMessageBox(sText);
            PerformCheckBoxOperation();
            return m_oResult;
        }

        public override DialogResult ShowMessageBox(string sText, string sCaption)
        {
            m_oResult = base.ShowMessageBox(sText, sCaption);
            PerformCheckBoxOperation();
            return m_oResult;
        }

        public override DialogResult ShowMessageBox(string sText, string sCaption, string sCheckBoxText)
        {
            m_oResult = base.ShowMessageBox(sText, sCaption, sCheckBoxText);
            PerformCheckBoxOperation();
            return m_oResult;
        }

        /// <summary>
        /// This overload does not override a base method. It first writes the icon and the button
        /// set into base state and then delegates to the three-string overload, so the icon and
        /// buttons must be set before that call.
        /// </summary>
        public DialogResult ShowMessageBox(string sText, string sCaption, string sCheckBoxText, MessageBoxButtons oButtons, MessageBoxIcon oIcon)
        {
            m_oMessageBoxIcon = oIcon;
            ChoseButtons(oButtons);
            m_oResult = base.ShowMessageBox(sText, sCaption, sCheckBoxText);
            PerformCheckBoxOperation();
            return m_oResult;
        }

        public override DialogResult ShowMessageBox(string sText, string sCaption, string sCheckBoxText, MessageBoxDefaultButton oMessageBoxDefaultButton)
        {
            m_oResult = base.ShowMessageBox(sText, sCaption, sCheckBoxText, oMessageBoxDefaultButton);
            PerformCheckBoxOperation();
            return m_oResult;
        }

        public override DialogResult ShowMessageBox(string sText, string sCaption, string sCheckBoxText, MessageBoxDefaultButton oMessageBoxDefaultButton, MessageBoxOptions oMessageBoxDefaultOptions)
        {
            m_oResult = base.ShowMessageBox(sText, sCaption, sCheckBoxText, oMessageBoxDefaultButton, oMessageBoxDefaultOptions);
            PerformCheckBoxOperation();
            return m_oResult;
        }

        public override DialogResult ShowMessageBox(string sText, string sCaption, MessageBoxDefaultButton oMessageBoxDefaultButton)
        {
            m_oResult = base.ShowMessageBox(sText, sCaption, oMessageBoxDefaultButton);
            PerformCheckBoxOperation();
            return m_oResult;
        }

        public override DialogResult ShowMessageBox(string sText, string sCaption, MessageBoxDefaultButton oMessageBoxDefaultButton, MessageBoxOptions oMessageBoxDefaultOptions)
        {
            m_oResult = base.ShowMessageBox(sText, sCaption, oMessageBoxDefaultButton, oMessageBoxDefaultOptions);
            PerformCheckBoxOperation();
            return m_oResult;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Button3 is hard-coded, so the Button1 and Button2 cases in SetDefaultButton are
            // never reached from this class.
            SetDefaultButton(MessageBoxDefaultButton.Button3);
        }

        private void SetDefaultButton(MessageBoxDefaultButton oMessageBoxDefaultButton)
        {
            // Each case sets AcceptButton, the tab order and, depending on NoDefaultButtonSetting,
            // the focus, based on which buttons are enabled.
            switch (oMessageBoxDefaultButton)
            {
                // The highest-numbered enabled button becomes the accept button at tab index 0,
                // and the remaining buttons follow in descending order. For example, if button3 is
                // disabled and button2 is enabled, button2 gets index 0 and button1 gets index 1.
                case MessageBoxDefaultButton.Button1:
                    {
                        if (m_oCmdButton3.Enabled == true)
                        {
                            m_oCmdButton3.TabIndex = 0;
                            m_oCmdButton2.TabIndex = 1;
                            m_oCmdButton1.TabIndex = 2;
                            AcceptButton           = m_oCmdButton3;

                            // Focus moves only when NoDefaultButtonSetting is false; the accept
                            // button and tab order are set in either case.
                            if (false == NoDefaultButtonSetting)
                            {
                                m_oCmdButton3.Focus();
                            }

                        }
                        else if (m_oCmdButton2.Enabled == true)
                        {
                            m_oCmdButton2.TabIndex = 0;
                            m_oCmdButton1.TabIndex = 1;
                            AcceptButton           = m_oCmdButton2;

                            if (false == NoDefaultButtonSetting)
                            {
                                m_oCmdButton2.Focus();
                            }

                        }
                        else if (m_oCmdButton1.Enabled == true)
                        {
                            m_oCmdButton1.TabIndex = 0;
                            AcceptButton = m_oCmdButton1;

                            if (false == NoDefaultButtonSetting)
                            {
                                m_oCmdButton1.Focus();
                            }

                        }

                        break;
                    }
                // With all three buttons enabled, button2 is the accept button, and the tab order
                // is 2, then 1, then 3. If button3 is disabled but button2 is enabled, button1
                // becomes the accept button at index 0 and button2 is at index 1. If neither is
                // enabled, nothing changes.
                case MessageBoxDefaultButton.Button2:
                    {
                        if (m_oCmdButton3.Enabled == true)
                        {
                            m_oCmdButton3.TabIndex = 2;
                            m_oCmdButton2.TabIndex = 0;
                            m_oCmdButton1.TabIndex = 1;
                            AcceptButton           = m_oCmdButton2;

                            if (false == NoDefaultButtonSetting)
                            {
                                m_oCmdButton2.Focus();
                            }

                        }
                        else if (m_oCmdButton2.Enabled == true)
                        {
                            m_oCmdButton2.TabIndex = 1;
                            m_oCmdButton1.TabIndex = 0;
                            AcceptButton = m_oCmdButton1;

                            if (false == NoDefaultButtonSetting)
                            {
                                m_oCmdButton1.Focus();
                            }

                        }

                        break;
                    }
                // Button1 is always the accept button and first in tab order, whichever buttons
                // are enabled.
                case MessageBoxDefaultButton.Button3:
                    {
                        AcceptButton = m_oCmdButton1;
                        m_oCmdButton1.TabIndex = 0;

                        if (false == NoDefaultButtonSetting)
                        {
                            m_oCmdButton1.Focus();
                        }


                        // The remaining enabled buttons follow button1 with button3 before
                        // button2. For example, if buttons 1 and 2 are enabled and button3 is
                        // disabled, button1 is at index 0 and button2 is at index 1.
                        if (m_oCmdButton3.Enabled == true)
                        {
                            m_oCmdButton3.TabIndex = 1;

                            if (m_oCmdButton2.Enabled == true)
                            {
                                m_oCmdButton2.TabIndex = 2;
                            }
                        }
                        else if (m_oCmdButton2.Enabled == true)
                        {
                            // Reached only when button3 is disabled, so button2 takes the slot
                            // right after button1.
                            m_oCmdButton2.TabIndex = 1;
                        }

                        break;
                    }
            }
        }
    }
}
