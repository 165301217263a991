using System.Collections;

namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// SI Types Administration Enumeration.
    /// </summary>
    public class CSiTypesAdministrationEnums
    {
        /// <summary>
        /// List of enumeration.
        /// </summary>
        SortedList m_oList;

        /// <summary>
        /// Default SI Type Administration enums initializer.
        /// </summary>
        public CSiTypesAdministrationEnums()
        {
            // Add the supportted SI Type
            m_oList = new SortedList();
            // Keys must be unique, since SortedList.Add throws on a duplicate; resource numbers
            // may repeat, as several types share one.
            m_oList.Add("MP_SI_POINT", 91102);
            m_oList.Add("MP_SI_CONTROL", 91127);
            m_oList.Add("MP_SI_DIALER", 91127);
            m_oList.Add("MP_SI_DOORHOLDER", 91128);
            m_oList.Add("MP_SI_FIREEXTINGUISHER", 91128);
            m_oList.Add("MP_SI_KEYDEPOT", 91128);
            m_oList.Add("MP_SI_PRINTER", 91128);
            m_oList.Add("MP_SI_STATUS", 91128);
            m_oList.Add("MP_SI_HVAC", 91129);
            m_oList.Add("MP_SI_PANEL", 91130);
        }

        /// <summary>
        /// Get the resource number of a certain SI Type.
        /// </summary>
        /// <param name="sSiType">The SI type.</param>
        /// <returns>
        /// The resource number from list. If the item
        /// containing SI type is not found, return -1.
        /// </returns>
        public int GetEnumResourceNumber(string sSiType)
        {
            // A null type throws here rather than returning -1; any other unlisted string returns
            // -1.
            if (m_oList.Contains(sSiType))
            {
                // Every value is added as a boxed int, so this unboxing cast holds for each entry.
                return (int)m_oList[sSiType];
            }
            return -1;
        }
    }
}
