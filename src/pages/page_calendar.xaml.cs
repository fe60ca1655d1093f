/*
 * Page whose code only loads its markup-defined controls at construction.
 */
using System.Windows;
using System.Windows.Controls;

namespace AR_Plus.pages
{
    public partial class Page_Calendar : Page
    {

        public Page_Calendar()
        {
            InitializeComponent();
        }

    }
}
