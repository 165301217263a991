#region Using Directives

using System;

#endregion

namespace BRATEZA.PanelConfig.Common.UI
{
	/// <summary>
	/// Provides functions and constants for sizing and depicting graphics related panel content.
	/// </summary>
	public sealed class EmUnit
	{
		/// <summary>
		/// Represents the relative font-size <b>1 Em</b>.
		/// <para> Defines a conversion factor to the default font-size equivalent to <b>1 Em</b>, e.g. <b>12px</b> default = <b>1 Em</b></para>
		/// <para>The UI mainly operates on an automatic high DPI scaling, so it is important to apply all content sizing and depiction
		/// strictly in <b>em</b> metrics.</para>
		/// </summary>
		public const int Em1 = 12;

		/// <summary>
		/// Returns the rounded value of a multiple of <b>1 Em</b>.
		/// </summary>
		/// <param name="value">the value in <i>Em</i>-Metric</param>
		/// <returns>a value representation in <i>Em</i>-Metric</returns>
		public static double Em(double value) => Math.Round(EmUnit.Em1 * value);

		/// <summary>
		/// Gets the rounded <b>integer</b> value of <b>Em</b>metric.
		/// </summary>
		/// <param name="value">the <b>em</b>-metric value</param>
		/// <returns>the rounded Em in <b>integer value</b></returns>
		public static int EmInt(double value) => (int)Math.Round(EmUnit.Em(value));

		/// <summary>
		/// Gets a value of <b>font size</b> by <b>Small</b>.
		/// </summary>
		public static double FontSizeS => EmUnit.Em(0.75);

		/// <summary>
		/// Gets a value of <b>font size</b> between <b>Small</b> and <b>Medium</b>.
		/// </summary>
		public static double FontSizeSM => EmUnit.Em(0.875);

		/// <summary>
		/// Gets the size in <b>Em</b>-Metric for a value of regular font size.
		/// </summary>
		public static double FontSizeM => EmUnit.Em(1.0);

		/// <summary>
		/// Gets a value of <b>font size</b> by <b>Large or Heading</b>.
		/// </summary>
		public static double FontSizeL => EmUnit.Em(1.25);

		/// <summary>
		/// Gets a value of <b>font size</b> by <b>Extra Large</b>.
		/// </summary>
		public static double FontSizeXL => EmUnit.Em(1.5);

		/// <summary>
		/// Gets a value of <b>font size</b> by <b>2 x Extra Large</b>.
		/// </summary>
		public static double FontSize2XL => EmUnit.Em(2.0);

		/// <summary>
		/// Gets a value of <b>font size</b> by <b>3 x Extra Large</b>.
		/// </summary>
		public static double FontSize3XL => EmUnit.Em(2.5);

		/// <summary>
		/// Gets a value of <b>font size</b> by <b>4 x Extra Large</b>.
		/// </summary>
		public static double FontSize4XL => EmUnit.Em(3.0);

		/// <summary>
		/// Gets a value of <b>font size</b> by <b>5 x Extra Large</b>.
		/// </summary>
		public static double FontSize5XL => EmUnit.Em(4.0);

		/// <summary>
		/// Gets a value of <b>font size</b> by <b>6 x Extra Large</b>.
		/// </summary>
		public static double FontSize6XL => EmUnit.Em(5.0);
	}
}
