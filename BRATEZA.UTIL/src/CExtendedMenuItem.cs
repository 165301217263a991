/*
 * A menu item that carries an arbitrary object and a modifier string along with its text.
 */
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
    public class CExtendedMenuItem : MenuItem
    {
        private object m_oTag;
        private string m_sModifier;

        public object Tag
        {
            get
            {
                return m_oTag;
            }
            set 
            {
                m_oTag = value;
            }
        }

        public string Modifier
        {
            get
            {
              return this.m_sModifier;
            }
            set 
            {
                this.m_sModifier = value;
            }
        }

        /// <summary>
        /// True exactly when the tag is not null; Modifier has no effect on it.
        /// </summary>
        public bool TagPresent
        {
            get
            {
                if (m_oTag == null)
                    // No, no tag is present.
                    return false;
                else
                    // Yes, a tag is present.
                    return true;
            }//get
        }//TagPresent

        /// <summary>
        /// Both constructors start with no tag and an empty modifier, so Modifier is not null
        /// unless it is set to null.
        /// </summary>
        public CExtendedMenuItem()
            : base()
        {
            this.m_oTag = null;
            this.m_sModifier = "";
        }

        public CExtendedMenuItem(string sText)
            : base(sText)
        {
            this.m_oTag = null;
            this.m_sModifier = "";
        }

        /// <summary>
        /// Releases the item's reference to the tagged object before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            m_oTag = null;
            base.Dispose(disposing);
        }
    }
}
