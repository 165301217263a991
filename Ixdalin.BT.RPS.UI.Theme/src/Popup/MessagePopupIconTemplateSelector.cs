/*
 * Chooses the icon template for a popup from its message type, so a WPF view can give each kind of
 * message its own icon. The four templates are set from outside, usually in XAML resources.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Ixdalin.BT.RPS.UI.Theme.Popup
{
    public class MessagePopupIconTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ErrorTemplate { get; set; }
        public DataTemplate SuccessTemplate { get; set; }
        public DataTemplate InfoTemplate { get; set; }
        public DataTemplate WarningTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            PopupDialog.MessageType messageType;

            // Only a boxed PopupDialog.MessageType is accepted. A null item or any other type
            // throws NotSupportedException rather than falling back to a default icon.
            if (item is PopupDialog.MessageType valueOfMessageType)
            {
                messageType = valueOfMessageType;
            }
            else
            {
                throw new NotSupportedException();
            }

            switch (messageType)
            {
                case PopupDialog.MessageType.Error:
                    return ErrorTemplate;
                case PopupDialog.MessageType.Warning:
                    return WarningTemplate;
                case PopupDialog.MessageType.Success:
                    return SuccessTemplate;
                // Info and any MessageType value not listed above use InfoTemplate. A template
                // property that was never assigned is returned as null.
                default:
                    return InfoTemplate;
            }
        }
    }
}
