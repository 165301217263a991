using System;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
  public class RPSComboBox : ComboBox
  {
    private bool m_bResizeDropDownList;
    private int m_iMaximumWidth;

    public bool ResizeDropDownList
    {
      get { return m_bResizeDropDownList; }
      set { m_bResizeDropDownList = value; }
    }

    public int MaximumWidth
    {
      get { return m_iMaximumWidth; }
      set { m_iMaximumWidth = value; }
    }

    public RPSComboBox() : base()
    {
      this.m_bResizeDropDownList = true;
      // A value of zero or less means no upper limit on the drop-down width.
      this.m_iMaximumWidth       = -1;
    }


    protected override void OnDropDown(EventArgs e)
    {
      int    iIndex;

      // Runs the base handler first so DropDownWidth is current before it is widened.
      base.OnDropDown(e);

      if (m_bResizeDropDownList)
      {
        iIndex = 0;

        // The list only ever grows: it starts from the current width and is never made narrower
        // than it.
        int  iDropDownWidth = this.DropDownWidth;

        //Determine the width required to display the largest item.
        int  iCurrentWidth = this.DropDownWidth;

        // This Graphics object is never disposed here.
        System.Drawing.Graphics objGraphics = this.CreateGraphics();
        System.Drawing.Font     objFont     = this.Font;

        //Add padding if the combo box has too many items.
        int  iPaddingWidth = (this.Items.Count > base.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

        string strItem = null;

        //Loop through each item and check the width required to display.
        for (iIndex = 0; iIndex < Items.Count; iIndex++)
        {
          strItem      = this.Items[iIndex].ToString();
          iCurrentWidth = (int) objGraphics.MeasureString(strItem, objFont).Width + iPaddingWidth;

          if (iCurrentWidth > iDropDownWidth)
            iDropDownWidth = iCurrentWidth;
        }
           

        // The cap is applied after measuring, so long items are clipped at MaximumWidth.
        if ((m_iMaximumWidth > 0) && (iDropDownWidth > m_iMaximumWidth))
          iDropDownWidth = m_iMaximumWidth;
        
        //Set the width of the drop down list to the width of the largest item.
        this.DropDownWidth = iDropDownWidth;
      }
    }
  }
}
