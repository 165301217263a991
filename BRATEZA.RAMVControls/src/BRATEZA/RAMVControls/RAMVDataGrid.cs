using System.Windows.Forms;

namespace BRATEZA.RAMVControls
{
	/// <summary>
	/// this class is the userdefined custom class generated as a part of the implicmenation for finding
	/// row selection even when the grid loses focus ... 
	/// </summary>
	public class RAMVDataGrid : System.Windows.Forms.DataGrid
	{
		#region variables

		/// <summary>
		/// Clicks are replayed at this X position, which lies inside the row header, so the base
		/// grid treats a cell click as a row header click and selects the whole row.
		/// </summary>
		private const int OFFSET = 5; //used for emulating additional column

		private bool	m_bRowClicked;
		/// <summary>
		/// Public so callers can request a refresh; OnPaint clears it before calling
		/// m_oRefreshData, so each set causes at most one refresh.
		/// </summary>
		public	bool	m_bDirty;

		#endregion

		//constructor
		public RAMVDataGrid()
		{
		}

		#region emulating new column

		/// <summary>
		/// This function emulates the presence of a DataGridTableStyle.MappingName matching "EmulateColumn"
		/// by adding an additional new column to the left of the existing DataGridTableStyle.GridColumnStyles.
		/// Normally this requires the existence of a function along the lines:
		///	
		///		new void CreateGridTableStyle(...){
		///			DataTable dt = (DataTable)this.DataSource;
		///			dt.Columns.Add(new DataColumn("EmulateColumn", typeof(System.Windows.Forms.Int32)));
		///		}
		/// 
		///	However, this can be emulated "on the fly" without actually adding a new column to the existing data table.
		///	The key is to intercept the mouse click. There's an advantage in this approach as we actually do get notified
		///	about both mouse down and mouse up events which is not the case with the CurrentCellChanged handler.
		/// </summary>
		/// <param name="oMouseEventArgs">Argument for the Mouse event</param>
		protected override void OnMouseDown(MouseEventArgs oMouseEventArgs)
		{
            HitTestInfo hitTestInfo = this.HitTest(oMouseEventArgs.X, oMouseEventArgs.Y);
            try
            {
             // Clicks on row borders are ignored, so row heights cannot be dragged.
             if (hitTestInfo.Type == HitTestType.RowResize)	// no need to do anything just return
                return;

             if (this.TableStyles.Count > 0 && this.TableStyles[0].RowHeadersVisible)	// RowHeaders are present so emulate!
             {
                // The replayed event has X equal to OFFSET, so the recursive call takes the base
                // branch; this check is what stops the recursion.
                if (hitTestInfo.Type == HitTestType.Cell && oMouseEventArgs.X != OFFSET)
                {
                   MouseEventArgs mouseEventArgs = new MouseEventArgs(
                      oMouseEventArgs.Button, oMouseEventArgs.Clicks, OFFSET, oMouseEventArgs.Y, oMouseEventArgs.Delta);
                   this.OnMouseDown(mouseEventArgs);
                }
                else
                {
                        base.OnMouseDown(oMouseEventArgs);
                    }
            }
            else // RowHeaders are not present so just invoke the function ;)
            {
                // Without row headers, a click on any row selects that single row directly instead
                // of starting a cell edit.
                if (hitTestInfo.Row != -1)
                {
                    // CurrentRowIndex is set before ResetSelection and Select so the current row
                    // and the single selected row stay the same.
                    CurrentRowIndex = hitTestInfo.Row;
                    ResetSelection();
                    Select(hitTestInfo.Row);
                }
                else
                {
                        base.OnMouseDown(oMouseEventArgs);
                    }
                }
            }
         catch (ArgumentOutOfRangeException)
            {
            }
		}  //Overridden

        /// <summary>
        /// once this called the exist message loop and return to the
        /// operating event standby mode that is new message loop ...
        /// </summary>
        /// <param name="e">Event with any args</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        #endregion emulating new column

        #region emulating selection

        /// <summary>
		/// This function checks for certain keys that normally cause a DataGridRow change.
		/// As soon as a DataGridRow change occurs, the DataGrid is "Selected" for that row thereby locking the DataBindings
		/// and adding the new row (if sufficient to do so) either before or after the current row.
		/// By providing rules for this, the grid can be very attractive to work with.
		/// Currently this function selects the current row when a key is released and then lets the base
		/// do its usual processing.
		/// </summary>
		/// <param name="m">Event with any args</param>
		/// <returns>is the default processing completed successfully</returns>
		protected override bool ProcessKeyMessage(ref System.Windows.Forms.Message m)
		{
            const int WM_KEYUP = 0x0101;

            // Re-selecting the current row after each key release keeps the highlight on the row
            // that keyboard navigation has just moved to.
            if (m.Msg == WM_KEYUP &&																		// Key is up
			   (ModifierKeys & Keys.Alt) != Keys.Alt &&													// Key is not ALT
			   IsUnselectedRow(CurrentRowIndex))															// a row to select!
			{
				this.Select(this.CurrentRowIndex);
			}

			return base.ProcessKeyMessage(ref m);
		}

