/*
 * Rolls up to three dice shown in the dice1, dice2 and dice3 image controls, each face being one
 * of four pictures: L, C, R or dot. button1 rolls the middle die alone, button2 the middle and
 * left dice, and button3 all three. Each face has a one-sixth chance for each letter and one half
 * for dot. Every handler then increments the shared static count and shows it in countBox.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace PhoneApp2
{
    public partial class Page2 : PhoneApplicationPage
    {
        /// <summary>
        /// Label prefix for countBox; with count at 3 the handlers write "Roll Count: 3".
        /// </summary>
        private string counter = "Roll Count:";
        /// <summary>
        /// Static, so the total is shared by every instance of this page and carries over when the
        /// page is created again; nothing here resets it.
        /// </summary>
        private static int count;
        public Page2()
        {
            InitializeComponent();
            // Starts with the left, middle and right dice showing L, C and R, one letter on each.
            dice1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/L.png", UriKind.Relative));
            dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/C.png", UriKind.Relative));
            dice3.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/R.png", UriKind.Relative));
        }
        /// <summary>
        /// Rolls only the middle die; the outer two get sources built from an empty path.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            

            Random rnd = new Random();
            int nr;
            // Next excludes its upper bound, so nr is 1 to 6: 1, 2 and 3 pick L, C and R, and 4, 5
            // or 6 all pick dot, which gives dot half the chances; e.g. nr = 5 shows dot.
            nr = rnd.Next(1, 7);
            if (nr==1)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/L.png", UriKind.Relative));
            }
            if (nr == 2)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/C.png", UriKind.Relative));
            }
            if (nr == 3)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/R.png", UriKind.Relative));
            }
            if (nr > 3)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/dot.png", UriKind.Relative));
            }
            dice1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("", UriKind.Relative));
            dice3.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("", UriKind.Relative));
            // Incremented after the faces are set, so the text counts clicks on any of the roll
            // buttons.
            count++;
            countBox.Text = counter + " " + count;


        }

        /// <summary>
        /// Rolls the middle and left dice; the right die gets a source from an empty path.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            Random rnd = new Random();
            int nr;
            // nr is 1 to 60, and the four ranges below cover it without overlap, so exactly one
            // branch runs: 10 values each for L, C and R and 30 for dot, the same odds as a 1 to 6
            // draw; e.g. nr = 25 falls in 21 to 30 and shows R.
            nr = rnd.Next(1, 61);
            if (nr >= 1 && nr <= 10)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/L.png", UriKind.Relative));
            }
            if (nr > 10 && nr <= 20)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/C.png", UriKind.Relative));
            }
            if (nr > 20 && nr <= 30)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/R.png", UriKind.Relative));
            }
            if (nr > 30 && nr <= 60)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/dot.png", UriKind.Relative));
            }
            int nr1;
            // The left die draws from the same generator as the middle one, taking the next value
            // in its sequence, and uses the 1 to 6 mapping.
            nr1 = rnd.Next(1, 7);
            if (nr1 == 1)
            {
                dice1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/L.png", UriKind.Relative));
            }
            if (nr1 == 2)
            {
                dice1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/C.png", UriKind.Relative));
            }
            if (nr1 == 3)
            {
                dice1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/R.png", UriKind.Relative));
            }
            if (nr1 > 3)
            {
                dice1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/dot.png", UriKind.Relative));
            }
            dice3.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("", UriKind.Relative));
             count++;
             countBox.Text = counter + " " + count;
            
        }

        /// <summary>
        /// Rolls all three dice: the middle on the 1 to 60 scale and the left and right on 1 to 6,
        /// all with one-sixth odds per letter and one half for dot.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            Random rnd = new Random();
            int nr;
            nr = rnd.Next(1, 61);
            if (nr >= 1 && nr <= 10)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/L.png", UriKind.Relative));
            }
            if (nr > 10 && nr <= 20)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/C.png", UriKind.Relative));
            }
            if (nr > 20 && nr <= 30)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/R.png", UriKind.Relative));
            }
            if (nr > 30 && nr <= 60)
            {
                dice2.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/dot.png", UriKind.Relative));
            }
            int nr1;
            nr1 = rnd.Next(1, 7);
            if (nr1 == 1)
            {
                dice1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/L.png", UriKind.Relative));
            }
            if (nr1 == 2)
            {
                dice1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/C.png", UriKind.Relative));
            }
            if (nr1 == 3)
            {
                dice1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/R.png", UriKind.Relative));
            }
            if (nr1 > 3)
            {
                dice1.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/dot.png", UriKind.Relative));
            }
            int nr2;
            // A third draw from the same generator fills the right die; this is the only click
            // handler that gives it a face.
            nr2 = rnd.Next(1, 7);
            if (nr2 == 1)
            {
                dice3.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/L.png", UriKind.Relative));
            }
            if (nr2 == 2)
            {
                dice3.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/C.png", UriKind.Relative));
            }
            if (nr2 == 3)
            {
                dice3.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/R.png", UriKind.Relative));
            }
            if (nr2 > 3)
            {
                dice3.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("Images/dot.png", UriKind.Relative));
            }
            // Updated last, after all three faces, with the same counter text as the other
            // buttons.
            count++;
            countBox.Text = counter + " " + count;

        }
    }
}
