/*
 * Builds System.Drawing images from base64 strings embedded in the code, and converts a GDI+
 * Bitmap into a frozen WPF BitmapImage. Each Generate method passes its own string to
 * FromBase64String, which creates a new Image on every call.
 */
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;

namespace BRATEZA.PanelConfig.Common.UI
{
    /// <summary>
    /// Alert images of given sizes
    /// </summary>
    public static class AlertImage
    {
        /// <summary>
        /// Decodes the base64 text to bytes and lets GDI+ parse them. A malformed string makes
        /// Convert.FromBase64String throw FormatException before any stream or image is created.
        /// </summary>
        private static Image FromBase64String(string base64)
        {
            // The image keeps reading from its stream after loading, so the stream is left open
            // for the image's whole lifetime.
            var stream = new MemoryStream(System.Convert.FromBase64String(base64));
            return Image.FromStream(stream);
        }

        /// <summary>
        /// This method and the two after it decode their string again on each call, so every caller
        /// gets a separate instance and no image is cached or shared.
        /// </summary>
        public static Image GenerateError20Px()
        {
            return FromBase64String(@"iVBORw0KGgoAAAANSUhEUgAAABQAAAAUCAYAAACNiR0NAAAACXBIWXMAAAsTAAALEwEAmpwYAAAA3klEQVQ4ja3UMUoEQRCF4U/XwMjBVOcicwozg0EP4C028wJeQAQDMwPBAwhuKl7BSEzWYGED0aQGdOieaaEfVNKv3k9BVzeVtTPhdWgz3hueU8YiE+ixxBZHibrABq9zE8MpVjic6DnAE85rwIqhfTQ0Ce84aqwmMv3Y6GKyFAwuo1JqItvBbhy2eMQ6E5rSOrIt7BWGvkrppcAPfNcEvtcGvhT2FQM/FU44aG5tbnCd8f6szW9NLfZ+VAqWXOxB/3l6A+xsrrEEmoWlLuUuzh9wnwGe4Aq3Y6P6B1tdP4W1LGVMLWHzAAAAAElFTkSuQmCC");
        }

        public static Image GenerateWarning20Px()
        {
            return FromBase64String(@"iVBORw0KGgoAAAANSUhEUgAAABQAAAAUCAYAAACNiR0NAAAACXBIWXMAAAsTAAALEwEAmpwYAAABHElEQVQ4jdXRu0pDYRAE4C9e0ZQhAbtAQFG0MIWlhcE3EBFfwRTqQ2irhS9hIwgWIqkEUURB8VLYW9in0UKLrHAIJ/dCHJhi5+zOP2eXP8JEsCOGujTcwXbfcZqQx1Mw36k504XhEa6jdwnVQdLN4FZjNUNhPDeI4QkqWAhWQmuJdkdZxihq2AzWMIaVXpNlcIn5qPeDMIsrLfbfKuEGXjUuC59BCX2j23RjeMBUQqtiK1EX8Ijx5uHhFMNdvOEsoRVRx0vU9TBd1Pj9lsjhGdkmvRhMIhu9uXYJ93CKmyZ9GpN4T2hfGntdw3lauhLuUh6BQxyk6MMxU/oVkqc/xj0u0l5rg1WUsQ4jIRbwHR/KPRqK2QI++pj97/gBLNMvAhDQ3mAAAAAASUVORK5CYII=");
        }

        public static Image GenerateInfo16Px()
        {
            return FromBase64String(@"iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAACXBIWXMAAAsTAAALEwEAmpwYAAABLklEQVQ4ja2QP0/CUBTFf7d/hk58CgxpojODTWBmgNHZkbiTjiQkDK4mbA5qWCUmTAwm+AkkJiXGkU+Ai5HQy0BrLX0Qjd7t3XfO753z4I8jxm049ZF1E5EjAFRfsWRErxYdBnQmJWx3gOgZyA5cFWWI67XpVpdFQGdSwnaeEDk+HFpnOF6QQqyvve0OCmZlgbLYCX3C6uMqnyCc+ljrF0Ps60R2XqgT49Ovz7cJrLhVNANKgBIUa4hg0fpeoWxqi8gYkbHxLvFYyUu6R7R/Es8WILz9GpB4UsA96M9TqMbEjDJArxahDA3CBqoNw+t39OvzDADgem3QWV4oZUTyH6w88+lepMcM0K0ucbwA5dZYRzUGvWHlBFyevmdhTBM+VhBpIlSSTUSsD2nsf50NPfVfV6zjsU0AAAAASUVORK5CYII=");
        }

        /// <summary>
        /// To Bitmap image
        /// </summary>
        /// <param name="bitmap">Bitmap</param>
        /// <returns>BitmapImage</returns>
        public static BitmapImage ToBitmapImage(this Bitmap bitmap)
        {
            using (var memory = new MemoryStream())
            {
                // Re-encodes the bitmap as PNG so that the WPF decoder can read the pixels, alpha
                // included, from a plain byte stream.
                bitmap.Save(memory, ImageFormat.Png);
                var result = new BitmapImage();
                result.BeginInit();
                // Save leaves the position at the end of the data, so without rewinding the
                // decoder would find nothing to read.
                memory.Position = 0;
                result.StreamSource = memory;
                // OnLoad makes EndInit decode the whole stream at once, which is why the using
                // block can dispose the MemoryStream as soon as the method returns.
                result.CacheOption = BitmapCacheOption.OnLoad;
                result.EndInit();
                // Freezing makes the image read-only, so it can be used from threads other than
                // the one that created it.
                result.Freeze();

                return result;
            }
        }
    }
}
