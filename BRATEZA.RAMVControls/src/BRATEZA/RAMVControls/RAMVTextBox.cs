using System.Windows.Forms;

namespace BRATEZA.RAMVControls
{
    /// <summary>
    /// This class is generated to override the functionalities
    /// of the C# TextBox. Normal C# TextBox does not give the 
    /// ability to restrict characters the user will be entering
    /// in the TextBox. This class gives that feature. Pass all the
    /// acceptable characters to the class that will be used for 
    /// accepting the input, each key typed is checked for if it
    /// is allowed or not
    /// </summary>
    public class RAMVTextBox : TextBox
    {
        /// <summary>
        /// String containing all the charecter (one type) those are
        /// not to be picked , this is retrieved by the NotAllowed property
        /// of the class. Any attempt to enter the values will not be accepted
        /// </summary>
        private string m_sNotAllowedCharacters;

        /// <summary>
        /// instantiates a new RAMVTextBox
        /// </summary>
        public RAMVTextBox()
        {
            // An empty list means every character is accepted.
            m_sNotAllowedCharacters = "";
        }   //Constructor

        /// <summary>
        /// this constructor will set the value of the notallowedCharectors
        /// i. e. accept the string containing all the Not allowed characters
        /// </summary>
        /// <param name="sNotAllowedCharacters">Specify the String of not allowedCharacters</param>
        public RAMVTextBox(string sNotAllowedCharacters)
        {
            // A null value here makes OnKeyPress throw on the next key press; use an empty string
            // to block nothing.
            m_sNotAllowedCharacters = sNotAllowedCharacters;
        }   //Constructor

        /// <summary>
        /// this is the overridden event that is generated when any key is pressed
        /// this basically iterates for not allowed charectors and passes message
        /// not handled to the messageloop if one is found
        /// </summary>
        /// <param name="oKeyPressEventArgs">Indicates the KeyPressEventArgs</param>
        protected override void OnKeyPress(KeyPressEventArgs oKeyPressEventArgs)
        {
            char cCharKey = oKeyPressEventArgs.KeyChar;
            // Each character of the string is blocked on its own; order and duplicates do not
            // matter, so "<>" and "><<" block the same keys.
            char[] arrNotAllowedCharacters = this.m_sNotAllowedCharacters.ToCharArray();
            bool bAllowed = true;
            
            //whether the character is allowed or not ..
            for (int i = 0; i < arrNotAllowedCharacters.Length; i++)
            {
                // The comparison is exact, so blocking "a" does not block "A".
                if (arrNotAllowedCharacters[i] == cCharKey)
                {
                    bAllowed = false;
                    break;
                }
            }

            // if not allowed then disbale the message (not handled) ...
            if (bAllowed == false)
            {
                // Marking the key as handled stops the TextBox from inserting it. This filters
                // typed characters only; pasted text and values assigned to Text are not checked.
                oKeyPressEventArgs.Handled = true; 
            }

            base.OnKeyPress(oKeyPressEventArgs);
        }   //OverridenEvent

        /// <summary>
        /// property to set and get the NotAllowedCaharecters
        /// </summary>
        public string NotAllowedCharecters
        {
            get
            {
                return this.m_sNotAllowedCharacters;
            }
            set
            {
                // Takes effect from the next key press; text already in the box is not checked
                // again.
                this.m_sNotAllowedCharacters = value;
            }
        }   //Property
    }   //Class
}   //NameSpace
