namespace Ixdalin.ST.RPS.CrossCutting.Drawing
{
	using System.Drawing;

	public static class BitmapExtension
	{
		/// <summary>
		/// Merge this <see cref="Bitmap" /> with another <see cref="Bitmap" />
		/// NOTE: The size of the resulting bitmap is defined by this and not adjusted automatically
		/// </summary>
		/// <param name="baseBitmap">Source <see cref="Bitmap" /></param>
		/// <param name="bitmaps">Other <see cref="Bitmap" /></param>
		/// <returns>The merged <see cref="Bitmap" /></returns>
		public static Bitmap MergeWith(this Bitmap baseBitmap, params Bitmap[] bitmaps)
		{
			// The result has the base size and copies the base resolution. Drawing is unscaled, so
			// the result must match the base to align pixel for pixel.
			var resultBitmap = new Bitmap(baseBitmap.Width, baseBitmap.Height);
			resultBitmap.SetResolution(baseBitmap.HorizontalResolution, baseBitmap.VerticalResolution);

			using (Graphics graphics = Graphics.FromImage(resultBitmap))
			{
				graphics.DrawImageUnscaled(baseBitmap, Point.Empty);

				// Each bitmap is drawn over the earlier ones, anchored top-left. Anything outside
				// the base size is clipped.
				foreach (Bitmap bitmap in bitmaps)
				{
					graphics.DrawImageUnscaled(bitmap, Point.Empty);
				}

				// The caller owns the returned bitmap and must dispose it.
				return resultBitmap;
			}
		}

		public static Bitmap WithBackgroundColor(this Bitmap baseBitmap, Color backgroundColor)
		{
			// This is only a background layer. It is disposed here because MergeWith returns a new
			// bitmap.
			using (var clearBitmap = new Bitmap(baseBitmap.Width, baseBitmap.Height, baseBitmap.PixelFormat))
			{
				clearBitmap.SetResolution(baseBitmap.HorizontalResolution, baseBitmap.VerticalResolution);
				using (Graphics graphics = Graphics.FromImage(clearBitmap))
				{
					using (var whiteBrush = new SolidBrush(backgroundColor))
					{
						graphics.FillRectangle(whiteBrush, 0, 0, clearBitmap.Width, clearBitmap.Height);
					}
				}

				// The base is drawn over the fill, so its transparent pixels show the background
				// colour.
				return clearBitmap.MergeWith(baseBitmap);
			}
		}
	}
}
