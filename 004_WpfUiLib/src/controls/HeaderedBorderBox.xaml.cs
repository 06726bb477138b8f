/*
 * Code-behind for a box with a header bar above a content area. It only declares the dependency
 * properties that the XAML binds to: the header text, the content object, and the header's UI
 * Automation id and name. It has no logic beyond InitializeComponent, so all layout and all use of
 * these values live in the markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfUiLib.controls
{
    /// <summary>
    /// A header bar over a content area.
    /// </summary>
    public partial class HeaderedBorderBox : UserControl
    {
        public HeaderedBorderBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The string properties here default to an empty string, not null, so the header shows no
        /// text until Header is set.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            nameof(Header),
            typeof(string),
            typeof(HeaderedBorderBox),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// The header bar's text.
        /// </summary>
        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>
        /// Typed as object, so any element or data object can be placed in the content area; the
        /// null default leaves the area empty.
        /// </summary>
        public static readonly DependencyProperty ChildContentProperty = DependencyProperty.Register(
            nameof(ChildContent),
            typeof(object),
            typeof(HeaderedBorderBox),
            new PropertyMetadata(null));

        /// <summary>
        /// The content area's content.
        /// </summary>
        public object ChildContent
        {
            get => GetValue(ChildContentProperty);
            set => SetValue(ChildContentProperty, value);
        }

        /// <summary>
        /// Defaults to empty, as does HeaderAutomationPropertiesName below, so both must be set
        /// explicitly for the header bar to carry automation identifiers.
        /// </summary>
        public static readonly DependencyProperty HeaderAutomationPropertiesIdProperty = DependencyProperty.Register(
            nameof(HeaderAutomationPropertiesId),
            typeof(string),
            typeof(HeaderedBorderBox),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// The header bar's <c>AutomationProperties.AutomationId</c>.
        /// </summary>
        public string HeaderAutomationPropertiesId
        {
            get => (string)GetValue(HeaderAutomationPropertiesIdProperty);
            set => SetValue(HeaderAutomationPropertiesIdProperty, value);
        }

        public static readonly DependencyProperty HeaderAutomationPropertiesNameProperty = DependencyProperty.Register(
            nameof(HeaderAutomationPropertiesName),
            typeof(string),
            typeof(HeaderedBorderBox),
            new PropertyMetadata(string.Empty));

        /// <summary>
        /// The header bar's <c>AutomationProperties.Name</c>.
        /// </summary>
        public string HeaderAutomationPropertiesName
        {
            get => (string)GetValue(HeaderAutomationPropertiesNameProperty);
            set => SetValue(HeaderAutomationPropertiesNameProperty, value);
        }
    }
}
