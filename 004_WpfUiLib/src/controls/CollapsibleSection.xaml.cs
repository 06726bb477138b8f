/*
 * A user control with a header slot, a body slot and an IsExpanded flag that a left click on the
 * header flips. Elements nested inside it in XAML become ChildContent through the ContentProperty
 * attribute, and HeaderContent is set separately. AutomationIdPrefix holds a string that the
 * markup can use.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WpfUiLib.controls
{
    [System.Windows.Markup.ContentProperty(nameof(ChildContent))]
    public partial class CollapsibleSection : UserControl
    {
        public CollapsibleSection()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty HeaderContentProperty =
            DependencyProperty.Register(nameof(HeaderContent), typeof(object), typeof(CollapsibleSection), new PropertyMetadata(null));

        public static readonly DependencyProperty ChildContentProperty =
            DependencyProperty.Register(nameof(ChildContent), typeof(object), typeof(CollapsibleSection), new PropertyMetadata(null));

        /// <summary>
        /// The property binds two-way by default, so a bound source receives the value flipped by a
        /// header click without needing Mode=TwoWay. It starts as false.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register(nameof(IsExpanded), typeof(bool), typeof(CollapsibleSection),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Defaults to an empty string rather than null, so a binding always has a string to read.
        /// </summary>
        public static readonly DependencyProperty AutomationIdPrefixProperty =
            DependencyProperty.Register(nameof(AutomationIdPrefix), typeof(string), typeof(CollapsibleSection), new PropertyMetadata(string.Empty));

        public object HeaderContent
        {
            get => GetValue(HeaderContentProperty);
            set => SetValue(HeaderContentProperty, value);
        }

        public object ChildContent
        {
            get => GetValue(ChildContentProperty);
            set => SetValue(ChildContentProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public string AutomationIdPrefix
        {
            get => (string)GetValue(AutomationIdPrefixProperty);
            set => SetValue(AutomationIdPrefixProperty, value);
        }

        private void HeaderBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only left presses toggle the section. Marking the event handled stops ancestor
            // elements' MouseLeftButtonDown handlers from reacting to the same press.
            if (e.ChangedButton == MouseButton.Left)
            {
                IsExpanded = !IsExpanded;
                e.Handled = true;
            }
        }
    }
}
