#region Using Directives

using System.Drawing;

#endregion

namespace BRATEZA.PanelConfig.Common.UI
{
	/// <summary>
	/// Extension methods for precise alignments on painting UI Controls on a <b>Graphics</b> area.
	/// </summary>
	public static class DrawExtensions
	{
		/// <summary>
		/// Returns the new rectangle within an outer rectangle to center the content area within the outer rectangle.
		/// <para><b>Left = Horizontal Center<br/>Top = Vertical Center</b></para>
		/// <para>The inner rectangle remains its <b>Width</b> and <b>Height</b>, only the <b>X</b>-, <b>Y</b>-coordinates changes.</para>
		/// </summary>
		/// <param name="innerRectangle">the Rectangle to be centered in an outer rectangle</param>
		/// <param name="outerRectangle">the outer Rectangle determining the center reference</param>
		/// <returns>the new Rectangle for using drawing functions with the results of the coordinate root <b>X = 0 and Y = 0</b></returns>
		public static Rectangle CenteredIn(this Rectangle innerRectangle, Rectangle outerRectangle)
		{
			// Rectangle is a struct, so this is a copy and the caller's rectangle is never
			// changed; Width and Height are kept.
			Rectangle centeredPosition = innerRectangle;
			// Integer division truncates: outer Width 100, inner Width 35 gives X = Left + 32. An
			// inner rectangle wider than the outer one gives a negative offset, so it starts left
			// of the outer edge.
			centeredPosition.X = outerRectangle.Left + (outerRectangle.Width - innerRectangle.Width) / 2;
			centeredPosition.Y = outerRectangle.Top + (outerRectangle.Height - innerRectangle.Height) / 2;

			return centeredPosition;
		}

		/// <summary>
		/// Returns the new rectangle within an outer rectangle to be vertically centered the content area within the outer rectangle.
		/// <para><b>Top = Vertical Center</b></para>
		/// <para>The inner rectangle remains its <b>Width</b> and <b>Height</b> as well as its <b>X</b>-coordinates. Only the <b>Y</b>-coordinates changes.</para>
		/// </summary>
		/// <param name="innerRectangle">the Rectangle to be vertically centered in an outer rectangle</param>
		/// <param name="outerRectangle">the outer Rectangle determining the center reference</param>
		/// <returns>the new Rectangle for using drawing functions with the results of the coordinate root <b>X = 0 and Y = 0</b></returns>
		public static Rectangle CenteredVerticallyIn(this Rectangle innerRectangle, Rectangle outerRectangle)
		{
			Rectangle verticallyCenteredPosition = innerRectangle;
			// Same truncating rule as CenteredIn: outer Top 10, Height 20, inner Height 7 gives Y
			// = 10 + 6 = 16; X stays as given.
			verticallyCenteredPosition.Y = outerRectangle.Top + (outerRectangle.Height - innerRectangle.Height) / 2;

			return verticallyCenteredPosition;
		}
	}
}
