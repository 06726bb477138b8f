/*
 * Code-behind for a header bar. Its display state (version strings, login flags) and two commands
 * are dependency properties, so a parent view can bind them. Only IsUpdateAvailable has a change
 * callback. That callback shows or collapses the UpdateNotificationBorder element declared in the
 * XAML, and a dismiss click handler collapses the same element locally. The other properties only
 * hold values that bindings in the markup read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfUiLib.controls
{
    /// <summary>
    /// Interaction logic for HeaderControl.xaml
    /// </summary>
    public partial class HeaderControl : UserControl
    {

        /// <summary>
        /// Registered with an empty-string default, so reading Version before any assignment
        /// returns "" and not null.
        /// </summary>
        public static readonly DependencyProperty VersionProperty = DependencyProperty.Register(nameof(Version), typeof(string), typeof(HeaderControl), new PropertyMetadata(string.Empty));

        public string Version
        {
            get => (string)GetValue(VersionProperty);
            set => SetValue(VersionProperty, value);
        }

        /// <summary>
        /// No metadata is passed, so LogoutCommand stays null until a parent binds or assigns a
        /// command; DownloadCentreCommand below works the same way.
        /// </summary>
        public static readonly DependencyProperty LogoutCommandProperty = DependencyProperty.Register(nameof(LogoutCommand), typeof(ICommand), typeof(HeaderControl));

        public ICommand LogoutCommand
        {
            get => (ICommand)GetValue(LogoutCommandProperty);
            set => SetValue(LogoutCommandProperty, value);
        }

        public static readonly DependencyProperty IsLoggedInProperty = DependencyProperty.Register(nameof(IsLoggedIn), typeof(bool), typeof(HeaderControl), new PropertyMetadata(false));

        public bool IsLoggedIn
        {
            get => (bool)GetValue(IsLoggedInProperty);
            set => SetValue(IsLoggedInProperty, value);
        }

        public static readonly DependencyProperty IsLoggingInProperty = DependencyProperty.Register(nameof(IsLoggingIn), typeof(bool), typeof(HeaderControl), new PropertyMetadata(false));

        /// <summary>
        /// When <c>true</c> the login area shows the "logging in" state.
        /// </summary>
        public bool IsLoggingIn
        {
            get => (bool)GetValue(IsLoggingInProperty);
            set => SetValue(IsLoggingInProperty, value);
        }

        /// <summary>
        /// OnIsUpdateAvailableChanged runs only when the value actually changes, so assigning true
        /// twice shows the notification once.
        /// </summary>
        public static readonly DependencyProperty IsUpdateAvailableProperty = DependencyProperty.Register(
            nameof(IsUpdateAvailable),
            typeof(bool),
            typeof(HeaderControl),
            new PropertyMetadata(false, OnIsUpdateAvailableChanged));

        /// <summary>
        /// When <c>true</c>, the update notification is shown.
        /// </summary>
        public bool IsUpdateAvailable
        {
            get => (bool)GetValue(IsUpdateAvailableProperty);
            set => SetValue(IsUpdateAvailableProperty, value);
        }

        public static readonly DependencyProperty LatestVersionProperty = DependencyProperty.Register(
            nameof(LatestVersion),
            typeof(string),
            typeof(HeaderControl),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// The latest available version string.
        /// </summary>
        public string LatestVersion
        {
            get => (string)GetValue(LatestVersionProperty);
            set => SetValue(LatestVersionProperty, value);
        }

        public static readonly DependencyProperty DownloadCentreCommandProperty = DependencyProperty.Register(nameof(DownloadCentreCommand), typeof(ICommand), typeof(HeaderControl));

        public ICommand DownloadCentreCommand
        {
            get => (ICommand)GetValue(DownloadCentreCommandProperty);
            set => SetValue(DownloadCentreCommandProperty, value);
        }

        public HeaderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static callback shared by all instances; d is the instance whose value changed, and the
        /// type check guards the cast before its named element is touched.
        /// </summary>
        private static void OnIsUpdateAvailableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not HeaderControl control)
            {
                return;
            }

            // e.NewValue is a boxed bool because the property is registered as bool; true maps to
            // Visible and false to Collapsed.
            control.UpdateNotificationBorder.Visibility = (bool)e.NewValue
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// Hides the notification without resetting IsUpdateAvailable. The property stays true, so
        /// the border comes back only after the bound value goes false and then true again, which
        /// fires the callback.
        /// </summary>
        private void OnDismissUpdateNotificationClick(object sender, RoutedEventArgs e)
        {
            UpdateNotificationBorder.Visibility = Visibility.Collapsed;
        }
    }
}
