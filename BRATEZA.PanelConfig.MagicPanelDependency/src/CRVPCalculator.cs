/*
 * Computes supervision values for a detector line that ends at an end-of-line node: a resistance
 * R, a supervision voltage V, a load power P, a maximum current IMax and a creep threshold
 * CreepIMax, plus the largest detector count a line supports. Each of the three CalculateValues
 * overloads finds the line-supervision node, picks a minimum voltage from its grandparent's type,
 * sums device currents, asks GetThreshold for a threshold, and derives IMax and R. Results are
 * written to fields and read back through the properties, so callers run a CalculateValues
 * overload first and then read the properties. The address helpers turn dotted physical-address
 * strings into nodes of the panel tree for the first overload.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Calculator;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    // Description: This class handles the magic panel specific calculations.
    public class CRVPCalculator
    {
        /// <summary>
        /// Lets a caller attach, per device node, an action that the first CalculateValues overload
        /// passes to ICurrentCalculator.GetDeviceCurrent for that node.
        /// </summary>
        public class CalculateValuesOptions
        {
            /// <summary>
            /// Looked up by node with TryGetValue; nodes without an entry get a null action.
            /// </summary>
            public Dictionary<IConfigurationNode, Action<GetDeviceCurrentRequest>> GetDeviceCurrentRequestOptions { get; } = new Dictionary<IConfigurationNode, Action<GetDeviceCurrentRequest>>();
        }

        // Members

        /// <summary>
        /// LSNModuleAuxCreepMax
        /// </summary>
        public const int LsnModuleAuxCreepMax = 500;

        /// <summary>
        /// BcmModulePOutCreepMax
        /// </summary>
        public const int BcmModulePOutCreepMax = 2800;

        /// <summary>
        /// ResistanceMin
        /// </summary>
        public const int ResistanceMin = 4;

        /// <summary>
        /// Supplies the device tables, the account version and the common-resources singleton used
        /// in all calculations.
        /// </summary>
        IEnvironment m_oEnv = null;
        CMagicPanelSpecificHelperClass m_oHelperClass = null;
        /// <summary>
        /// fR, fV and fP are reset to zero at the start of every CalculateValues call and then
        /// overwritten, so they always describe the latest call.
        /// </summary>
        private float fR = 0;
        private float fV = 0;
        private float fP = 0;
        /// <summary>
        /// fCreepIMax and fIMax are written only when a calculation reaches the threshold step, so
        /// on other paths they keep the values from an earlier call.
        /// </summary>
        private float fCreepIMax = 0;
        private float fIMax = 0;
        /// <summary>
        /// Resolved once in the constructor and used only by the first CalculateValues overload to
        /// get per-device currents.
        /// </summary>
        private readonly ICurrentCalculator _currentCalculator;

        /// <summary>
        /// Gets m_fR.
        /// </summary>
        /// <value>.</value>
        public float R
        {
            get
            {
                return fR;
            }
        }

        /// <summary>
        /// Gets m_fV.
        /// </summary>
        /// <value>.</value>
        public float V
        {
            get
            {
                return fV;
            }
        }

        /// <summary>
        /// Gets m_fP.
        /// </summary>
        /// <value>.</value>
        public float P
        {
            get
            {
                return fP;
            }
        }

        /// <summary>
        /// Gets m_fCreepIMax.
        /// </summary>
        /// <value>.</value>
        public float CreepIMax
        {
            get
            {
                return fCreepIMax;
            }
        }

        /// <summary>
        /// Gets m_fI.
        /// </summary>
        /// <value>.</value>
        public float IMax
        {
            get
            {
                return fIMax;
            }
        }

        /// <summary>
        /// Gets Common Resources.
        /// </summary>
        /// <value>.</value>
        private CCommonlyUsedResources CommonResources
        {
            get
            {
                // Fetched through GetInstance on every access, using this instance's environment.
                return CCommonlyUsedResources.GetInstance(this.m_oEnv);
            }
        }

        // Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CRVPCalculator" /> class.
        /// </summary>
        public CRVPCalculator(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
            m_oHelperClass = CMagicPanelSpecificHelperClass.Instance;
            // ServiceLocator must have an ICurrentCalculator registered before this constructor
            // runs.
            _currentCalculator = ServiceLocator.GetService<ICurrentCalculator>();
        }

        // Methods

        /// <summary>
        /// Calculate Values.
        /// </summary>
        /// <param name="oPhysicalAddresses">.</param>
        /// <param name="oConnectedEOL">.</param>
        /// <param name="bAddressChecking">.</param>
        public void CalculateValues(ArrayList oPhysicalAddresses, IConfigurationNode oConnectedEOL, bool bAddressChecking, Action<CalculateValuesOptions> options = null)
        {
            var calculateValuesOptions = new CalculateValuesOptions();
            // The caller's callback fills the options object before any device is processed, so
            // its per-node actions apply to the whole line.
            options?.Invoke(calculateValuesOptions);
            // get to Panel Node
            IConfigurationNode oPanel = CExtendedHelperClass.SetSelectedTreeNode(oConnectedEOL, "PANEL", true);
            // Zeroing here means that if no line supervision exists or the address list is null,
            // R, P and V read as 0.
            fR = 0;
            fP = 0;
            fV = 0;
            float fILoadNom = 0;
            float fILoadMax = 0;
            float fVLoadMin = 0;
            float fThreshold = 0;
            float fULoadMin = 0;

            // Without a LINE_SUPERVISION node, no currents are summed and the else branch leaves
            // R, P and V at 0.
            IConfigurationNode oLineSupevison = oConnectedEOL.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;

            // The minimum voltage is 27 when the supervision's grandparent is of type LSNMODULES
            // and 20.4 otherwise; it is the upper term of the resistance formula below.
            if (oLineSupevison != null)
            {
                // checking if the line supervision belongs to an LSN module
                if (oLineSupevison.m_oParent.m_oParent.IsType("LSNMODULES"))
                {
                    fVLoadMin = 27f;
                }
                else
                {
                    fVLoadMin = 20.4f;
                }

                // get all devices from the physical addresses
                if (oPhysicalAddresses != null)
                {
                    // Each entry adds its nominal current, maximum current and power to the
                    // running totals, while the device voltage is kept as the largest minimum seen
                    // across all devices.
                    for (int i = 0; i < oPhysicalAddresses.Count; i++)
                    {
                        // calculate ILoadNom, ILoadMax, and VLoadMin
                        String sPhysicalAddress = "";
                        IConfigurationNode oDevice = null;
                        CLSNDevice oExternalDevice = null;

                        // With address checking on, entries are address strings resolved to tree
                        // nodes; a string that resolves to no node is looked up in the external
                        // device table by the same string.
                        if (bAddressChecking)
                        {
                            sPhysicalAddress = oPhysicalAddresses[i].ToString();

                            oDevice = GetNodeFromPhysicalAddress(sPhysicalAddress, oPanel);
                            if (oDevice == null)
                            {
                                if (m_oEnv.ExternalDeviceTable != null && m_oEnv.ExternalDeviceTable.ContainsKey(sPhysicalAddress))
                                {
                                    oExternalDevice = m_oEnv.ExternalDeviceTable[sPhysicalAddress];
                                }
                            }
                        }
                        else
                        {
                            // With address checking off, entries are already objects: either a
                            // configuration node or an external CLSNDevice, tried in that order.
                            oDevice = oPhysicalAddresses[i] as IConfigurationNode;
                            if (oDevice == null)
                            {
                                oExternalDevice = oPhysicalAddresses[i] as CLSNDevice;
                            }
                        }

                        if (oDevice != null)
                        {
                            // Sums are taken only when the returned request carries data; a node
                            // with no current data adds nothing.
                            var getDeviceCurrentRequest = this._currentCalculator.GetDeviceCurrent(oDevice, calculateValuesOptions.GetDeviceCurrentRequestOptions.TryGetValue(oDevice, out var gcRequestAction) ? gcRequestAction : null);
                            if (getDeviceCurrentRequest.Data != null)
                            {
                                fILoadNom = fILoadNom + (float)getDeviceCurrentRequest.ILoadNom;
                                fILoadMax = fILoadMax + (float)getDeviceCurrentRequest.ILoadMax;
                                fP = fP + (float)getDeviceCurrentRequest.PLoadMax;
                                // The supervision voltage is the highest ULoadMin of any device on
                                // the line, starting from 0.
                                fULoadMin = Math.Max(fULoadMin, (float)getDeviceCurrentRequest.ULoadMin);
                            }
                        }
                        else if (m_oEnv.ExternalDeviceTable != null && m_oEnv.ExternalDeviceTable.Count > 0 && oExternalDevice != null)
                        {
                            // External devices count only when the environment's external table
                            // exists and is non-empty, even when the object came directly from the
                            // list.
                            float fExternalDeviceIMax = oExternalDevice.I_LoadMax;
                            fILoadNom = fILoadNom + oExternalDevice.I_LoadNom;
                            fILoadMax = fILoadMax + fExternalDeviceIMax;
                            fP = fP + oExternalDevice.P_LoadMax;
                            fULoadMin = Math.Max(fULoadMin, oExternalDevice.U_LoadMin);
                        }
                    }

                    // COL calculation done
                    fThreshold = this.GetThreshold(oLineSupevison.Parents().FirstOrDefault(node => node.IsAnyDevice(DeviceNodeName.Fpe8000BcmModule, DeviceNodeName.LsniFpp5000Ifm)), fILoadMax);

                    //Rmax = (U - spv - 1)/(U_h - U_l)*1000
                    fIMax = (float)(fThreshold * 1.055 + fILoadMax - fILoadNom + 5);
                    // fIMax is the rounded threshold times 1.055 plus the spread between maximum
                    // and nominal load plus 5. Example: ILoadMax 100, ILoadNom 80 gives threshold
                    // 112.5 and fIMax 118.6875 + 20 + 5 = 143.6875.
                    fV = fULoadMin;
                    // Continuing the example with minimum voltage 27 and V 16: (27 − 16 − 1) /
                    // 143.6875 × 1000 ≈ 69.595.
                    fR = ((float)((fVLoadMin - fV - 1d) / fIMax)) * 1000;
                    // Rounds to the nearest 0.5: 69.595 / 0.5 = 139.19 rounds to 139, giving 69.5.
                    // Math.Round sends exact halves to the even neighbour.
                    fR = (float)(Math.Round(fR / 0.5) * 0.5);

                    // The creep maximum reported to callers is the rounded threshold itself, not
                    // fIMax.
                    fCreepIMax = fThreshold;

                    // R is capped at 100; there is no lower bound, so a supervision voltage close
                    // to the minimum voltage can make R zero or negative.
                    if (fR > 100)
                    {
                        fR = 100;
                        return;
                    }
                }
            }
            else
            {
                fR = 0;
                fP = 0;
                fV = 0;
            }
        }

        /// <summary>
        /// Calculate Values.
        /// </summary>
        /// <param name="oLineSupevison">.</param>
        /// <param name="oConnectedEOL">.</param>
        /// <param name="iDetectorClass">.</param>
        /// <param name="iNoOfDets">.</param>
        public void CalculateValues(IConfigurationNode oLineSupevison, IConfigurationNode oConnectedEOL, int iDetectorClass, int iNoOfDets)
        {
            // Same calculation as the first overload, but for iNoOfDets identical conventional
            // detectors of class iDetectorClass instead of a list of devices.
            IConfigurationNode oPanel = CExtendedHelperClass.SetSelectedTreeNode(oConnectedEOL, "PANEL", true);
            fR = 0;
            fP = 0;
            fV = 0;
            float fILoadNom = 0;
            float fILoadMax = 0;
            float fVLoadMin = 0;
            float fThreshold = 0;
            float fVULoadMin = 0;

            if (oLineSupevison != null)
            {
                // checking if the line supervision belongs to an LSN module
                if (oLineSupevison.m_oParent.m_oParent.IsType("LSNMODULES"))
                {
                    fVLoadMin = 27f;
                }
                else
                {
                    fVLoadMin = 20.4f;
                }

                // The detector class indexes the environment's conventional device table; only
                // four-wire classes get values, others leave R, P and V at 0.
                CConvDevice oConvDevice = m_oEnv.ConvDeviceTable[iDetectorClass];

                // Power and nominal current scale linearly with the detector count; the voltage is
                // the class's single U_LoadMin.
                if (oConvDevice.FourWire)
                {
                    fVULoadMin = oConvDevice.U_LoadMin;
                    this.fP = oConvDevice.P_LoadMax * iNoOfDets;
                    fILoadNom = oConvDevice.I_LoadNom * iNoOfDets;

                    // if the device is 4-wire, the maximum number of 4-wire device is 2
                    if (iNoOfDets > 2)
                    {
                        // Only two detectors count at maximum current and the rest at nominal.
                        // Example: 5 detectors with I_LoadMax 15 and I_LoadNom 10 give 15×2 + 10×3
                        // = 60.
                        fILoadMax = oConvDevice.I_LoadMax * 2 + oConvDevice.I_LoadNom * (iNoOfDets - 2);
                    }
                    else
                    {
                        fILoadMax = oConvDevice.I_LoadMax * iNoOfDets;
                    }

                    // COL calculation done
                    fThreshold = this.GetThreshold(oLineSupevison.Parents().FirstOrDefault(node => node.IsAnyDevice(DeviceNodeName.Fpe8000BcmModule, DeviceNodeName.LsniFpp5000Ifm)), fILoadMax);

                    //Rmax = (U - spv - 1)/(U_h - U_l)*1000
                    fIMax = (float)(fThreshold * 1.055 + fILoadMax - fILoadNom + 5);
                    // From here the steps match the first overload: fIMax from the threshold, R
                    // from the voltage drop, rounded to 0.5 and capped at 100.
                    fV = fVULoadMin;

                    fR = ((float)((fVLoadMin - fV - 1d) / fIMax)) * 1000;
                    fR = (float)(Math.Round(fR / 0.5) * 0.5);
                    fCreepIMax = fThreshold;

                    if (fR > 100)
                    {
                        fR = 100;
                        return;
                    }
                }
            }
            else
            {
                // The supervision is passed in directly here, so a null argument is the only way
                // to reach this branch.
                fR = 0;
                fP = 0;
                fV = 0;
            }
        }

        /// <summary>
        /// Calculate Values.
        /// </summary>
        /// <param name="oConnectedEOL">.</param>
        /// <param name="iDetectorClass">.</param>
        /// <param name="iNoOfDets">.</param>
        public void CalculateValues(IConfigurationNode oConnectedEOL, int iDetectorClass, int iNoOfDets)
        {
            IConfigurationNode oPanel = CExtendedHelperClass.SetSelectedTreeNode(oConnectedEOL, "PANEL", true);
            fR = 0;
            fP = 0;
            fV = 0;
            float fILoadNom = 0;
            float fILoadMax = 0;
            float fVLoadMin = 0;
            float fThreshold = 0;
            float fVULoadMin = 0;

            // Unlike the second overload, the supervision node is read from the end-of-line node's
            // LINE_SUPERVISION key; the rest of the calculation is the same.
            IConfigurationNode oLineSupervision = oConnectedEOL.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;

            if (oLineSupervision != null)
            {
                // checking if the line supervision belongs to an LSN module
                if (oLineSupervision.m_oParent.m_oParent.IsType("LSNMODULES"))
                {
                    fVLoadMin = 27f;
                }
                else
                {
                    fVLoadMin = 20.4f;
                }

                // As in the second overload, a class that is not four-wire produces R, P and V of
                // 0.
                CConvDevice oConvDevice = m_oEnv.ConvDeviceTable[iDetectorClass];

                if (oConvDevice.FourWire)
                {
                    fVULoadMin = oConvDevice.U_LoadMin;
                    this.fP = oConvDevice.P_LoadMax * iNoOfDets;
                    fILoadNom = oConvDevice.I_LoadNom * iNoOfDets;

                    // if the device is 4-wire, the maximum number of 4-wire device is 2
                    if (iNoOfDets > 2)
                    {
                        fILoadMax = oConvDevice.I_LoadMax * 2 + oConvDevice.I_LoadNom * (iNoOfDets - 2);
                    }
                    else
                    {
                        fILoadMax = oConvDevice.I_LoadMax * iNoOfDets;
                    }

                    // COL calculation done
                    fThreshold = this.GetThreshold(oLineSupervision.Parents().FirstOrDefault(node => node.IsAnyDevice(DeviceNodeName.Fpe8000BcmModule, DeviceNodeName.LsniFpp5000Ifm)), fILoadMax);

                    //Rmax = (U - spv - 1)/(U_h - U_l)*1000
                    fIMax = (float)(fThreshold * 1.055 + fILoadMax - fILoadNom + 5);
                    fV = fVULoadMin;

                    fR = ((float)((fVLoadMin - fV - 1d) / fIMax)) * 1000;
                    fR = (float)(Math.Round(fR / 0.5) * 0.5);
                    fCreepIMax = fThreshold;

                    if (fR > 100)
                    {
                        fR = 100;
                        return;
                    }
                }
            }
            else
            {
                fR = 0;
                fP = 0;
                fV = 0;
            }
        }

        /// <summary>
        /// Calculate threshold.
        /// </summary>
        /// <param name="batteryController">Battery controller node</param>
        /// <param name="fILoadMax">load current.</param>
        /// <returns>threshold.</returns>
        private float GetThreshold(IConfigurationNode batteryController, float fILoadMax)
        {
            // (IMax * 1,055) < 100 mA 	I_Threshld, max = (IMax * 1,055) 
            float threshold = (float)(1.055 * (fILoadMax + 5.5));
            // Adds 5.5 to the load and scales it by 1.055. A result strictly between 0 and 100 is
            // raised to 100, but only when the account version is newer than Version4Iteration4
            // and the passed node is one of the two named device types.
            if (threshold > 0f
                && threshold < 100f
                && this.m_oEnv.GetCurrentAccountVersion.IsGreaterThan(AccountVersion.Version4Iteration4.VersionNumber)
                && batteryController != null && batteryController.IsAnyDevice(DeviceNodeName.Fpe8000BcmModule, DeviceNodeName.LsniFpp5000Ifm))
            {
                // 100 is already a multiple of 12.5, so the rounding below keeps it at 100.
                threshold = 100;
            }

            // Rounds up to the next multiple of 12.5. Example: ILoadMax 10 gives 1.055 × 15.5 =
            // 16.3525, and 16.3525 / 12.5 = 1.31 rounds up to 2, so the threshold is 25.
            threshold = (float)(Math.Ceiling(threshold / 12.5) * 12.5);
            return threshold;
        }


        /// <summary>
        /// Get maximum number of detects.
        /// </summary>
        /// <param name="oConnectedEOL">.</param>
        /// <param name="iDetectorClass">.</param>
        /// <returns>maximum number of.</returns>
        public int GetMaxDetectors(IConfigurationNode oConnectedEOL, int iDetectorClass)
        {
            // Returns 0 when the end-of-line node has no LINE_SUPERVISION.
            int iDetectorNumber = 0;
            // Starts unlimited so that a class with zero or negative P_LoadMax is limited only by
            // the current formula and the cap of 32.
            int maxNumberAuxilary = int.MaxValue;
            IConfigurationNode oLineSupevison = oConnectedEOL.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
            int AuxCreepMax = 0;

            if (oLineSupevison != null)
            {
                // checking if there is the LSNModule, if yes use LsnModuleAuxCreepMax, if not use BcmModulePOutCreepMax
                if (oLineSupevison.m_oParent.m_oParent.IsType("LSNMODULES"))
                {
                    // The creep budget is 500 under an LSNMODULES grandparent and 2800 otherwise,
                    // mirroring the voltage choice in CalculateValues.
                    AuxCreepMax = CRVPCalculator.LsnModuleAuxCreepMax;
                }
                else
                {
                    AuxCreepMax = CRVPCalculator.BcmModulePOutCreepMax;
                }

                CConvDevice oConvDevice = m_oEnv.ConvDeviceTable[iDetectorClass];

                if (oConvDevice.P_LoadMax > 0)
                {
                    // A power limit: 51 divided by the class's power per detector, truncated.
                    // Example: P_LoadMax 2 gives 25.
                    maxNumberAuxilary = (int)(51.0f / oConvDevice.P_LoadMax);
                }
                // Current limit. Example: budget 500, I_LoadNom 10, I_LoadMax 15: 500 + 4.22605 ×
                // (−5) − 10.8025 = 468.067, divided by 11.1 is 42.17, which is floored to 42.
                iDetectorNumber = (int)(Math.Floor((AuxCreepMax + 4.22605 * (oConvDevice.I_LoadNom - oConvDevice.I_LoadMax) - 10.8025) / (1.11 * oConvDevice.I_LoadNom)));

                //the maximum number of detectors shall not exceed 32.
                iDetectorNumber = Math.Min(iDetectorNumber, maxNumberAuxilary);
                // With the examples above, min(42, 25) = 25, which is under the cap of 32, so 25
                // is returned.
                iDetectorNumber = iDetectorNumber > 32 ? 32 : iDetectorNumber;
            }

            return iDetectorNumber;
        }

        /// <summary>
        /// Get Node From Physical Address.
        /// </summary>
        /// <param name="sPhysicalAddress">.</param>
        /// <param name="oPanel">.</param>
        /// <returns>.</returns>
        public IConfigurationNode GetNodeFromPhysicalAddress(string sPhysicalAddress, IConfigurationNode oPanel)
        {
            IConfigurationNode retNode = null;

            string loopModuleNumber = "0";
            string lSNModuleNo = "0";
            string lSNBusNumber = "0";
            string devicePort = "0";

            string[] addresses = sPhysicalAddress.Split('.');
            lSNModuleNo = addresses[0];
            lSNBusNumber = addresses[1];
            loopModuleNumber = addresses[2];
            devicePort = addresses[3];

            IConfigurationNode lSNModuleNode = null; // this is either LSNModule node or Loop module node

            // The first LSN1500 or LSN300 module whose Slot equals the first part wins; if none
            // matches, the lookup falls back to panel modules further down.
            foreach (IConfigurationNode panelMod in oPanel.m_oSubNodes)
            {
                if (panelMod.GetNodeName() == "LSN1500_MODULE"
                    || panelMod.GetNodeName() == "LSN300_MODULE")
                {
                    if (panelMod.GetPropertyValue(this.CommonResources.Slot) == lSNModuleNo)
                    {
                        lSNModuleNode = panelMod;
                        break;
                    }
                }
            }

            IConfigurationNode lSNBus = null;
            if (lSNModuleNode != null)
            {
                // The bus is the module's LSN_BUS child whose Port equals the second part; if it
                // is missing, the result is null.
                lSNBus = lSNModuleNode.GetNode("LSN_BUS", this.CommonResources.Port, lSNBusNumber);

                if (lSNBus != null)
                {
                    // 1. first get the DEVLP or RELOUT node (the device port is not '0')
                    if (devicePort != "0")
                    {
                        var deviceNodeList = new List<IConfigurationNode>();

                        // Collects every node on the bus whose Port equals the device port; the
                        // helper's direct return is the result if the list turns out empty.
                        retNode = this.m_oHelperClass.SearchForNode(false, true, false, null, deviceNodeList, lSNBus, new string[] { this.CommonResources.Port }, new string[] { devicePort });

                        // 2. second check if the loop is the one we look for (number of loop is not '0') if number of loop is '0' return the found DEVLP or RELOUT
                        IConfigurationNode loopNode = this.m_oHelperClass.SearchForNode(true, true, false, null, new List<IConfigurationNode>(), lSNBus, new string[] { this.CommonResources.ComAdr }, new string[] { loopModuleNumber });

                        // Keeps the first collected node whose parent is the node found by ComAdr.
                        // If the list is non-empty and none match, the else branch leaves the
                        // result null, because it runs on every mismatch.
                        foreach (IConfigurationNode devLP in deviceNodeList)
                        {
                            if (devLP.m_oParent == loopNode)
                            {
                                retNode = devLP;
                                break;
                            }
                            else
                            {
                                retNode = null;
                            }
                        }
                    }
                    else
                    {
                        // With device port "0", the address names the loop element itself, found
                        // by ComAdr under the bus.
                        retNode = this.m_oHelperClass.SearchForNode(true, true, false, null, new List<IConfigurationNode>(), lSNBus, new string[] { this.CommonResources.ComAdr }, new string[] { loopModuleNumber });
                    }
                }
            }
            else
            {
                IConfigurationNode panelModuleNode = null;

                // Fallback for addresses outside LSN modules: a PANELMODULES node with a matching
                // Slot; the second part is not used on this path.
                foreach (IConfigurationNode panelMod in oPanel.m_oSubNodes)
                {
                    if (panelMod.IsType("PANELMODULES")
                        && panelMod.GetPropertyValue(this.CommonResources.Slot) == lSNModuleNo)
                    {
                        panelModuleNode = panelMod;
                        break;
                    }
                }

                if (panelModuleNode != null)
                {
                    //if there are more than 1 device at the address, there must be a port
                    if (loopModuleNumber != "0")
                    {
                        // A non-zero third part selects a child by Port under the panel module.
                        retNode = this.m_oHelperClass.SearchForNode(true, true, false, null, new List<IConfigurationNode>(), panelModuleNode, new string[] { this.CommonResources.Port }, new string[] { loopModuleNumber });
                    }
                    else
                    {
                        // A third part of "0" addresses the panel module itself.
                        retNode = panelModuleNode;
                    }
                }
                else
                {
                    // No matching panel module, so this returns null.
                    retNode = panelModuleNode;
                }
            }

            return retNode;
        }

        /// <summary>
        /// Get Node From Physical Address.
        /// </summary>
        /// <param name="sPhysicalAddress">.</param>
        /// <param name="oLsnModule">.</param>
        /// <returns>.</returns>
        public IConfigurationNode GetSenoreInLSNModuleFromPhysicalAddress(string sPhysicalAddress, IConfigurationNode oLsnModule)
        {
            // Same walk as GetNodeFromPhysicalAddress, but the LSN module is given, so the first
            // address part is skipped and there is no panel-module fallback.
            IConfigurationNode retNode = null;
            string loopModuleNumber = "0";
            string lSNBusNumber = "0";
            string devicePort = "0";

            // As above, fewer than four parts throw IndexOutOfRangeException.
            string[] sAddresses = sPhysicalAddress.Split('.');
            //sAddresses[0] is always 1 since the Address was generated for a LSN
            lSNBusNumber = sAddresses[1];
            loopModuleNumber = sAddresses[2];
            devicePort = sAddresses[3];

            IConfigurationNode oLoopModule = null;

            if (oLsnModule != null)
            {
                // A null module or a missing bus port makes the method return null.
                oLoopModule = oLsnModule.GetNode("LSN_BUS", this.CommonResources.Port, lSNBusNumber);

                if (oLoopModule != null)
                {
                    //1. first get the DEVLP or RELOUT node (the device port is not '0')
                    if (devicePort != "0")
                    {
                        var listDevices = new List<IConfigurationNode>();
                        // Collects nodes by device port, then keeps only the one whose parent
                        // matches the ComAdr search below.
                        retNode = this.m_oHelperClass.SearchForNode(false, true, false, null, listDevices, oLoopModule, new string[] { this.CommonResources.Port }, new string[] { devicePort });

                        //2. second check if the loop is the one we look for (number of loop is not '0') if number of loop is '0' return the found DEVLP or RELOUT
                        IConfigurationNode tmpNode = this.m_oHelperClass.SearchForNode(true, true, false, null, new List<IConfigurationNode>(), oLoopModule, new string[] { this.CommonResources.ComAdr }, new string[] { loopModuleNumber });
                        // As in GetNodeFromPhysicalAddress, a mismatch on every collected node
                        // leaves null, while an empty list keeps the direct search result.
                        foreach (IConfigurationNode deviceNode in listDevices)
                        {
                            if (deviceNode.m_oParent == tmpNode)
                            {
                                retNode = deviceNode;
                                break;
                            }
                            else
                            {
                                retNode = null;
                            }
                        }
                    }
                    else
                    {
                        // Device port "0" returns the ComAdr match itself, which can be null.
                        retNode = this.m_oHelperClass.SearchForNode(true, true, false, null, new List<IConfigurationNode>(), oLoopModule, new string[] { this.CommonResources.ComAdr }, new string[] { loopModuleNumber });
                    }
                }
            }

            return retNode;
        }
    }
}