        /// <summary>
        /// With no rows there is no cell to move to: the keys that fail there (Home, End, pages,
        /// Right, Tab) do not reach the base grid, which would scroll to a row that does not exist.
        /// Tab still moves the focus on (Shift+Tab back), as it does past the last cell.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown: case Keys.Right: case Keys.Tab:
                    if (ListManager == null || ListManager.Count == 0)
                    {
                        return (keyData & Keys.KeyCode) == Keys.Tab && FindForm().SelectNextControl(this, (keyData & Keys.Shift) != Keys.Shift, true, true, true);
                    }
                    break;
            }
            return base.ProcessDialogKey(keyData);
        }

		
		/// <summary>
		/// This function emulates a disabled RowHeader (LHS) when not visible.
		/// It forces all the rows selected after the current row to be "UnSelected".
		/// In essence, only the current row gets selected and Selected regardless of the focus.
		/// This works fine except when the mouse is hovering over the DataGrid and focus is elsewhere,
		/// where it tends to "flex". The fix is to "disable" the MouseMove event at the DataGrid's
		/// WndProc but this of course does not work if the mouse hovers directly over the LHS.
		/// </summary>
		/// <param name="e">Event with any args</param>
		protected override void OnPaint(PaintEventArgs e)
		{
         try
         {
            // If dirty s and refresh data event supplied then invoke the function ..
            if (m_bDirty && (m_oRefreshData != null))
            {
                // The flag is cleared before the callback, so a callback that sets m_bDirty again
                // schedules one more refresh rather than looping within this paint.
                m_bDirty = false;
                m_oRefreshData();
            }

                // invoke this only if the row header is not visible ..
                if (TableStyles.Count > 0 && false == this.TableStyles[0].RowHeadersVisible)
                {
                    int iCount = 0;
                    // This assumes the data source is a DataView; any other source throws, and the
                    // catch still paints the grid without enforcing single selection.
                    DataView dataView = (DataView)this.DataSource;
                    // find which all rows are selected ...
                    for (int i = 0; i < dataView.Table.Rows.Count; i++)
                    {
                        if (this.IsSelected(i))
                            iCount++;

                        // Once a second selected row is found, every selection is cleared; the
                        // current row is then selected again below, leaving exactly one.
                        if (iCount > 1)
                        {
                            this.ResetSelection();
                            break;
                        }
                    }

                    // select the current row here (selecting repaints the row, so only once) ...
                    if (IsUnselectedRow(this.CurrentRowIndex))
                        this.Select(this.CurrentRowIndex);
                }
                base.OnPaint(e);
            }
            catch
            {
                // Painting must happen even when the refresh callback or the selection logic
                // fails, or the control would be left blank.
                base.OnPaint(e);
            }
        }

        /// <summary>
        /// Binds the grid to another list. The selection is dropped first: the rows selected in
        /// the old list need not exist in the new one.
        /// </summary>
        public new void SetDataBinding(object dataSource, string dataMember)
        {
            ResetSelection();
            base.SetDataBinding(dataSource, dataMember);
        }

        /// <summary>
        /// True when iRow is a row of the grid's list that is not selected yet.
        /// </summary>
        private bool IsUnselectedRow(int iRow)
        {
            return iRow >= 0 && ListManager != null && iRow < ListManager.Count && !IsSelected(iRow);
        }

        /// <summary>
        /// this function does not allow resizing of the row by locking
        /// the default resize function on to a new message loop ..
        /// </summary>
        /// <param name="e">Mouse Eveny Arguments</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Suppressing moves over row borders keeps the resize cursor and the drag from
            // starting.
            if (HitTest(new System.Drawing.Point(e.X, e.Y)).Type == HitTestType.RowResize)	// no need to do anything just return
                return;

            base.OnMouseMove(e);
        }

		#endregion

		/// <summary>
		/// This must be overridden, otherwise the grid freezes
		/// if a cell gets into edit mode. This doesn't really
		/// catch any key events (as the name suggests), but it
		/// solves the problem.
		/// </summary>
		/// <param name="kpe">KeyPressEvetn Arguments</param>
        protected override void OnKeyPress(KeyPressEventArgs kpe)
		{
            try
            {
                // Exceptions raised by the base key handling are swallowed so a cell in edit mode
                // cannot stop the grid from responding.
                base.OnKeyPress(kpe);
            }
            catch
            {
                // do nothing
            }
		}

        protected override void OnMouseUp(MouseEventArgs oMouseEventArgs)
        {
            HitTestInfo myHitTestInfo;

            myHitTestInfo = HitTest(oMouseEventArgs.X, oMouseEventArgs.Y);
            if (myHitTestInfo.Type == HitTestType.Cell)
            {
                // Only a release over a cell counts as a row click; a release over headers,
                // borders or empty space clears the flag.
                this.m_bRowClicked = true;
            }
            else
            {
                this.m_bRowClicked = false;
            }
            // The flag is set before the base handler runs, so MouseUp and Click handlers already
            // see the new RowClicked value.
            base.OnMouseUp(oMouseEventArgs);

        } //override

		/// <summary>
		/// This logic assumes that the total increases to the right
		/// This is useful when showing several virtual columns by
		/// displaying the total sum of previous columns
		/// NOTE: If the previous column total exceeds that of the
		/// grid, then there'll be a horizontal scroll bar at the bottom
		/// </summary>
		/// <param name="bForceVerticalScrollBarSize">are we forcing the vertical srcollbar or is the decision to be taken on the grid
		/// being loaded has the ability to scroll through rows</param>
		public void SetLastColumnMaxSize(bool bForceVerticalScrollBarSize)
		{
            try
            {
                // if table styles are there then set the style with the maximum size ..
                if (this.TableStyles.Count > 0)
                {
                    int iLHSPadding = 0;
                    int iRHSPadding;
                    int iMaxTotalWidth;
                    int iColumnCount = 0;

                    // The outer check already guarantees a table style exists. With zero column
                    // styles, the index below becomes -1 and the catch leaves the widths
                    // unchanged.
                    if (this.TableStyles.Count > 0)
                        iColumnCount = TableStyles[0].GridColumnStyles.Count;
                    // size of the vertical scroll bar (if forced or visible)
                    if (bForceVerticalScrollBarSize == true)
                        iRHSPadding = SystemInformation.VerticalScrollBarWidth;
                    else
                        iRHSPadding = (this.VertScrollBar.Visible == true ? SystemInformation.VerticalScrollBarWidth : 0);

                    // size of the row header if visible
                    if (this.TableStyles.Count > 0 && this.TableStyles[0].RowHeadersVisible == true)
                        iLHSPadding = this.RowHeaderWidth;

                    // believe or not it's important to deduct this as well (I don't know why ?)
                    iMaxTotalWidth = this.ClientSize.Width - iRHSPadding - 4 - iLHSPadding;

                    int iTotalEmulated = 0;

                    // A last column of width zero is treated as hidden and skipped, so the visible
                    // column before it takes the remaining space.
                    if ((TableStyles.Count > 0) && (TableStyles[0].GridColumnStyles[iColumnCount - 1].Width == 0))
                        iColumnCount--;

                    // Sums every column before the one being stretched.
                    for (int i = 0; i < iColumnCount - 1; i++)
                    {
                        iTotalEmulated += TableStyles[0].GridColumnStyles[i].Width;
                    }


                    // make the last column cum the datagrid column always if
                    // the emulated columns space if less than the datagrid column space
                    if (iTotalEmulated < iMaxTotalWidth)
                    {
                        // For example, a 500 pixel client with a 17 pixel scroll bar and a 41
                        // pixel row header gives 500 - 17 - 4 - 41 = 438. With earlier columns of
                        // 100 and 120, the last column becomes 218. If the earlier columns already
                        // fill the space, no width is changed.
                        TableStyles[0].GridColumnStyles[iColumnCount - 1].Width = iMaxTotalWidth - iTotalEmulated;
                    }
                }
            }
            catch (Exception)
            {
                //Do Nothing ..
            }
		}	//Method

		#region Properties

		/// <summary>
		/// Reports whether the most recent mouse release happened over a cell.
		/// </summary>
		public bool RowClicked
		{
			get
			{
				return this.m_bRowClicked;
			}
		}	//Property

		#endregion

		#region Delegates

		public delegate void RefreshData();

		#endregion

		#region EventSource

		/// <summary>
		/// Raised from OnPaint only when m_bDirty is set, so handlers run during painting and
		/// should not block.
		/// </summary>
		public event RAMVDataGrid.RefreshData m_oRefreshData;

		#endregion

	}	//Class

}	//Namespace
