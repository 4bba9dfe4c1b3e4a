// Stand-in for the phone itself: launches an app as the device does, taps its buttons, presses Back and draws the screen as text.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone
{
    /// <summary>
    /// The phone that runs one app at a time.
    /// </summary>
    public static class Device
    {
        /// <summary>
        /// The frame that the app created; the phone navigates it to the first page.
        /// </summary>
        internal static PhoneApplicationFrame Frame;

        /// <summary>
        /// The app's installed files: its assembly, manifest and images.
        /// </summary>
        private static string folder;

        /// <summary>
        /// Starts the app in the assembly: creates its Application class, raises Launching and opens the NavigationPage of its manifest.
        /// </summary>
        public static Application Launch(Assembly app)
        {
            folder = Path.GetDirectoryName(app.Location);
            string page = XDocument.Load(Path.Combine(folder, "Properties", "WMAppManifest.xml")).Descendants("DefaultTask").Single().Attribute("NavigationPage").Value;
            var application = (Application)Activator.CreateInstance(app.GetTypes().Single(type => type.IsSubclassOf(typeof(Application))));
            Run(() =>
            {
                PhoneApplicationService.Current.Launch();
                Frame.Navigate(new Uri("/" + page, UriKind.Relative));
            });
            return application;
        }

        /// <summary>
        /// Taps the button with this x:Name on the page shown; false when the page has none.
        /// </summary>
        public static bool Tap(string name)
        {
            if (!(((FrameworkElement)Frame.Content).FindName(name) is Button button))
            {
                return false;
            }
            Run(button.OnClick);
            return true;
        }

        /// <summary>
        /// The Back key: back one page, or on the first page closes the app and gives false.
        /// </summary>
        public static bool Back()
        {
            if (!Frame.CanGoBack)
            {
                Close();
                return false;
            }
            Run(Frame.GoBack);
            return true;
        }

        /// <summary>
        /// Closes the app: raises Closing.
        /// </summary>
        public static void Close()
        {
            Run(PhoneApplicationService.Current.Close);
        }

        /// <summary>
        /// Application.RootVisual as text, one line an element: its type, x:Name, and text, content or picture.
        /// </summary>
        public static string Screen()
        {
            var screen = new StringBuilder();
            if (Application.Current.RootVisual is UIElement root)
            {
                foreach ((UIElement element, int depth) in root.Walk())
                {
                    Type type = element.GetType();
                    screen.Append(' ', 2 * depth).Append(type.Assembly == typeof(Device).Assembly ? type.Name : type.FullName);
                    screen.Append(element is FrameworkElement { Name: string name } ? " " + name : "");
                    screen.AppendLine(element switch
                    {
                        TextBlock text => ": " + text.Text,
                        Button button => ": " + button.Content,
                        Image { Source: BitmapImage picture } when picture.UriSource.OriginalString != "" =>
                            ": " + picture.UriSource + (File.Exists(Path.Combine(folder, picture.UriSource.OriginalString)) ? "" : " (missing)"),
                        _ => "",
                    });
                }
            }
            return screen.ToString();
        }

        /// <summary>
        /// Runs app code as the phone does: an exception it throws goes to Application.UnhandledException, and ends the app where it stays unhandled.
        /// </summary>
        private static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                if (!Application.Current.Handle(exception))
                {
                    throw;
                }
            }
        }
    }
}
