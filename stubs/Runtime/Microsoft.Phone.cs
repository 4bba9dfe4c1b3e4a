// Stand-in for the Windows Phone 8 runtime's navigation and Microsoft.Phone: headless, with only what the app uses.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace System.Windows.Navigation
{
    /// <summary>
    /// What a page uses to open other pages.
    /// </summary>
    public sealed class NavigationService
    {
        /// <summary>
        /// The frame that shows the pages.
        /// </summary>
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        /// <summary>
        /// A service that navigates the frame.
        /// </summary>
        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        /// <summary>
        /// Opens the page at source, such as /play.xaml.
        /// </summary>
        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }
    }

    /// <summary>
    /// A navigation that completed.
    /// </summary>
    public class NavigationEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A navigation that failed.
    /// </summary>
    public class NavigationFailedEventArgs : EventArgs
    {
        /// <summary>
        /// Why it failed.
        /// </summary>
        public Exception Exception { get; internal set; }

        /// <summary>
        /// Set by a handler that dealt with the failure; otherwise it goes on to Application.UnhandledException.
        /// </summary>
        public bool Handled { get; set; }
    }
}

namespace Microsoft.Phone.Controls
{
    /// <summary>
    /// A page of the app.
    /// </summary>
    public class PhoneApplicationPage : UserControl
    {
        /// <summary>
        /// Opens other pages; handed over by the frame that shows this page.
        /// </summary>
        public NavigationService NavigationService { get; internal set; }
    }

    /// <summary>
    /// The frame that shows one page at a time and keeps the pages to go back to.
    /// </summary>
    public class PhoneApplicationFrame : ContentControl
    {
        /// <summary>
        /// The pages that Back returns to, the last one on top.
        /// </summary>
        private readonly Stack<PhoneApplicationPage> backStack = new Stack<PhoneApplicationPage>();

        /// <summary>
        /// Creates the frame; the phone navigates the app's frame to its first page.
        /// </summary>
        public PhoneApplicationFrame()
        {
            Device.Frame = this;
        }

        /// <summary>
        /// Raised when a page is shown.
        /// </summary>
        public event EventHandler<NavigationEventArgs> Navigated;

        /// <summary>
        /// Raised when the address names no page or the page fails to load.
        /// </summary>
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>
        /// Whether there is a page to go back to.
        /// </summary>
        public bool CanGoBack => backStack.Count > 0;

        /// <summary>
        /// Shows the page whose XAML is at source from the app's root, such as /play.xaml.
        /// </summary>
        public bool Navigate(Uri source)
        {
            PhoneApplicationPage page;
            try
            {
                page = (PhoneApplicationPage)XamlLoader.Create(Application.Current.GetType().Assembly, source.OriginalString.TrimStart('/'));
            }
            catch (Exception e)
            {
                var args = new NavigationFailedEventArgs { Exception = e is TargetInvocationException t ? t.InnerException : e };
                NavigationFailed?.Invoke(this, args);
                if (!args.Handled)
                {
                    ExceptionDispatchInfo.Throw(args.Exception);
                }
                return false;
            }
            if (Content is PhoneApplicationPage current)
            {
                backStack.Push(current);
            }
            page.NavigationService = new NavigationService(this);
            Show(page);
            return true;
        }

        /// <summary>
        /// Shows the page before this one again.
        /// </summary>
        public void GoBack()
        {
            Show(backStack.Pop());
        }

        /// <summary>
        /// Makes the page the content and raises Navigated.
        /// </summary>
        private void Show(PhoneApplicationPage page)
        {
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }
}

namespace Microsoft.Phone.Shell
{
    /// <summary>
    /// Whether the phone may lock the screen when the user is idle.
    /// </summary>
    public enum IdleDetectionMode
    {
        /// <summary>
        /// The screen locks when idle.
        /// </summary>
        Enabled,

        /// <summary>
        /// The screen stays on.
        /// </summary>
        Disabled,
    }

    /// <summary>
    /// The app's lifetime as the phone drives it: launching and closing.
    /// </summary>
    public class PhoneApplicationService
    {
        /// <summary>
        /// Creates the service, as App.xaml's lifetime objects do, and makes it the current one.
        /// </summary>
        public PhoneApplicationService()
        {
            Current = this;
        }

        /// <summary>
        /// The service of the app that runs now.
        /// </summary>
        public static PhoneApplicationService Current { get; private set; }

        /// <summary>
        /// Whether the screen may lock while the app runs.
        /// </summary>
        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        /// <summary>
        /// Raised when the app starts fresh.
        /// </summary>
        public event EventHandler<LaunchingEventArgs> Launching;

        /// <summary>
        /// Raised when the app ends, as Back on its first page does.
        /// </summary>
        public event EventHandler<ClosingEventArgs> Closing;

#pragma warning disable CS0067
        /// <summary>
        /// Raised when the app comes back to the foreground; this phone never sends it away.
        /// </summary>
        public event EventHandler<ActivatedEventArgs> Activated;

        /// <summary>
        /// Raised when the app goes to the background; this phone never sends it away.
        /// </summary>
        public event EventHandler<DeactivatedEventArgs> Deactivated;
#pragma warning restore CS0067

        /// <summary>
        /// Raises Launching.
        /// </summary>
        internal void Launch()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        /// <summary>
        /// Raises Closing.
        /// </summary>
        internal void Close()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }
    }

    /// <summary>
    /// Data of Launching.
    /// </summary>
    public class LaunchingEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Data of Closing.
    /// </summary>
    public class ClosingEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Data of Activated.
    /// </summary>
    public class ActivatedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Data of Deactivated.
    /// </summary>
    public class DeactivatedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The status bar at the top of the screen; a headless phone has none to show.
    /// </summary>
    public static class SystemTray
    {
        /// <summary>
        /// Shows or hides the status bar on the element's page; nothing to do without a screen.
        /// </summary>
        public static void SetIsVisible(UIElement element, bool isVisible)
        {
        }
    }
}
