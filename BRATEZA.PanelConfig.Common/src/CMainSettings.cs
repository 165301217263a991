/*
 * Holds two layout values, a splitter position and a main panel size, in a serializable object
 * shared through one static instance. GetInstance creates that instance on first use, and the
 * public static setter can replace or clear it.
 */
using System;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;

namespace BRATEZA.PanelConfig.Common
{
    [Serializable]
    public class CMainSettings
    {
       
        
        

        private int m_iSplitterPosition;//Retaining the position of the splitter on resize.

        public int iSplitterPosition
        {
            get { return m_iSplitterPosition; }
            set { m_iSplitterPosition = value; }
        }

        private System.Drawing.Size m_oMainPanelSize;//Retaining the user screen size if size is changed.

        public System.Drawing.Size MainPanelSize
        {
            get { return m_oMainPanelSize; }
            set { m_oMainPanelSize = value; }
        }

        /// <summary>
        /// Being static, this shared instance is not part of any serialized object's own state.
        /// </summary>
        private static CMainSettings s_m_oMainsettings;
        public static CMainSettings Mainsettings
        {
            get { return CMainSettings.s_m_oMainsettings; }
            set { CMainSettings.s_m_oMainsettings = value; }
        }
        public static CMainSettings GetInstance()
        {
            try
            {
                // The instance is created only when none is stored yet, so later calls return the
                // same object.
                if (CMainSettings.Mainsettings == null)
                {
                    CMainSettings.Mainsettings = new CMainSettings();
                }
            }
            catch
            {
                // If construction throws, the stored instance is cleared and null is returned, so
                // callers must handle null.
                CMainSettings.Mainsettings = null;
            }
            return CMainSettings.Mainsettings;
        }
    }
}
