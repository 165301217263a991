/*
 * Holds the figures for one device, meaning one row of the device table: its identifiers, minimum
 * load voltage, maximum and nominal load current, maximum load power and three capability flags.
 * Calculator reads only the four load figures, taking the largest ULoadMin and summing the other
 * three over the list for LSN, or scaling the single selected device by a count for conventional
 * lines. The copy constructor duplicates every field so a row can be copied field by field.
 */
namespace EOL4WTest
{
    /*
     * CLASS:   DeviceItem
     * DESCRIPTION: Device item represents a device aka One Row in Device Table, has a vector of this type
     */
    public class DeviceItem
    {
        /// <summary>
        /// IsGenericEntry compares index against this value, so a later SetIndex(-1) also makes the
        /// item count as generic again.
        /// </summary>
        private const int GENERIC_ENTRY = -1;
        private int index;
        private string elementName;
        private string lsnId, extId;
        private uint detectorClass;
        private float uLoadMin;
        /// <summary>
        /// For conventional lines Calculator counts this value for at most two devices and counts
        /// any extra devices at iLoadNom instead, e.g. 5 devices with max 3 and nom 1 give 3*2 +
        /// 3*1 = 9.
        /// </summary>
        private float iLoadMax;
        private float iLoadNom;
        private float pLoadMax;
        private bool BCMB_POUT, LSN_AUX, TI13_POUT;
        private bool isCustom;
        private bool isExtern;

        //Begin Getter Functions
        
        public void SetIndex(int i_idx) { index = i_idx; }
        public void SetLSNId(string i_id) { lsnId = i_id; }
        public void SetExtId(string i_id) { extId = i_id; }
        public void SetCustom(bool i_set) { isCustom = i_set; }
        public void SetElementName(string i_name) { elementName = i_name; }
        public void SetDetectorClass(uint i_val) { detectorClass = i_val; }
        public void SetULoadMin(float i_val) { uLoadMin = i_val; }
        public void SetILoadMax(float i_val) { iLoadMax = i_val; }
        public void SetILoadNom(float i_val) { iLoadNom = i_val; }
        public void SetPLoadMax(float i_val) { pLoadMax = i_val; }
        public void SetBCMP_POUT(bool i_val) { BCMB_POUT = i_val; }
        public void SetLSN_AUX(bool i_val) { LSN_AUX = i_val; }
        public void SetTI13_POUT(bool i_val) { TI13_POUT = i_val; }
        public int GetIndex() { return index; }
        public string GetLSNId() { return lsnId; }
        public string GetExtId() { return extId; }
        public string GetElementName() { return elementName; }
        public uint GetDetectorClass() { return detectorClass; }
        public float GetULoadMin() { return uLoadMin; }
        public float GetILoadMax() { return iLoadMax; }
        public float GetILoadNom() { return iLoadNom; }
        public float GetPLoadMax() { return pLoadMax; }
        public bool CanUseBCMB_POUT() { return BCMB_POUT; }
        public bool CanUseLSN_AUX() { return LSN_AUX; }
        public bool CanUseTI13_POUT() { return TI13_POUT; }
        /// <summary>
        /// Only the default constructor sets GENERIC_ENTRY; SetIndex
        /// can replace it.
        /// </summary>
        public bool IsGenericEntry() { return index == GENERIC_ENTRY; }
        public bool IsCustom() { return isCustom; }
        public bool IsExtern() { return isExtern; }
        //End Getter Functions

        /*
         * FUNCTION:   DeviceItem() - Constructor
         * PARAMETERS: void
         * RETURN:     New DeviceItem Object
         * DESCRIPTION:   Constructor Initializes New Object
         */
        public DeviceItem()
        {
            // IsGenericEntry stays true until SetIndex stores any value other than -1.
            index = GENERIC_ENTRY;
            detectorClass = 0;
            uLoadMin = 0.0f;
            iLoadMax = 0.0f;
            iLoadNom = 0.0f;
            pLoadMax = 0.0f;
            BCMB_POUT = false;
            LSN_AUX = false;
            TI13_POUT = false;
            isCustom = false;
            // isExtern has no setter in this class; it changes from false only when the copy
            // constructor copies it from another item.
            isExtern = false;
        }

        /*
         * FUNCTION:   DeviceItem()
         * PARAMETERS: Another DeviceItem Class
         * RETURN:     void
         * DESCRIPTION:   Constructor for copying object
         */
        public DeviceItem(DeviceItem i_obj)
        {
            // With a null source every field keeps its default: 0 for numbers, false for flags and
            // null for strings. The index is then 0 rather than GENERIC_ENTRY, so IsGenericEntry
            // returns false for such an item.
            if(i_obj != null)
            {
                index = i_obj.index;
                elementName = i_obj.elementName;
                lsnId = i_obj.lsnId;
                extId = i_obj.extId;
                detectorClass = i_obj.detectorClass;
                uLoadMin = i_obj.uLoadMin;
                iLoadMax = i_obj.iLoadMax;
                iLoadNom = i_obj.iLoadNom;
                pLoadMax = i_obj.pLoadMax;
                BCMB_POUT = i_obj.BCMB_POUT;
                LSN_AUX = i_obj.LSN_AUX;
                TI13_POUT = i_obj.TI13_POUT;
                isCustom = i_obj.isCustom;
                isExtern = i_obj.isExtern;
            }
        }
    }
}
