using System.Collections;

namespace BRATEZA.PanelConfig.MagicPanelConstants
{
	/// <summary>
	/// Summary description for CSiTypes.
	/// </summary>
	public class CLogicalDeviceSiTypes
	{
		/// <summary>
		/// Maps configuration node names (keys) to security item types (values). Keys are compared
		/// case sensitively, so "Zone" has to match exactly.
		/// </summary>
		private SortedList m_oList = null;

        /// <summary>
        /// Io Type
        /// </summary>
        public static readonly short INPUT = 1;

        /// <summary>
        /// Io Type
        /// </summary>
        public static readonly short OUTPUT = 2;

        /// <summary>
        /// Io Type
        /// </summary>
        public static readonly short IO = 3;

		/// <summary>
		/// Every key and every value is unique here, which keeps GetNodeName's reverse lookup
		/// unambiguous.
		/// </summary>
		public CLogicalDeviceSiTypes()
		{
			m_oList = new SortedList();

			// this list is the same as in Configuration tool
			m_oList.Add("PRINTER", "MP_SI_PRINTER");
			m_oList.Add("FAT", "MP_SI_FAT");
            m_oList.Add("TRANSFER", "MP_SI_TELESERVICE");
            m_oList.Add("STATUS_GROUP", "MP_SI_STATUS");
            m_oList.Add("NAC_GROUP_MODULE", "MP_SI_NAC");
            m_oList.Add("HVAC", "MP_SI_HVAC");
            m_oList.Add("FIRE", "MP_SI_FIREEXTINGUISHER");
            m_oList.Add("LOGICAL_CITYTIE", "MP_SI_CITYTIE");
            m_oList.Add("DOORHOLDER", "MP_SI_DOORHOLDER");
            m_oList.Add("CONTROL", "MP_SI_CONTROL");
            m_oList.Add("PANEL_ADMINISTRATION", "MP_SI_PANEL");
            m_oList.Add("DIALER", "MP_SI_DIALER");
			
			m_oList.Add("Zone", "MP_SI_POINT");
			m_oList.Add("LOGICAL_KEYDEPOT", "MP_SI_KEYDEPOT");
            m_oList.Add("USER", "MP_SI_USER");
            m_oList.Add("VAS_INTERFACE", "MP_SI_VAS");
			m_oList.TrimToSize();
		}


		public void Dispose()
		{
			// After Dispose, GetSiType and GetNodeName throw NullReferenceException, and a second
			// Dispose call does too.
			m_oList.Clear();
			m_oList = null;
		}


		/// <summary>
		/// use this function to get the SecurityItemType of a class in the configuration
		/// </summary>
		/// <param name="nodeName">e.g. DIAL</param>
		/// <returns>SecurityItemType e.g. MP_SI_DIAL</returns>
		public string GetSiType(string nodeName)
		{
			// An unknown node name gives an empty string, not null and not an exception.
			if(!m_oList.Contains(nodeName))
			{
				return string.Empty;
			}
			return m_oList[nodeName].ToString();
		}


        /// <summary>
        /// Gets the Node Name from a mapped SI Type
        /// </summary>
        /// <param name="securityItemType">Security Item Type e.g MP_SI_SET</param>
        /// <returns>Returns the Node Name e.g set tnode configurationg.xml</returns>
        public string GetNodeName(string securityItemType)
        {
            int iIndex = 0;

            // This is a linear search over the values. If a value were mapped twice, the key that
            // sorts first would be returned.
            if (this.m_oList.ContainsValue(securityItemType))
            {
                iIndex = this.m_oList.IndexOfValue(securityItemType);
                return m_oList.GetKey(iIndex).ToString();
            }
            return "";
        }


	}
}
