// Stand-in for the Windows Phone 8 runtime's System.Windows: headless, with only what the app uses.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;

namespace System.Windows
{
    /// <summary>
    /// The running app: its root visual, its lifetime objects and its unhandled exceptions.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// Creates the app and makes it the current one.
        /// </summary>
        public Application()
        {
            Current = this;
        }

        /// <summary>
        /// The app that runs now.
        /// </summary>
        public static Application Current { get; private set; }

        /// <summary>
        /// What the phone draws.
        /// </summary>
        public UIElement RootVisual { get; set; }

        /// <summary>
        /// The host's settings; a headless phone draws no frame rate counter.
        /// </summary>
        public Interop.SilverlightHost Host { get; } = new Interop.SilverlightHost();

        /// <summary>
        /// Services that live as long as the app, such as PhoneApplicationService.
        /// </summary>
        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        /// <summary>
        /// Raised for an exception that the app's code did not catch.
        /// </summary>
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Loads the XAML at "/Assembly;component/path", embedded in the component's assembly, into the component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator.OriginalString.Split(";component/")[1]);
        }

        /// <summary>
        /// Hands an uncaught exception to UnhandledException; true when a handler handled it.
        /// </summary>
        internal bool Handle(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(exception, false);
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }
    }

    /// <summary>
    /// An exception that the app's code did not catch.
    /// </summary>
    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// Wraps the exception.
        /// </summary>
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        /// <summary>
        /// The exception.
        /// </summary>
        public Exception ExceptionObject { get; }

        /// <summary>
        /// Set by a handler that dealt with it; otherwise the app ends.
        /// </summary>
        public bool Handled { get; set; }
    }

    /// <summary>
    /// Data of a control's event, such as a button's Click.
    /// </summary>
    public class RoutedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// An element on the screen.
    /// </summary>
    public class UIElement
    {
        /// <summary>
        /// The elements directly below this one.
        /// </summary>
        internal virtual IEnumerable<UIElement> Parts => Enumerable.Empty<UIElement>();

        /// <summary>
        /// This element and all below it in document order, each with its depth.
        /// </summary>
        internal IEnumerable<(UIElement Element, int Depth)> Walk(int depth = 0)
        {
            return Parts.SelectMany(part => part.Walk(depth + 1)).Prepend((this, depth));
        }
    }

    /// <summary>
    /// An element that can carry an x:Name.
    /// </summary>
    public class FrameworkElement : UIElement
    {
        /// <summary>
        /// The element's x:Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The element with this x:Name at or below this one, or null.
        /// </summary>
        public object FindName(string name)
        {
            return Walk().Select(item => item.Element).OfType<FrameworkElement>().FirstOrDefault(element => element.Name == name);
        }
    }
}

namespace System.Windows.Controls
{
    /// <summary>
    /// An element that lays out a list of children.
    /// </summary>
    public class Panel : FrameworkElement
    {
        /// <summary>
        /// The children, in order.
        /// </summary>
        public List<UIElement> Children { get; } = new List<UIElement>();

        /// <inheritdoc />
        internal override IEnumerable<UIElement> Parts => Children;
    }

    /// <summary>
    /// A panel of rows and columns.
    /// </summary>
    public class Grid : Panel
    {
    }

    /// <summary>
    /// A panel that stacks its children.
    /// </summary>
    public class StackPanel : Panel
    {
    }

    /// <summary>
    /// A control with one piece of content: text or an element.
    /// </summary>
    public class ContentControl : FrameworkElement
    {
        /// <summary>
        /// The content.
        /// </summary>
        public object Content { get; set; }

        /// <inheritdoc />
        internal override IEnumerable<UIElement> Parts => Content is UIElement element ? new[] { element } : Enumerable.Empty<UIElement>();
    }

    /// <summary>
    /// A control whose content is one element, as a page is.
    /// </summary>
    public class UserControl : FrameworkElement
    {
        /// <summary>
        /// The content.
        /// </summary>
        public UIElement Content { get; set; }

        /// <inheritdoc />
        internal override IEnumerable<UIElement> Parts => Content == null ? Enumerable.Empty<UIElement>() : new[] { Content };
    }

    /// <summary>
    /// A scrolling area.
    /// </summary>
    public class ScrollViewer : ContentControl
    {
    }

    /// <summary>
    /// A button that raises Click when tapped.
    /// </summary>
    public class Button : ContentControl
    {
        /// <summary>
        /// Raised when the button is tapped.
        /// </summary>
        public event EventHandler<RoutedEventArgs> Click;

        /// <summary>
        /// Raises Click, as a tap does.
        /// </summary>
        internal void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    /// <summary>
    /// A line or block of text.
    /// </summary>
    public class TextBlock : FrameworkElement
    {
        /// <summary>
        /// The text.
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>
    /// A picture.
    /// </summary>
    public class Image : FrameworkElement
    {
        /// <summary>
        /// The picture shown.
        /// </summary>
        public ImageSource Source { get; set; }
    }
}

namespace System.Windows.Media
{
    /// <summary>
    /// Something an Image can show.
    /// </summary>
    public abstract class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// A picture read from a file of the app.
    /// </summary>
    public class BitmapImage : ImageSource
    {
        /// <summary>
        /// A picture from the file at uriSource; relative to the app's root when relative.
        /// </summary>
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        /// <summary>
        /// The file of the picture.
        /// </summary>
        public Uri UriSource { get; }
    }
}

namespace System.Windows.Media.Animation
{
    /// <summary>
    /// Placeholder so that the pages' using directives compile; the app animates nothing.
    /// </summary>
    public class Storyboard
    {
    }
}

namespace System.Windows.Ink
{
    /// <summary>
    /// Placeholder so that the pages' using directives compile; the app takes no ink.
    /// </summary>
    public class Stroke
    {
    }
}

namespace System.Windows.Interop
{
    /// <summary>
    /// The host that runs the app.
    /// </summary>
    public class SilverlightHost
    {
        /// <summary>
        /// The host's settings.
        /// </summary>
        public Settings Settings { get; } = new Settings();
    }

    /// <summary>
    /// The host's settings.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Whether frame rates are drawn over the app.
        /// </summary>
        public bool EnableFrameRateCounter { get; set; }
    }
}
