/*
 * Loads an image file with System.Drawing and converts it to a byte array through the framework's
 * ImageConverter, disposing the loaded image afterwards.
 */
using System.Drawing;

namespace Ixdalin.BT.PDFGenerator.QuestPDF.Helpers
{
    public static class ImageConverter
    {
        public static byte[] ImageToByteArrayConverter(string imageFilePath)
        {
            byte[] result = null;
            using (Image img = Image.FromFile(imageFilePath))
            {
                var converter = new System.Drawing.ImageConverter();
                result = (byte[])converter.ConvertTo(img, typeof(byte[]));
            }
            return result;
        }
    }
}
