/*
 * A grid column style that draws each cell's text with optional per-row colours and edits through
 * one hosted control. Edit places the control over the cell and loads the cell text, Commit writes
 * the control's Text back and hides it, and Abort hides it without saving. m_bIsEditing links
 * these calls, so Commit stores a value only after an Edit. Row colours live in two sorted lists
 * keyed by row number, which Paint checks on every draw.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	public class CDataGridCustomColumn : DataGridColumnStyle
	{
		/// <summary>
		/// Keyed by row position, not by data, so a colour stays with the row number when rows are
		/// reordered.
		/// </summary>
		private SortedList m_oBackColors;
		private SortedList m_oForeColors;
		private Control m_oColumnControl;
		private bool m_bIsEditing;

		public Control ColumnControl
		{
			get
			{
				return this.m_oColumnControl;
			}
			set
			{
				this.m_oColumnControl = value;
			}
		}
		
		public CDataGridCustomColumn() : base()
		{
			this.m_oBackColors = new SortedList();
			this.m_oForeColors = new SortedList();
			this.m_bIsEditing = false;
		}

		/// <summary>
		/// Adds or replaces the colour for a row and repaints the grid; the column must already
		/// belong to a table style attached to a grid, or the refresh throws.
		/// </summary>
		public void SetForeColor(int iRowNo, Color oForeColor)
		{
			if (this.m_oForeColors.Contains(iRowNo))
			{
				this.m_oForeColors[iRowNo] = oForeColor;
			}
			else
			{
				this.m_oForeColors.Add(iRowNo, oForeColor);
			}
			this.DataGridTableStyle.DataGrid.Refresh();
		}

		public void SetBackColor(int iRowNo, Color oBackColor)
		{
			if(this.m_oBackColors.Contains(iRowNo))
			{
				this.m_oBackColors[iRowNo] = oBackColor;
			}
			else
			{
				this.m_oBackColors.Add(iRowNo, oBackColor);
			}
			this.DataGridTableStyle.DataGrid.Refresh();
		}

		protected override void Abort(int rowNum)
		{
			this.m_bIsEditing = false;
			Invalidate();
			if (this.m_oColumnControl != null)
			{
				this.m_oColumnControl.Hide();
			}
		}

		/// <summary>
		/// Zeroing the bounds hides the control even when no edit is pending. If storing the text
		/// fails, Abort clears the editing flag and the grid receives false.
		/// </summary>
		protected override bool Commit(CurrencyManager oDataSource, int iRowNum)
		{
			if (this.m_oColumnControl != null)
			{
				this.m_oColumnControl.Bounds = Rectangle.Empty;
				if (this.m_bIsEditing)
				{
					this.m_bIsEditing = false;

					try
					{
						string sValue = this.m_oColumnControl.Text;
						SetColumnValueAtRow(oDataSource, iRowNum, sValue);
					}
					catch (Exception)
					{
						Abort(iRowNum);
						return false;
					}
				}
			}
			Invalidate();
			return true;
		}

		protected override void Edit(CurrencyManager oSource, int iRowNum, Rectangle oBounds, bool bReadOnly, string sInstantText, bool bCellIsVisible)
		{
			if (this.m_oColumnControl != null)
			{
				// The cast throws for a cell value that is not a string, null or a database null.
				object oValue = GetColumnValueAtRow(oSource, iRowNum);
				string sValue = (oValue == DBNull.Value) ? string.Empty : (string)oValue;
				// Parenting to the grid lets the cell rectangle be used directly as the control's
				// bounds.
				this.m_oColumnControl.Parent = this.DataGridTableStyle.DataGrid;
				this.m_oColumnControl.Bounds = oBounds;
				this.m_oColumnControl.Text = sValue;
				this.m_bIsEditing = true;
				this.m_oColumnControl.Visible = true;
				this.m_oColumnControl.BringToFront();
				this.m_oColumnControl.Focus();
			}
		}

		protected override int GetMinimumHeight()
		{
			// With a font height of 13 this gives 21 pixels.
			return this.FontHeight + 8;
		}

		protected override int GetPreferredHeight(Graphics g, Object value)
		{
			return this.FontHeight + 8;
		}

		protected override Size GetPreferredSize(Graphics g, Object value)
		{
			if(m_oColumnControl != null)
			{
				// Control size plus 2 pixels each way, so a 100 by 20 control asks for 102 by 22.
				return new Size(this.m_oColumnControl.Width + 2, this.m_oColumnControl.Height + 2);
			}
			else
			{
				return new Size(this.DataGridTableStyle.PreferredColumnWidth, this.DataGridTableStyle.PreferredRowHeight);
			}
		}

		protected override void Paint(Graphics g, Rectangle oBounds, CurrencyManager oSource, int iRowNum)
		{
			Paint (g, oBounds, oSource, iRowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle oBounds, CurrencyManager oSource, int iRowNum, bool bAlignToRight)
		{
			string sValue = GetColumnValueAtRow(oSource, iRowNum).ToString();
			Brush oBackBrush = new SolidBrush(this.DataGridTableStyle.BackColor);
			Brush oForeBrush = new SolidBrush(this.DataGridTableStyle.ForeColor);
			Rectangle oModifiedBounds = oBounds;
			StringFormat oFormat = new StringFormat();

			// A row colour set through SetBackColor or SetForeColor replaces the table style
			// colour for that row only.
			if ( this.m_oBackColors.Contains(iRowNum))
			{
				oBackBrush = new SolidBrush((Color)this.m_oBackColors[iRowNum]);
			}

			if (this.m_oForeColors.Contains(iRowNum))
			{
				oForeBrush = new SolidBrush((Color)this.m_oForeColors[iRowNum]);
			}

			if (bAlignToRight)
			{
				oFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
			}

			switch (Alignment)
			{
				case HorizontalAlignment.Left:
					oFormat.Alignment = StringAlignment.Near;
					break;

				case HorizontalAlignment.Right:
					oFormat.Alignment = StringAlignment.Far;
					break;

				case HorizontalAlignment.Center:
					oFormat.Alignment = StringAlignment.Center;
					break;
			}

			oFormat.FormatFlags |= StringFormatFlags.NoWrap;
			g.FillRectangle(oBackBrush, oModifiedBounds);
			// Text starts 2 pixels below the top of the filled area and keeps the same bottom
			// edge.
			oModifiedBounds.Offset(0, 2);
			oModifiedBounds.Height -= 2;
			g.DrawString(sValue, this.DataGridTableStyle.DataGrid.Font, oForeBrush, oModifiedBounds, oFormat);
			oFormat.Dispose();
		}

		protected override void SetDataGridInColumn(DataGrid value)
		{
			if (this.m_oColumnControl != null)
			{
				// Adding the control to the grid here makes it a child of the grid before any Edit
				// shows it.
				value.Controls.Add(this.m_oColumnControl);
			}
			base.SetDataGridInColumn(value);
		}
	}
}
