/*
 * A thin red 20×2 label holds the InterfaceIndex it was constructed with.
 */
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.DiagramReports
{
    public class CInterfaceLine:Label
    {
        /// <summary>
        /// This is set only in the constructor and exposed read-only through iIntfIndex.
        /// </summary>
        private InterfaceIndex m_iIndex;
       public CInterfaceLine(InterfaceIndex iIndex)
        {
            Width = 20;
            Height = 2;
            m_iIndex = iIndex;
            BackColor = System.Drawing.Color.Red;
        }
       public InterfaceIndex iIntfIndex
       {
           get
           {
               return m_iIndex;
           }
       }
    }
}
