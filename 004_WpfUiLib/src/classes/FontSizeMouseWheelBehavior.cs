/*
 * Attaching Enable=true to a TextBox subscribes a static handler to its PreviewMouseWheel event,
 * and setting it back to false unsubscribes it. While the handler is subscribed, holding either
 * Ctrl key and turning the wheel changes the box's font size by one point per wheel event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfUiLib.classes
{
    public static class FontSizeMouseWheelBehavior
    {
        public static readonly DependencyProperty EnableProperty =
            DependencyProperty.RegisterAttached(
                "Enable",
                typeof(bool),
                typeof(FontSizeMouseWheelBehavior),
                new PropertyMetadata(false, OnEnableChanged));

        public static bool GetEnable(DependencyObject obj) => (bool)obj.GetValue(EnableProperty);
        public static void SetEnable(DependencyObject obj, bool value) => obj.SetValue(EnableProperty, value);

        private static void OnEnableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Elements other than TextBox accept the property but get no handler.
            if (d is TextBox textBox)
            {
                if ((bool)e.NewValue)
                {
                    textBox.PreviewMouseWheel += TextBox_MouseWheel;
                }
                else
                {
                    textBox.PreviewMouseWheel -= TextBox_MouseWheel;
                }
            }
        }

        private static void TextBox_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!(sender is TextBox textBox)) return;

            // Only act when Ctrl is held
            if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl)) return;

            // Only the sign of Delta counts, so a large Delta still changes the size by exactly
            // one.
            double newSize = textBox.FontSize + (e.Delta > 0 ? 1 : -1);
            // The size is clamped to 6–72: for example, 72 plus an upward turn gives 73, and
            // Math.Min brings it back to 72. Marking the event handled keeps the TextBox from also
            // scrolling.
            newSize = Math.Max(6, Math.Min(72, newSize));
            textBox.FontSize = newSize;
            e.Handled = true;
        }
    }
}
