/*
 * Produces new bitmaps from a source image, which it leaves unchanged. It can scale the image to a
 * fixed size, fit it centered inside a square with a margin, draw an overlay on top, draw an
 * overlay on a filled ellipse, or recolor every visible pixel to one flat color. Each method
 * allocates a fresh Bitmap, draws or writes into it, and returns it to the caller. The drawing
 * methods set high-quality compositing, interpolation and smoothing before they draw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace BRATEZA.PanelConfig.Common.UI.Images;

public static class ImageExtensions
{
    /// <summary>
    /// Resizes the image to the specified size (square).
    /// </summary>
    public static Bitmap Resize(this Image image, int size)
    {
        // The square overload passes size as both width and height.
        return Resize(image, size, size);
    }

    /// <summary>
    /// Resizes the image to the specified width (x) and height (y).
    /// </summary>
    public static Bitmap Resize(this Image image, int width, int height)
    {
        Bitmap returnImage = new Bitmap(width, height);
        using (Graphics graphics = Graphics.FromImage(returnImage))
        {
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Stretches the whole source into the target, so the aspect ratio is not kept; for
            // example, 200x100 resized to 64x64 is squashed horizontally.
            graphics.DrawImage(image, 0, 0, width, height);
            return returnImage;
        }
    }

    /// <summary>
    /// Resizes the image to the specified size inside a square while preserving its aspect ratio.
    /// </summary>
    public static Bitmap ResizeContained(this Image image, int length, int marginAll = 0)
    {
        Bitmap returnImage = new Bitmap(length, length);
        using (Graphics graphics = Graphics.FromImage(returnImage))
        {
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.InterpolationMode = InterpolationMode.High;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Taking the smaller ratio makes the longer side fill the space left after subtracting
            // the margin on both sides. Example: 200x100, length 104, margin 2 leaves 100, so the
            // ratios are 0.5 and 1.0 and the scale is 0.5.
            float scale = Math.Min(
                (float)(length - marginAll * 2) / image.Width,
                (float)(length - marginAll * 2) / image.Height
                );

            // Continuing the example, the scaled size is 100x50, giving x = (104-100)/2 = 2 and y
            // = (104-50)/2 = 27, which centers the image.
            int scaledWidth = (int)(image.Width * scale);
            int scaledHeight = (int)(image.Height * scale);
            int x = (length - scaledWidth) / 2;
            int y = (length - scaledHeight) / 2;
            graphics.DrawImage(image, new Rectangle(x, y, scaledWidth, scaledHeight));

            return returnImage;
        }
    }

    /// <summary>
    /// Overlay the given image over the image at the specified position.
    /// </summary>
    public static Bitmap Overlay(this Image image, Image overlayImage, int x, int y)
    {
        // The result takes the base image's size, so any part of the overlay beyond its edges is
        // clipped.
        Bitmap returnImage = new Bitmap(image.Width, image.Height);
        using (Graphics graphics = Graphics.FromImage(returnImage))
        {
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // The base is drawn first so that the overlay lands on top of it.
            graphics.DrawImageUnscaled(image, 0, 0);
            graphics.DrawImage(overlayImage, x, y);

            return returnImage;
        }
    }

    /// <summary>
    /// Overlay the given image and packs it with a ellipsed background to maintain better contrast.
    /// </summary>
    public static Bitmap OverlayIndicator(this Image image, Image overlayImage, Color? indicatorBackground = null, float indicatorSizeFactor = 0.6f)
    {
        Bitmap returnImage = new Bitmap(image.Width, image.Height);
        using Graphics graphics = Graphics.FromImage(returnImage);
        graphics.CompositingQuality = CompositingQuality.HighQuality;
        graphics.InterpolationMode = InterpolationMode.High;
        graphics.SmoothingMode = SmoothingMode.HighQuality;

        graphics.DrawImageUnscaled(image, 0, 0, image.Width, image.Height);

        // The ellipse bounds cover indicatorSizeFactor of each dimension, pushed toward the
        // bottom-right and then shifted 3 pixels up and left. For 100x100 at 0.6, x = y = 40-3 =
        // 37 and the size is 60, so the right edge sits at 97.
        RectangleF indicatorBounds = new RectangleF(
            image.Width * (1f - indicatorSizeFactor) - 3,
            image.Height * (1f - indicatorSizeFactor) - 3,
            image.Width * indicatorSizeFactor,
            image.Height * indicatorSizeFactor
            );

        using SolidBrush brush = new SolidBrush(indicatorBackground ?? IxdalinColors.Background);
        graphics.FillEllipse(brush, indicatorBounds);
        // The overlay fills 80% of the ellipse bounds, inset 10% on each side; for 60-wide bounds
        // at 37, that is 48x48 at 43,43.
        graphics.DrawImage(overlayImage, new RectangleF(
            indicatorBounds.X + (indicatorBounds.Width * (1f - 0.8f) / 2),
            indicatorBounds.Y + (indicatorBounds.Height * (1f - 0.8f) / 2),
            indicatorBounds.Width * 0.8f,
            indicatorBounds.Height * 0.8f
            ));

        return returnImage;
    }

    /// <summary>
    /// Colorizes the image but keeps the alpha channel.
    /// </summary>
    public static Bitmap ColorizeFlat(this Image image, Color targetColor)
    {
        using Bitmap bitmap = new Bitmap(image);
        // The fresh result is all zero bytes, so pixels that the loop skips stay fully
        // transparent.
        Bitmap resultBitmap = new Bitmap(image.Width, image.Height);

        // Lock the bitmaps for faster pixel manipulation
        Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
        // Both bitmaps are locked as 32bpp ARGB, so each pixel is 4 bytes in B, G, R, A order,
        // which the loop offsets rely on.
        System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(rect,
            System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        System.Drawing.Imaging.BitmapData resultData = resultBitmap.LockBits(rect,
            System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

        // The source stride times the height sizes both buffers, and the same count is copied back
        // to the result.
        int byteCount = bitmapData.Stride * bitmap.Height;
        byte[] bitmapBytes = new byte[byteCount];
        byte[] resultBytes = new byte[byteCount];

        Marshal.Copy(bitmapData.Scan0, bitmapBytes, 0, byteCount);

        byte targetBlue = targetColor.B;
        byte targetGreen = targetColor.G;
        byte targetRed = targetColor.R;

        for (int i = 0; i < byteCount; i += 4)
        {
            // Determine the opacity of the current pixel
            byte alpha = bitmapBytes[i + 3];

            // Any pixel with nonzero alpha gets the target RGB and keeps its own alpha; the target
            // color's alpha is ignored.
            if (alpha > 0)
            {
                // Colorize the pixel with the target color while retaining the alpha
                resultBytes[i] = targetBlue;
                resultBytes[i + 1] = targetGreen;
                resultBytes[i + 2] = targetRed;
                resultBytes[i + 3] = alpha;
            }
        }

        // The bytes are written back before both bitmaps are unlocked, and the source copy is
        // disposed by its using declaration.
        Marshal.Copy(resultBytes, 0, resultData.Scan0, byteCount);
        bitmap.UnlockBits(bitmapData);
        resultBitmap.UnlockBits(resultData);
        return resultBitmap;
    }
}
