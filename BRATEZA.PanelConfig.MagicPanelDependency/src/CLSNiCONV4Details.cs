/*
 * Sets up a detector-zone dialog for a given detector type number. FillUpDialog shows or hides the
 * alarm-resistor group box, writes per-type default values into the text boxes and check boxes it
 * is given, and enables or disables each control. It works in two stages: a switch on the type
 * writes the defaults, then a shared block for every non-zero type overrides the enable states
 * depending on whether calibration is set per zone. The bDoNotSetParameters flag keeps most stored
 * values, but not all of them, while still refreshing the enable states. IsWireEnabled reuses
 * FillUpDialog with throwaway controls only to read back whether the four-wire check box ends up
 * enabled.
 */
using System;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Holds no state of its own, so one instance can serve any number of dialogs, and each call
    /// works only on the controls passed to it.
    /// </summary>
    public class CLSNiCONV4Details
    {
        /// <summary>
        /// Alarm-resistor text used for types 0, 12, 13 and 14; every other type writes its own
        /// literal value.
        /// </summary>
        const string AlramResistorDefault = "800";
        ////---------------------------------------------------------------
        ////-Constructor
        ////---------------------------------------------------------------

        public CLSNiCONV4Details()
        {
        }

        ////---------------------------------------------------------------
        ////-Function to update the control depending on the detector type
        ////---------------------------------------------------------------

        public void FillUpDialog(int iDetectorType, TextBox oCurrentConsumption, TextBox oAlramResistor, CheckBox oFourWire, CheckBox oCleanMe, CheckBox oAlarmOnShort, TextBox oCalibrationValue, TextBox oNoOfDetectors, CheckBox oTwoDetectorDependency, CheckBox oAutomaticDetectors, bool bUseCalibrationValueByZone, bool bDoNotSetParameters)
        {
            // The alarm-resistor text box's parent is treated as the group box holding the
            // resistor settings. If the parent is some other kind of control, the hard cast
            // throws, and the catch turns that into no group box, so the visibility step is
            // skipped. A text box with no parent also yields null.
            GroupBox oGB = null;
            if (oAlramResistor != null)
            {
                try
                {
                    oGB = (GroupBox)oAlramResistor.Parent;
                }
                catch (Exception)
                {
                    oGB = null;
                }
            }
            try
            {
                if (oGB != null)
                {
                    // Types 12, 13 and 14 hide the whole group, and every other type shows it
                    // again, so switching back from one of these types restores it.
                    if (iDetectorType == 12 || iDetectorType == 13 || iDetectorType == 14)
                    {
                        oGB.Visible = false;
                    }
                    else
                    {
                        oGB.Visible = true;
                    }
                }
            }
            catch (Exception)
            {
            }

            // Disabled up front. Only types 0 and 14 set it enabled again below, so every other
            // type, including numbers with no case, leaves it disabled.
            oAutomaticDetectors.Enabled = false;

            // Each case writes one type's defaults. A number with no case (negative or above 22)
            // writes nothing here but still goes through the non-zero block after the switch.
            switch (iDetectorType)
            {
                    ////OPTICAL_DETECT
                case 0:
                    // For type 0, every value write is guarded by bDoNotSetParameters, so
                    // reopening a dialog with that flag set keeps the stored values and only
                    // refreshes the enable states.
                    if (!bDoNotSetParameters)
                    {
                        oCurrentConsumption.Text = "0";
                        oAlramResistor.Text = AlramResistorDefault;
                        oFourWire.Checked = false;
                        oCleanMe.Checked = false;
                        oAlarmOnShort.Checked = false;                        
                        oAutomaticDetectors.Checked = true;
                    }
                                        
                    // With calibration per zone, the calibration value is editable while current
                    // consumption, detector count and two-detector dependency are locked, the
                    // count is forced to 0 and the dependency is unchecked. Without it the reverse
                    // holds and the count defaults to 5, matching the non-zero block after the
                    // switch.
                    if (bUseCalibrationValueByZone == true)
                    {
                        oFourWire.Enabled = true;
                        oCleanMe.Enabled = true;
                        oAlarmOnShort.Enabled = true;
                        oAlramResistor.Enabled = true;
                        oCalibrationValue.Enabled = true;
                        oCurrentConsumption.Enabled = false;

                        if (!bDoNotSetParameters)
                        {
                            oNoOfDetectors.Text = "0";
                        }

                        oNoOfDetectors.Enabled = false;

                        if (!bDoNotSetParameters)
                        {
                            oTwoDetectorDependency.Checked = false;
                        }

                        oTwoDetectorDependency.Enabled = false;
                    }
                    else
                    {
                        oAlarmOnShort.Enabled = true;
                        oCleanMe.Enabled = true;
                        oFourWire.Enabled = true;
                        oAlramResistor.Enabled = true;
                        oCurrentConsumption.Enabled = true;

                        if (!bDoNotSetParameters)
                        {
                            oNoOfDetectors.Text = "5";
                        }

                        oNoOfDetectors.Enabled = true;

                        if (!bDoNotSetParameters)
                        {
                            oCalibrationValue.Text = "0";
                        }

                        oCalibrationValue.Enabled = false;

                        
                        if (!bDoNotSetParameters)
                        {
                            oTwoDetectorDependency.Checked = false;
                        }

                        oTwoDetectorDependency.Enabled = true;
                    }

                    // Type 0 is one of only two types that finish with the automatic-detectors box
                    // enabled; the other is type 14.
                    oAutomaticDetectors.Enabled = true;

                    break;

                    ////HEAT_DIFF_NOT_MARINE
                case 1:
                    // From type 1 on, the consumption and resistor texts and most check states are
                    // written even when bDoNotSetParameters is true. Only the guarded lines in
                    // cases 14 to 21 and the block after the switch respect the flag.
                    oCurrentConsumption.Text = "100";
                    oAlramResistor.Text = "950";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    // Clean-me is disabled and unchecked for every listed type except 0, which
                    // enables it.
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;                    
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////HEAT_STATIC_NOT_MARINE
                case 2:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "910";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;                    
                    // Types 2, 3 and 10 are the only cases that leave automatic detectors
                    // unchecked; every other listed type checks it, type 14 only when parameters
                    // may be written.
                    oAutomaticDetectors.Checked = false;
                    break;

                    ////HEAT_STATIC_MULTISENSOR_NOT_MARINE
                case 3:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "620";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = false;
                    break;

                    ////IR_MULTISENSOR
                case 4:
                    oCurrentConsumption.Text = "40";
                    oAlramResistor.Text = "1350";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;                    
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////OPTICAL_FLAME
                case 5:
                    oCurrentConsumption.Text = "25";
                    oAlramResistor.Text = "1350";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;                    
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////OPTICAL_MULTISENSOR
                case 6:
                    oCurrentConsumption.Text = "40";
                    oAlramResistor.Text = "1350";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;                    
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////SMOKE_HEAT_MULTISENSOR
                case 7:
                    oCurrentConsumption.Text = "140";
                    oAlramResistor.Text = "1000";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////HEAT_F_MULTISD_NOT_MARINE
                case 8:
                    oCurrentConsumption.Text = "70";
                    oAlramResistor.Text = "820";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////HEAT_C_MULTISD_NOT_MARINE
                case 9:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "820";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;                    
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////SENSITRON SL-951R-S
                case 10:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "910";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = false;
                    break;

                    ////FIREXTEK (RESISTANCE - 795 OHM)
                case 11:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "795";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////OPT_BS_DET_LINEAR
                case 12:
                    oCurrentConsumption.Text = "20";
                    oAlramResistor.Text = AlramResistorDefault;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    // The linear types 12 and 13 lock both automatic detectors (checked) and
                    // four-wire. Type 12 forces four-wire on and type 13 forces it off, and the
                    // non-zero block later keeps four-wire locked for both.
                    oAutomaticDetectors.Enabled = false;
                    oAutomaticDetectors.Checked = true;
                    oFourWire.Enabled = false;
                    oFourWire.Checked = true;
                    break;

                    ////OPT_HT_DIFF_DET_LINEAR
                case 13:
                    oCurrentConsumption.Text = "100";
                    oAlramResistor.Text = AlramResistorDefault;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Enabled = false;
                    oAutomaticDetectors.Checked = true;
                    oFourWire.Enabled = false;
                    oFourWire.Checked = false;
                    break;

                    ////OPT_HT_VDIFF50_DET_LINEAR
                case 14:
                    oCurrentConsumption.Text = "500";
                    oAlramResistor.Text = AlramResistorDefault;
                    // Type 14 keeps automatic detectors enabled and presets the four-wire and
                    // automatic check states only when parameters may be written. Its four-wire
                    // enable here is turned off by the non-zero block and then turned back on by
                    // the type 14 check at the end.
                    oFourWire.Enabled = true;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Enabled = true;
                    if (!bDoNotSetParameters)
                    {
                        oFourWire.Checked = false;
                        oAutomaticDetectors.Checked = true;
                    }
                    
                    break;

                    ////OPT_SD_DET_LINEAR_50
                case 15:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "820";
                    // Cases 15 to 21 enable four-wire here, but the non-zero block after the
                    // switch disables it again. For these types the box ends checked, unless the
                    // flag is set, yet locked; for example, IsWireEnabled with type 15 returns
                    // false.
                    oFourWire.Enabled = true;
                    if (!bDoNotSetParameters)
                    {
                        oFourWire.Checked = true;
                    }

                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////OPT_SD_DET_LINEAR_75
                case 16:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "820";
                    oFourWire.Enabled = true;
                    if (!bDoNotSetParameters)
                    {
                        oFourWire.Checked = true;
                    }

                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////OPT_SD_DET_LINEAR_100
                case 17:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "820";
                    oFourWire.Enabled = true;
                    if (!bDoNotSetParameters)
                    {
                        oFourWire.Checked = true;
                    }

                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////OPT_SD_DET_LINEAR_125
                case 18:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "820";
                    oFourWire.Enabled = true;
                    if (!bDoNotSetParameters)
                    {
                        oFourWire.Checked = true;
                    }

                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////OPT_SD_DET_LINEAR_150
                case 19:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "820";
                    oFourWire.Enabled = true;
                    if (!bDoNotSetParameters)
                    {
                        oFourWire.Checked = true;
                    }

                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////OPT_SD_DET_LINEAR_200
                case 20:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "820";
                    oFourWire.Enabled = true;
                    if (!bDoNotSetParameters)
                    {
                        oFourWire.Checked = true;
                    }

                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = true;
                    break;

                    ////IR_SD_DET_LINEAR
                case 21:
                    oCurrentConsumption.Text = "0";
                    oAlramResistor.Text = "680";
                    oFourWire.Enabled = true;
                    if (!bDoNotSetParameters)
                    {
                        oFourWire.Checked = true;
                    }

                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = true;
                    break;

                // Type 22 carries no label here. It is the value SetDetectorTypeProperty in
                // CLSNiConvDependency substitutes for types 12 to 14 on panels reporting 2.7 and
                // above.
                case 22:
                    oCurrentConsumption.Text = "100";
                    oAlramResistor.Text = "820";
                    oFourWire.Checked = false;
                    oCleanMe.Checked = false;
                    oCleanMe.Enabled = false;
                    oAlarmOnShort.Checked = false;
                    oAutomaticDetectors.Checked = true;
                    break;
            }

            // Every non-zero type, known or not, locks alarm-on-short, four-wire, alarm resistor
            // and current consumption, which overrides any enable set inside the switch.
            if (iDetectorType != 0)
            {
                //// Not Analog
                if (bUseCalibrationValueByZone == true)
                {
                    // Calibration per zone: besides the locks, consumption and detector count are
                    // reset to 0 and two-detector dependency is cleared and locked, mirroring the
                    // type 0 branch.
                    oAlarmOnShort.Enabled = false;
                    oFourWire.Enabled = false;
                    oAlramResistor.Enabled = false;

                    if (!bDoNotSetParameters)
                    {
                        // This overwrites the consumption written by the switch; for example, type
                        // 1's "100" becomes "0" unless bDoNotSetParameters is set.
                        oCurrentConsumption.Text = "0";
                    }

                    oCurrentConsumption.Enabled = false;

                    if (!bDoNotSetParameters)
                    {
                        oNoOfDetectors.Text = "0";
                    }

                    oNoOfDetectors.Enabled = false;
                    oCalibrationValue.Enabled = true;

                    
                    if (!bDoNotSetParameters)
                    {
                        oTwoDetectorDependency.Checked = false;
                    }

                    oTwoDetectorDependency.Enabled = false;
                }
                else
                {
                    // Without calibration per zone, the detector count defaults to 5 and stays
                    // editable, the calibration value is reset to 0 and locked, and two-detector
                    // dependency stays editable but unchecked.
                    oAlarmOnShort.Enabled = false;
                    oFourWire.Enabled = false;
                    oAlramResistor.Enabled = false;
                    oCurrentConsumption.Enabled = false;

                    if (!bDoNotSetParameters)
                    {
                        oNoOfDetectors.Text = "5";
                    }

                    oNoOfDetectors.Enabled = true;

                    if (!bDoNotSetParameters)
                    {
                        oCalibrationValue.Text = "0";
                    }

                    oCalibrationValue.Enabled = false;

                    
                    if (!bDoNotSetParameters)
                    {
                        oTwoDetectorDependency.Checked = false;
                    }

                    oTwoDetectorDependency.Enabled = true;
                }

                // Type 14 is the only non-zero type whose four-wire box ends enabled, so it and
                // type 0 are the only types for which IsWireEnabled returns true.
                if (iDetectorType == 14)
                {
                    oFourWire.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Checks whether the FourWire Wiring has to be enabled or not
        /// for the given detector type.
        /// </summary>
        /// <param name="oZonePort">Zone Port Node</param>
        /// <param name="ochk_Wire">Wire Check Box</param>
        /// <param name="iDetectorType">Detector type</param>
        /// <returns>True if the wire check box is enabled</returns>
        public bool IsWireEnabled(IConfigurationNode oZonePort, CheckBox ochk_Wire, int iDetectorType)
        {
            // Throwaway controls stand in for every argument except the wire box, with one text
            // box and one check box passed for several parameters at once. Because the new text
            // box has no parent, the group-box step finds nothing to hide or show.
            TextBox oTBTemp = new TextBox();
            CheckBox oCBTemp = new CheckBox();
            // Both flags are false, meaning calibration is not per zone and parameters are
            // written. Besides setting Enabled, this also overwrites ochk_Wire.Checked with the
            // type's default: checked for type 15, unchecked for type 1.
            this.FillUpDialog(iDetectorType, oTBTemp, oTBTemp, ochk_Wire, oCBTemp, oCBTemp, oTBTemp, oTBTemp, oCBTemp, oCBTemp, false, false);
            // Reads back the enable state FillUpDialog left: true for types 0 and 14, false for
            // every other number.
            return ochk_Wire.Enabled;            
        }
    }
}
