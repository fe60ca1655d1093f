/*
 * Page whose constructor only loads its XAML through InitializeComponent, with no further setup or
 * handlers in this code.
 */
using System.Windows;
using System.Windows.Controls;

namespace AR_Plus.pages
{
    /// <summary>
    /// Interaction logic for Page_Model_Kajian.xaml
    /// </summary>
    public partial class Page_Model_Kajian : Page
    {
        MainWindow mainWindow;

        public Page_Model_Kajian(MainWindow mainWindow)
        {
            InitializeComponent();
        }

    }
    
}
