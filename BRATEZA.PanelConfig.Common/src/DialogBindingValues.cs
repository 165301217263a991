namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// This class is used to hold the dependencies between components of CDialogProperty
    /// </summary>
    public class DialogBindingValues
    {
        /// <summary>
        /// Binding value that limits a dialog field to digits.
        /// </summary>
        public static string NumeralsOnly
        {
            get
            {
                return "INT";
            }
        }

        /// <summary>
        /// Binding value that limits a dialog field to letters.
        /// </summary>
        public static string AlphabetsOnly
        {
            get 
            {
                return "ALPHA";
            }
        }
    }
}
