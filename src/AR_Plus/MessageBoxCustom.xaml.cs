/*
 * A dialog window that shows a message, is titled with the message type's name, and shows buttons
 * chosen by a MessageButtons value.
 */
using System.Windows;

namespace AR_Plus
{
    /// <summary>
    /// Interaction logic for MessageBoxCustom.xaml
    /// </summary>
    public partial class MessageBoxCustom : Window
    {
        public MessageBoxCustom(string message, MessageType type, MessageButtons buttons)
        {
            InitializeComponent();
            txtMessage.Text = message;
            Title = type.ToString();
            // Ok shows for every choice except YesNo, Cancel only for OkCancel, and Yes and No
            // only for YesNo.
            btnOk.Visibility = buttons == MessageButtons.YesNo ? Visibility.Collapsed : Visibility.Visible;
            btnCancel.Visibility = buttons == MessageButtons.OkCancel ? Visibility.Visible : Visibility.Collapsed;
            btnYes.Visibility = buttons == MessageButtons.YesNo ? Visibility.Visible : Visibility.Collapsed;
            btnNo.Visibility = btnYes.Visibility;
        }

        private void BtnTrue_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, and that call then
            // returns this value.
            DialogResult = true;
        }

        private void BtnFalse_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
