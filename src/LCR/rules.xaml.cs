/*
 * A phone page with no logic of its own; its constructor only builds the layout declared in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;


namespace LCR
{
    public partial class PanoramaPage1 : Microsoft.Phone.Controls.PhoneApplicationPage
    {
        public PanoramaPage1()
        {
            InitializeComponent();
        }

    }
}
