/*
 * A user control with one dependency property, ChildContent, which defaults to null. Because of
 * the ContentProperty attribute, any element nested inside the control in XAML is assigned to
 * ChildContent.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfUiLib.controls
{
    [System.Windows.Markup.ContentProperty(nameof(ChildContent))]
    public partial class BulletItem : UserControl
    {
        public BulletItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The property is typed as object, so it accepts plain text as well as any element.
        /// </summary>
        public static readonly DependencyProperty ChildContentProperty =
                    DependencyProperty.Register(nameof(ChildContent), typeof(object), typeof(BulletItem), new PropertyMetadata(null));

        public object ChildContent
        {
            get => GetValue(ChildContentProperty);
            set => SetValue(ChildContentProperty, value);
        }
    }
}
