using System.Windows;

namespace WpfUiLib.classes
{
    /// <summary>
    /// Lightweight wrapper so <see cref="string"/> and <see cref="UIElement"/>
    /// can both be passed where a single content parameter is needed.
    /// </summary>
    public sealed class NoteContent
    {
        /// <summary>
        /// Implicit conversion from string.
        /// </summary>
        public static implicit operator NoteContent(string text)
        {
            // Null or empty text gives a null wrapper rather than an empty one, so callers must
            // treat null as "no note".
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            return new NoteContent(text);
        }

        /// <summary>
        /// Implicit conversion from any UIElement.
        /// </summary>
        public static implicit operator NoteContent(UIElement element) => new(element);

        /// <summary>
        /// Boxed value that the <c>ContentPresenter</c> will render.
        /// </summary>
        public object Value { get; }

        /// <summary>
        /// Private so that instances come only through the conversions, which keeps Value a string
        /// or UIElement.
        /// </summary>
        private NoteContent(object value) => this.Value = value;
    }
}
