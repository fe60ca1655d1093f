/*
 * Two enums list the kinds of message and the button sets a message can offer.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace AR_Plus
{
    public enum MessageType
    {
        Info,
        Confirmation,
        Success,
        Warning,
        Error
    }

    public enum MessageButtons
    {
        OkCancel,
        YesNo,
        Ok
    }
}
