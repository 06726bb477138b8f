using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace WpfUiLib.controls
{
    /// <summary>
    /// A small leading "Note:" label followed by whatever content is bound to
    /// the <see cref="NoteContent"/> dependency property.
    /// Usage: &lt;controls:NoteView&gt;&lt;Run Text="Important information here"/&gt;&lt;/controls:NoteView&gt;
    /// </summary>
    [ContentProperty(nameof(NoteContent))]
    public partial class NoteView : UserControl
    {
        /// <summary>
        /// ContentProperty makes child XAML elements land here.
        /// </summary>
        public static readonly DependencyProperty NoteContentProperty = DependencyProperty.Register(
            nameof(NoteContent),
            typeof(object),
            typeof(NoteView),
            new PropertyMetadata(null));

        /// <summary>
        /// Empty by default, so the children's automation IDs are used without a prefix.
        /// </summary>
        public static readonly DependencyProperty AutomationIdPrefixProperty = DependencyProperty.Register(
            nameof(AutomationIdPrefix),
            typeof(string),
            typeof(NoteView),
            new PropertyMetadata(string.Empty));

        public NoteView()
        {
            InitializeComponent();
        }

        public object NoteContent
        {
            get => GetValue(NoteContentProperty);
            set => SetValue(NoteContentProperty, value);
        }

        /// <summary>
        /// Prefix for the generated children's <c>AutomationProperties.AutomationId</c>.
        /// Defaults to empty, e.g. explicitly set to <c>"Download_"</c>.
        /// </summary>
        public string AutomationIdPrefix
        {
            get => (string)GetValue(AutomationIdPrefixProperty);
            set => SetValue(AutomationIdPrefixProperty, value);
        }
    }
}
