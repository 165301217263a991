/*
 * Pairs an init text with the status byte it arrived with. The status is fixed at construction,
 * while the text can be replaced later.
 */
namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    public class CInitContainer
    {

        #region VARIABLES

        private byte m_byStatus;
        private string m_sInitStringText;

        #endregion

        #region PROPERTIES

        public byte Status
        {
            get { return m_byStatus; }
        }

        public string InitStringText
        {
            get { return m_sInitStringText; }
            set { m_sInitStringText = value; }
        }

        #endregion

        #region CONSTRUCTORS

        public CInitContainer(string sText, byte byStatus)
        {
            m_sInitStringText = sText;
            m_byStatus = byStatus;
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Returning the text means anything that formats the object as a string, such as a list
        /// display, shows the init text.
        /// </summary>
        public override string ToString()
        {
            return m_sInitStringText;
        }

        #endregion

    }
}
