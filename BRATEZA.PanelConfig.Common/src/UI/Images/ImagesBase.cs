using System.Drawing;
using System.IO;

namespace BRATEZA.PanelConfig.Common.UI.Images
{
    public abstract class ImagesBase
    {
        /// <summary>
        /// Image.FromStream expects the stream to stay open for the image's lifetime, so this one
        /// is left open and stays alive with the returned image.
        /// </summary>
        protected static Image FromBase64String(string base64)
        {
            var raw = System.Convert.FromBase64String(base64);
            var stream = new MemoryStream(raw);
            return Image.FromStream(stream);
        }
    }
}
