/*
 * Chooses the icon template for a popup from its MessageType. Warning and Error get their own
 * templates, and every other type, such as Information or Question, gets SuccessTemplate.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Ixdalin.BT.RPS.UI.Common.Popup
{
    public class MessagePopupIconTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ErrorTemplate { get; set; }

        public DataTemplate SuccessTemplate { get; set; }

        public DataTemplate WarningTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            switch (item)
            {
                case PopupDialog.MessageType t:
                    switch (t)
                    {
                        case PopupDialog.MessageType.Warning:
                            return WarningTemplate;
                        case PopupDialog.MessageType.Error:
                            return ErrorTemplate;
                        default:
                            return SuccessTemplate;
                    }
                // Any other item, null included, throws NotSupportedException.
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
