/*
 * Stores settings for a footer as dependency properties: three IRelayCommand slots for back, next
 * and finish, and three booleans for showing each of those buttons. Nothing in this class reads
 * the values. Any use of them rests with the markup loaded by InitializeComponent, so a host only
 * sets or binds these properties.
 */
namespace WpfUiLib.controls
{
    using CommunityToolkit.Mvvm.Input;
    using System.Windows;
    using System.Windows.Controls;

    public partial class FooterControl : UserControl
    {
        /// <summary>
        /// Registered without metadata, so each command property stays null until a host supplies
        /// one. Any value assigned must implement IRelayCommand; a plain ICommand is not enough.
        /// </summary>
        public static readonly DependencyProperty BackCommandProperty =
            DependencyProperty.Register(
                nameof(BackCommand),
                typeof(IRelayCommand),
                typeof(FooterControl));

        public static readonly DependencyProperty NextCommandProperty =
            DependencyProperty.Register(
                nameof(NextCommand),
                typeof(IRelayCommand),
                typeof(FooterControl));

        /// <summary>
        /// The only flag with explicit metadata: ShowNextButton starts as true.
        /// </summary>
        public static readonly DependencyProperty ShowNextButtonProperty =
            DependencyProperty.Register(
                nameof(ShowNextButton),
                typeof(bool),
                typeof(FooterControl),
                new PropertyMetadata(true));

        /// <summary>
        /// With no metadata this flag gets the default for bool, which is false. The same holds for
        /// ShowFinishButton, so the back and finish flags stay off until a host sets them.
        /// </summary>
        public static readonly DependencyProperty ShowBackButtonProperty =
            DependencyProperty.Register(
                nameof(ShowBackButton),
                typeof(bool),
                typeof(FooterControl));

        public static readonly DependencyProperty ShowFinishButtonProperty =
            DependencyProperty.Register(
                nameof(ShowFinishButton),
                typeof(bool),
                typeof(FooterControl));


        public static readonly DependencyProperty FinishCommandProperty =
            DependencyProperty.Register(
                nameof(FinishCommand),
                typeof(IRelayCommand),
                typeof(FooterControl));

        public FooterControl()
        {
            InitializeComponent();
        }

        public IRelayCommand NextCommand
        {
            get => (IRelayCommand)GetValue(NextCommandProperty);
            set => SetValue(NextCommandProperty, value);
        }

        public IRelayCommand FinishCommand
        {
            get => (IRelayCommand)GetValue(FinishCommandProperty);
            set => SetValue(FinishCommandProperty, value);
        }

        public IRelayCommand BackCommand
        {
            get => (IRelayCommand)GetValue(BackCommandProperty);
            set => SetValue(BackCommandProperty, value);
        }

        public bool ShowNextButton
        {
            get => (bool)GetValue(ShowNextButtonProperty);
            set => SetValue(ShowNextButtonProperty, value);
        }

        public bool ShowBackButton
        {
            get => (bool)GetValue(ShowBackButtonProperty);
            set => SetValue(ShowBackButtonProperty, value);
        }

        public bool ShowFinishButton
        {
            get => (bool)GetValue(ShowFinishButtonProperty);
            set => SetValue(ShowFinishButtonProperty, value);
        }    
    }
}
