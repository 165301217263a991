namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// This class holds the file names of the message box icons.
    /// </summary>
    public class CMessageBoxIconFileNames
    {
        /// <summary>
        /// Bitmap file names only; each one is resolved wherever the icon is loaded.
        /// </summary>
        public static string Information
        {
            get
            {
                return "info.bmp";
            }
        }

        public static string Error
        {
            get
            {
                return "error.bmp";
            }
        }
        /// <summary>
        /// Icon shown after a save completes.
        /// </summary>
        public static string Saved
        {
            get
            {
                return "saved.bmp";
            }
        }
    }
}
