using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Phone;
using Microsoft.Phone.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhoneApp2.Tests
{
    /// <summary>
    /// The app's jobs, run as the phone runs them: launched from its manifest, then tapped.
    /// </summary>
    public class AppTests
    {
        /// <summary>
        /// The four faces of a die.
        /// </summary>
        private static readonly string[] Faces = { "Images/L.png", "Images/C.png", "Images/R.png", "Images/dot.png" };

        /// <summary>
        /// The page that the phone shows.
        /// </summary>
        private static PhoneApplicationPage Shown => (PhoneApplicationPage)((PhoneApplicationFrame)Application.Current.RootVisual).Content;

        /// <summary>
        /// The text of a TextBlock on the page shown.
        /// </summary>
        private static string Text(string name) => ((TextBlock)Shown.FindName(name)).Text;

        /// <summary>
        /// The file of the picture that an Image on the page shown shows.
        /// </summary>
        private static string Picture(string name) => ((BitmapImage)((Image)Shown.FindName(name)).Source).UriSource.OriginalString;

        /// <summary>
        /// The roll count shown on the play page.
        /// </summary>
        private static int Count()
        {
            Assert.StartsWith("Roll Count: ", Text("countBox"));
            return int.Parse(Text("countBox").Substring("Roll Count: ".Length));
        }

        /// <summary>
        /// Launching shows the start page with its Rules and Play buttons.
        /// </summary>
        [Fact]
        public void LaunchShowsStartPage()
        {
            Device.Launch(typeof(App).Assembly);
            Assert.IsType<MainPage>(Shown);
            Assert.Equal("Rules", ((Button)Shown.FindName("button1")).Content);
            Assert.Equal("Play", ((Button)Shown.FindName("button2")).Content);
        }

        /// <summary>
        /// Rules opens the rules page with the text and a picture of each face.
        /// </summary>
        [Fact]
        public void RulesShowsTheRules()
        {
            Device.Launch(typeof(App).Assembly);
            Device.Tap("button1");
            Assert.IsType<LCR.PanoramaPage1>(Shown);
            Assert.Contains("three chips", Text("textBlock3"));
            Assert.Equal(Faces, new[] { "image1", "image2", "image3", "image4" }.Select(Picture));
            Assert.All(Faces, face => Assert.True(File.Exists(Path.Combine(AppContext.BaseDirectory, face))));
            Assert.All(new[] { "textBlock1", "textBlock2", "textBlock4", "textBlock5" }, name => Assert.NotEmpty(Text(name)));
        }

        /// <summary>
        /// Each roll button rolls its dice, where every face comes up, clears the others and counts each press.
        /// </summary>
        [Theory]
        [InlineData("button1", new[] { "dice2" }, new[] { "dice1", "dice3" })]
        [InlineData("button2", new[] { "dice1", "dice2" }, new[] { "dice3" })]
        [InlineData("button3", new[] { "dice1", "dice2", "dice3" }, new string[0])]
        public void RollShowsDiceAndCounts(string button, string[] rolled, string[] cleared)
        {
            Device.Launch(typeof(App).Assembly);
            Device.Tap("button2");
            Device.Tap("button3");
            int count = Count();
            var seen = rolled.ToDictionary(die => die, die => new HashSet<string>());
            for (int roll = 0; roll < 200; roll++)
            {
                Device.Tap(button);
                Assert.All(rolled, die => seen[die].Add(Picture(die)));
                Assert.Equal(count + roll + 1, Count());
            }
            Assert.All(rolled, die => Assert.Equal(Faces.OrderBy(face => face), seen[die].OrderBy(face => face)));
            Assert.All(cleared, die => Assert.Equal("", Picture(die)));
        }

        /// <summary>
        /// The roll count goes on after leaving the play page and opening it again.
        /// </summary>
        [Fact]
        public void CountOutlivesThePlayPage()
        {
            Device.Launch(typeof(App).Assembly);
            Device.Tap("button2");
            Device.Tap("button1");
            int count = Count();
            Device.Back();
            Assert.IsType<MainPage>(Shown);
            Device.Tap("button2");
            Device.Tap("button1");
            Assert.Equal(count + 1, Count());
        }
    }
}
