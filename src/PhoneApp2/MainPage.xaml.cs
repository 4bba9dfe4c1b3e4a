/*
 * The start page's two buttons navigate through the page's NavigationService to other pages:
 * button2 opens /play.xaml and button1 opens /rules.xaml, both as paths relative to the
 * application.
 */
using System.Windows;
using System;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace PhoneApp2
{
    public partial class MainPage : PhoneApplicationPage
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/play.xaml", UriKind.Relative));
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            
            NavigationService.Navigate(new Uri("/rules.xaml", UriKind.Relative));
        }

    }
}
