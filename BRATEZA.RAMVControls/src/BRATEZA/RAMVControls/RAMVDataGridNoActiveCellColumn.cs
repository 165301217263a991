using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace BRATEZA.RAMVControls
{
	/// <summary>
	/// This class is derived from the DataGridTextBoxColumn as it is stated in the comments it 
	/// will not allow user to edit datagrid cell.
	/// Overiding is done for both the Edit and Paint functions.
	/// </summary>
	public class RAMVDataGridNoActiveCellColumn: DataGridTextBoxColumn 
	{
	   /// <summary>
	   /// Values are compared against the row number as a string, so the table must hold row
	   /// indexes in their decimal string form (for example "3") as values; keys are never read
	   /// here.
	   /// </summary>
	   private Hashtable m_oRecentlyAddedAccounts;
	   private Brush m_oCurrentRowBackBrush;
       private Font m_oCurrentRowFont;

       /// <summary>
       /// Constructor without any parameters ..
       /// </summary>
       public RAMVDataGridNoActiveCellColumn()
       {
                // With no table, Paint draws only the base cell, so this column behaves as a plain
                // read-only text column.
                m_oRecentlyAddedAccounts = null;
        }   //Constructor

       /// <summary>
       /// this method will set the corresponding data members before
       /// the repaint of that datagrid takes place. Thus actually this
       /// method sets the data to be used while odd event .. Very usefule
       /// incase of the context changes and the information is to be displayed ..
       /// </summary>
       /// <param name="oRecentlyAddedAccounts"></param>
       /// <param name="oCurrentRowBackBrush"></param>
       /// <param name="oCurrentRowFont"></param>
       public RAMVDataGridNoActiveCellColumn(Hashtable oRecentlyAddedAccounts, Brush oCurrentRowBackBrush, Font oCurrentRowFont)
       {
            // The brush is only used when the font is non-null; both should be supplied together.
            m_oCurrentRowBackBrush = oCurrentRowBackBrush;
            m_oCurrentRowFont = oCurrentRowFont;
            m_oRecentlyAddedAccounts = oRecentlyAddedAccounts;
        }   //Constructor

        /// <summary>
        /// Edit method where nothing is being done ..
        /// </summary>
        /// <param name="oCurrencyManager">CurrencyManager to Edit</param>
        /// <param name="iRowNum">Specify rowNumber to Edit</param>
        /// <param name="oRectangleBounds">Specify Rectangle to do the Edit</param>
        /// <param name="bReadOnly">Specify if it to be edited in ReadOnly Mode</param>
        /// <param name="sInstantText">Specify the text to be Edited</param>
        /// <param name="bCellIsVisible">Specify if the cell is VIsible</param>
        protected override void Edit(CurrencyManager oCurrencyManager, int iRowNum, Rectangle oRectangleBounds, bool bReadOnly, 
		   string sInstantText, bool bCellIsVisible) 
		{
			//do nothing for now .. Currently no editable features are actually
			//available .. Incase of the new features coming we can think of
			// adding them here ..
    	}	//OverriddenMethod

        /// <summary>
        /// this method will call paint on the current cell
        /// </summary>
        /// <param name="g">Graphics to Paint</param>
        /// <param name="bounds">Boundaries to Paint</param>
        /// <param name="source">CurrencyManager to Paint</param>
        /// <param name="rowNum">Row to Paint</param>
        /// <param name="backBrush">BackGround Color</param>
        /// <param name="foreBrush">For GroundColor</param>
        /// <param name="alignToRight">Indicates if the paint is to be done in LTR or RTL</param>
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, 
           Brush backBrush, Brush foreBrush, bool alignToRight)
        {
         // The base paint runs first so the highlight below is drawn over the normal cell,
         // replacing its background and text for recently added rows.
         base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
         try
         {
            string sRowAsStr = rowNum.ToString();

            if ((m_oRecentlyAddedAccounts != null) && (m_oRecentlyAddedAccounts.ContainsValue(sRowAsStr)))
            {
               // Selected rows keep the grid's own selection colours; the highlight applies only
               // to unselected recently added rows.
               if ((true != this.DataGridTableStyle.DataGrid.IsSelected(rowNum)))
               {
                    int iThisColumnIndex = this.DataGridTableStyle.GridColumnStyles.IndexOf(this);
                    // A null font turns the highlight off entirely, even when the row is listed.
                    if (null != m_oCurrentRowFont)
                    {
                        // Filling the whole bounds hides the text the base paint already drew, so
                        // the value must be drawn again below.
                        g.FillRectangle(m_oCurrentRowBackBrush, bounds);
                        try
                        {
                            Object oObject = this.GetColumnValueAtRow(source, rowNum);
                            // A null cell value throws here; the surrounding catch then leaves the
                            // cell filled with the highlight brush but without text.
                            string sCellVal = oObject.ToString();
                            // Measured with the highlight font rather than the column's font,
                            // because that is the font the text is drawn in.
                            sCellVal = this.GetBestFittingString(sCellVal, g, bounds.Width);
                            try
                            {
                                // The 2 pixel offset moves the text down from the top edge of the
                                // cell.
                                g.DrawString(sCellVal, m_oCurrentRowFont, foreBrush, (float)bounds.X, (float)bounds.Y+2);
                            }
                            catch (Exception oException)
                            {
                                MessageBox.Show(oException.Message);
                            }
                            
                        }
                        catch (Exception)
                        {
                        }
                    }
               }
            }
         }
         catch
         {
         }

		}	//OverriddenMethod

        /// <summary>
        /// get The sBestFitting String
        /// </summary>
        /// <param name="sCellVal">Specify the value to be checked</param>
        /// <param name="g">Graphics</param>
        /// <param name="iWidth">Specify Width</param>
        /// <returns>actual string</returns>
        private string GetBestFittingString(string sCellVal, Graphics g, int iWidth)
        {
            // Characters are dropped from the end one at a time until the text fits. For example,
            // "ACCOUNT" in a 40 pixel cell might shrink to "ACCO". Each pass measures again, so
            // long values in narrow cells cost one measurement per removed character.
            for (int i = sCellVal.Length; i > 0; i--)
            {
                SizeF oSizeF = g.MeasureString(sCellVal,  m_oCurrentRowFont);
                if (oSizeF.Width <= iWidth)
                {
                    return sCellVal;
                }                 
                sCellVal = sCellVal.Substring(0, sCellVal.Length - 1);
            }                
            // Reached when not even one character fits, or when the value is empty.
            return "";
        }   //Method
	}	//Class

}	//NameSpace
