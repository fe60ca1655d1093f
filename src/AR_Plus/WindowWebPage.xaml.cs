using System.Windows;

namespace AR_Plus
{
    /// <summary>
    /// Interaction logic for WindowWebPage.xaml
    /// </summary>
    public partial class WindowWebPage : Window
    {
        public WindowWebPage()
        {
            InitializeComponent();
        }
    }
}
