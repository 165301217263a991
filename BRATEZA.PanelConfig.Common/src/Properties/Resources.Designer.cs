namespace BRATEZA.PanelConfig.Common.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RAMV.PanelConfig.Common.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap IxdalinLogo {
            get {
                object obj = ResourceManager.GetObject("IxdalinLogo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLM430_I2M1_Input_Damper {
            get {
                object obj = ResourceManager.GetObject("FLM430_I2M1_Input_Damper", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLM430_I2M1_Input_ELS_Detector {
            get {
                object obj = ResourceManager.GetObject("FLM430_I2M1_Input_ELS_Detector", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLM430_I2M1_Input_NC_Single_Resistor {
            get {
                object obj = ResourceManager.GetObject("FLM430_I2M1_Input_NC_Single_Resistor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLM430_I2M1_Input_NO_Double_Resistor {
            get {
                object obj = ResourceManager.GetObject("FLM430_I2M1_Input_NO_Double_Resistor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLM430_I2M1_Input_NO_Single_Resistor {
            get {
                object obj = ResourceManager.GetObject("FLM430_I2M1_Input_NO_Single_Resistor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLM430_I2M1_Input_Simple_NC {
            get {
                object obj = ResourceManager.GetObject("FLM430_I2M1_Input_Simple_NC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLM430_I2M1_Input_Simple_NO {
            get {
                object obj = ResourceManager.GetObject("FLM430_I2M1_Input_Simple_NO", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLM430_I2M1_Input_Special_Detector {
            get {
                object obj = ResourceManager.GetObject("FLM430_I2M1_Input_Special_Detector", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLM430_I2M1_Input_Triple_Resistor {
            get {
                object obj = ResourceManager.GetObject("FLM430_I2M1_Input_Triple_Resistor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLM430_I2M1_Input_Unused {
            get {
                object obj = ResourceManager.GetObject("FLM430_I2M1_Input_Unused", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FLM430_I4R2_Input_Triple_Resistor_NO {
            get {
                object obj = ResourceManager.GetObject("FLM430_I4R2_Input_Triple_Resistor_NO", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap FSP5000 {
            get {
                object obj = ResourceManager.GetObject("FSP5000", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Input_Damper_3K9 {
            get {
                object obj = ResourceManager.GetObject("Input_Damper_3K9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Input_NC_Single_3k9_Resistor {
            get {
                object obj = ResourceManager.GetObject("Input_NC_Single_3k9_Resistor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Input_NO_Double_Resistor_3K9 {
            get {
                object obj = ResourceManager.GetObject("Input_NO_Double_Resistor_3K9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Input_NO_Single_3k9_Resistor {
            get {
                object obj = ResourceManager.GetObject("Input_NO_Single_3k9_Resistor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Input_Special_Detector_3K9 {
            get {
                object obj = ResourceManager.GetObject("Input_Special_Detector_3K9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MainButtonBg {
            get {
                object obj = ResourceManager.GetObject("MainButtonBg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MainButtonBgDisabled {
            get {
                object obj = ResourceManager.GetObject("MainButtonBgDisabled", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MainButtonBorderBottom {
            get {
                object obj = ResourceManager.GetObject("MainButtonBorderBottom", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MonitoredOutput_Control_Interrupt {
            get {
                object obj = ResourceManager.GetObject("MonitoredOutput_Control_Interrupt", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MonitoredOutput_Control_Remain {
            get {
                object obj = ResourceManager.GetObject("MonitoredOutput_Control_Remain", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MonitoredOutput_NAC_Active {
            get {
                object obj = ResourceManager.GetObject("MonitoredOutput_NAC_Active", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MonitoredOutput_NAC_Extended {
            get {
                object obj = ResourceManager.GetObject("MonitoredOutput_NAC_Extended", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MonitoredOutput_NAC_Resistor {
            get {
                object obj = ResourceManager.GetObject("MonitoredOutput_NAC_Resistor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap MonitoredOutput_Unused {
            get {
                object obj = ResourceManager.GetObject("MonitoredOutput_Unused", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RelayOutput_Extinguishing {
            get {
                object obj = ResourceManager.GetObject("RelayOutput_Extinguishing", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RelayOutput_Invert_Interrupt_None {
            get {
                object obj = ResourceManager.GetObject("RelayOutput_Invert_Interrupt_None", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RelayOutput_Invert_Interrupt_Voltage {
            get {
                object obj = ResourceManager.GetObject("RelayOutput_Invert_Interrupt_Voltage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RelayOutput_Invert_Remain_None {
            get {
                object obj = ResourceManager.GetObject("RelayOutput_Invert_Remain_None", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RelayOutput_Invert_Remain_Voltage {
            get {
                object obj = ResourceManager.GetObject("RelayOutput_Invert_Remain_Voltage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RelayOutput_Straight_Interrupt_None {
            get {
                object obj = ResourceManager.GetObject("RelayOutput_Straight_Interrupt_None", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RelayOutput_Straight_Interrupt_Voltage {
            get {
                object obj = ResourceManager.GetObject("RelayOutput_Straight_Interrupt_Voltage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RelayOutput_Straight_Remain_None {
            get {
                object obj = ResourceManager.GetObject("RelayOutput_Straight_Remain_None", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RelayOutput_Straight_Remain_Voltage {
            get {
                object obj = ResourceManager.GetObject("RelayOutput_Straight_Remain_Voltage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap RelayOutput_Unused {
            get {
                object obj = ResourceManager.GetObject("RelayOutput_Unused", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static global::System.Drawing.Icon StatusInformation {
            get {
                object obj = ResourceManager.GetObject("StatusInformation", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Supergraphic {
            get {
                object obj = ResourceManager.GetObject("Supergraphic", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap TBBIMAGE {
            get {
                object obj = ResourceManager.GetObject("TBBIMAGE", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
