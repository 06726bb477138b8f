/*
 * Attaching Enabled=true to a ScrollViewer hooks its ScrollChanged event, so that whenever the
 * height of the content changes the view jumps to the bottom and newly added content stays in
 * sight. Setting it to false removes the hook.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfUiLib.classes
{
    public static class ScrollToEndBehavior
    {
        public static readonly DependencyProperty EnabledProperty =
            DependencyProperty.RegisterAttached(
                "Enabled",
                typeof(bool),
                typeof(ScrollToEndBehavior),
                new PropertyMetadata(false, OnEnabledChanged));

        public static bool GetEnabled(DependencyObject obj) => (bool)obj.GetValue(EnabledProperty);
        public static void SetEnabled(DependencyObject obj, bool value) => obj.SetValue(EnabledProperty, value);

        private static void OnEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Other element types are ignored.
            if (!(d is ScrollViewer viewer)) return;

            if ((bool)e.NewValue)
                viewer.ScrollChanged += OnScrollChanged;
            else
                viewer.ScrollChanged -= OnScrollChanged;
        }

        private static void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Only scroll to end when the content size changes, not on user scroll changes
            if (Math.Abs(e.ExtentHeightChange) > double.Epsilon)
                (sender as ScrollViewer)?.ScrollToEnd();
        }
    }
}
