/*
 * Holds the enums used by popups: message kinds, MinimumWith with its explicit values, and Result.
 */
using System;

namespace Ixdalin.BT.RPS.UI.Common.Popup
{
    public class PopupDialog
    {
        public enum MessageType
        {
            Success,
            Warning,
            Error,
            Information,
            Question,
            YesNoCancel
        }

        public enum MinimumWith
        {
            ExtraSmall = 150,
            Small = 200,
            Medium = 250,
            Large = 300,
            ExtraLarge = 350
        }
        
        /// <summary>
        /// Each member is one bit, so Yes | No is 6 and a single value can list several buttons.
        /// </summary>
        [Flags]
        public enum Result 
        {
            Close = 1 << 0, //1
            Yes = 1 << 1, //2
            No = 1 << 2, //4
            Cancel = 1 << 3, //8
            Save = 1 << 4, //16
            /// <summary>
            /// 1 &lt;&lt; 5 is 32.
            /// </summary>
            Ok = 1 << 5,
        }
    }
}
