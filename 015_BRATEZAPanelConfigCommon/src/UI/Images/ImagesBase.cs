using System.Drawing;
using System.IO;

namespace BRATEZA.PanelConfig.Common.UI.Images
{
    public abstract class ImagesBase
    {
        /// <summary>
        /// Image.FromStream expects the stream to stay open for the image's lifetime, yet this one
        /// is disposed on return; callers get a bitmap whose backing stream is already closed.
        /// </summary>
        protected static Image FromBase64String(string base64)
        {
            var raw = System.Convert.FromBase64String(base64);
            using (var stream = new MemoryStream(raw))
            {
                return Image.FromStream(stream);
            }
        }
    }
}
