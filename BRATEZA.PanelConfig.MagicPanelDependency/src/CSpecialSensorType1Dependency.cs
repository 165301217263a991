/*
 * Adds checks specific to this sensor type on top of the value checks of the base sensor
 * dependency. Each failed rule appends a heading and a "property -> message" line to the error
 * list and makes the result true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CSpecialSensorType1Dependency : CSensorDependency
    {
        public CSpecialSensorType1Dependency(IEnvironment Env) : base(Env)
        {
        }
        /// <summary>
        /// A base error returns at once, so these rules run only on input the base accepted. If
        /// _oContinueAcousticDuringFireCheckBox is checked, a minimum day alarm time of 0 fails.
        /// For the cross detector type, an editable day time above 60 fails and an editable night
        /// time below 60 fails. Example: day 75 and night 45 under the cross type give two errors
        /// and four list entries.
        /// </summary>
        public override bool CheckForCorrectValues(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oPropertyNumbersWhichProducedAnError, SortedList oControlPropertyMapping, SortedList oControlList)
        {
            string _sCurrentDetectorType;
            string _sCrossDetectorTypeForSensorType1;
            TextBox _oMinimumAlarmTimeDayTextBox;
            TextBox _oMinimumAlarmTimeNightTextBox;
            CheckBox _oContinueAcousticDuringFireCheckBox;
            bool bIsErrorOccured = false;
            bIsErrorOccured = base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, oPropertyNumbersWhichProducedAnError, oControlPropertyMapping, oControlList);

            if (bIsErrorOccured)
            {
                return true;
            }
            // Without both control lists none of these rules run, and false is returned.
            if ((oControlList != null) && (oControlPropertyMapping != null))
            {
                _oMinimumAlarmTimeDayTextBox = (TextBox)oControlList["m_otxti_rr20018"];
                _oMinimumAlarmTimeNightTextBox = (TextBox)oControlList["m_otxti_rr20019"];
                _oContinueAcousticDuringFireCheckBox = (CheckBox)oControlList["m_ochk_rr20048"];
                // The detector type is read from a node found from the current one through the
                // helper, not from the current node itself.
                _sCurrentDetectorType = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, m_oEnv.GetResource(60500), true).GetPropertyValue(m_oEnv.GetResource(20004));

                if (m_oEnv.IsPanel_2_7_And_Above == true)
                {
                    // The cross type is the second comma field of the second semicolon segment of
                    // a resource string; which resource is used depends on the panel version flag.
                    _sCrossDetectorTypeForSensorType1 = m_oEnv.GetResource(94377).Split(';')[1].Split(',')[1];
                }
                else
                {
                    _sCrossDetectorTypeForSensorType1 = m_oEnv.GetResource(91004).Split(';')[1].Split(',')[1];
                }

                string _sPropertyDescription;
                if (_oContinueAcousticDuringFireCheckBox.Checked)
                {
                    // Unlike the cross-type rules, this rule does not check whether the day text
                    // box is enabled or read-only.
                    if (CBasicHelperClass.ConvertToInt(_oMinimumAlarmTimeDayTextBox.Text) == 0)
                    {
                        _sPropertyDescription = m_oDisplayNamePropertyNameMapping[m_oEnv.GetResource(20018)].ToString();
                        oPropertyNumbersWhichProducedAnError.Add(m_oEnv.GetResource(90074));
                        oPropertyNumbersWhichProducedAnError.Add(_sPropertyDescription + " -> " + m_oEnv.GetResource(90071) + "1");
                        bIsErrorOccured = true;
                    }
                    else
                    {
                        // Sets false explicitly; no error can have been recorded before this
                        // point.
                        bIsErrorOccured = false;
                    }
                }

                if (_sCurrentDetectorType == _sCrossDetectorTypeForSensorType1)
                {
                    // Checked only when the box is editable; a value of exactly 60 passes both the
                    // day and the night limit.
                    if ((_oMinimumAlarmTimeDayTextBox.Enabled) && !(_oMinimumAlarmTimeDayTextBox.ReadOnly) && (CBasicHelperClass.ConvertToInt(_oMinimumAlarmTimeDayTextBox.Text) > 60))
                    {
                        _sPropertyDescription = m_oDisplayNamePropertyNameMapping[m_oEnv.GetResource(20018)].ToString();
                        oPropertyNumbersWhichProducedAnError.Add(m_oEnv.GetResource(90074));
                        oPropertyNumbersWhichProducedAnError.Add(_sPropertyDescription + " -> " + m_oEnv.GetResource(10253));
                        bIsErrorOccured = true;
                    }

                    if ((_oMinimumAlarmTimeNightTextBox.Enabled) && !(_oMinimumAlarmTimeNightTextBox.ReadOnly) && (CBasicHelperClass.ConvertToInt(_oMinimumAlarmTimeNightTextBox.Text) < 60))
                    {
                        _sPropertyDescription = m_oDisplayNamePropertyNameMapping[m_oEnv.GetResource(20019)].ToString();
                        oPropertyNumbersWhichProducedAnError.Add(m_oEnv.GetResource(90074));
                        oPropertyNumbersWhichProducedAnError.Add(_sPropertyDescription + " -> " + m_oEnv.GetResource(10254));
                        bIsErrorOccured = true;
                    }
                }
            }
            return bIsErrorOccured;
        }

    }
}
