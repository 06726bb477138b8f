using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Effects;
using WpfUiLib.classes.ResourceHelpers;

namespace WpfUiLib.controls
{
    /// <summary>
    /// Shows a wizard progress panel with one entry per step.
    /// Each step's state is controlled by external properties.
    /// </summary>
    public partial class WizardProgressPanel : UserControl
    {
        /// <summary>
        /// DependencyProperty for the Steps collection.
        /// </summary>
        public static readonly DependencyProperty StepsProperty =
            DependencyProperty.Register(
                nameof(Steps),
                typeof(IEnumerable),
                typeof(WizardProgressPanel),
                new PropertyMetadata(null)
            );

        /// <summary>
        /// Gets or sets the collection of steps.
        /// </summary>
        public IEnumerable Steps
        {
            // Any IEnumerable works; StepStateConverter finds each step's position in it by
            // enumerating it.
            get => (IEnumerable)GetValue(StepsProperty);
            set => SetValue(StepsProperty, value);
        }

        /// <summary>
        /// DependencyProperty for the Current Step Index.
        /// </summary>
        public static readonly DependencyProperty CurrentStepIndexProperty =
            DependencyProperty.Register(
                nameof(CurrentStepIndex),
                typeof(int),
                typeof(WizardProgressPanel),
                new PropertyMetadata(0)
            );

        /// <summary>
        /// Gets or sets the index of the currently active step.
        /// </summary>
        public int CurrentStepIndex
        {
            // Zero-based; a value outside the range of Steps simply makes no step active.
            get => (int)GetValue(CurrentStepIndexProperty);
            set => SetValue(CurrentStepIndexProperty, value);
        }

        public WizardProgressPanel()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Converter that determines the StepState based on various bindings.
    /// Expects 5 values:
    /// [0] = bool (IsCompleted),
    /// [1] = bool (IsInProgress),
    /// [2] = int (CurrentStepIndex),
    /// [3] = IEnumerable (Steps),
    /// [4] = object (StepItem)
    /// </summary>
    public class StepStateConverter : IMultiValueConverter
    {
        /// <summary>
        /// Determines if the current step item is active by comparing its index 
        /// in the Steps collection to the CurrentStepIndex.
        /// </summary>
        private static bool IsStepActive(object[] values)
        {
            // A binding with fewer than five values treats the step as inactive.
            if (values.Length < 5)
            {
                return false;
            }
            var stepItem = values[4];
            // A value that is not a boxed int, such as UnsetValue during binding setup, counts as
            // index 0.
            int currentStepIndex = values[2] as int? ?? 0;
            if (values[3] is not IEnumerable steps || stepItem == null)
            {
                return false;
            }

            // Materialises the list on every call. IndexOf uses Equals, so for duplicate items
            // every copy gets the first copy's index.
            var stepList = steps.Cast<object>().ToList();
            int stepIndex = stepList.IndexOf(stepItem);
            // An item missing from the list gives -1, so it is never active.
            return stepIndex == currentStepIndex;
        }

        /// <summary>
        /// Checks if the step is considered completed.
        /// </summary>
        private static bool IsStepCompleted(object[]? values)
        {
            if (values == null || values.Length < 1)
            {
                return false;
            }

            // Only a real boolean true counts; null or UnsetValue counts as false.
            return values[0] is bool and true;
        }

        /// <summary>
        /// Checks if the step is in progress (used for multi-stage steps).
        /// </summary>
        private static bool IsStepInProgress(object[]? values)
        {
            if (values == null || values.Length < 2)
            {
                return false;
            }

            return values[1] is bool and true;
        }

        /// <summary>
        /// Determines the StepState of a given step item.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            bool isActive = IsStepActive(values);
            bool isCompleted = IsStepCompleted(values);
            bool isInProgress = IsStepInProgress(values);

            // Completed wins over in-progress when both are set.
            if (isActive)
            {
                if (isCompleted)
                {
                    return StepState.ActiveCompleted;
                }
                else if (isInProgress)
                {
                    return StepState.ActiveInProgress;
                }
                else
                {
                    return StepState.ActiveIncomplete;
                }
            }
            else
            {
                if (isCompleted)
                {
                    return StepState.InactiveCompleted;
                }
                else if (isInProgress)
                {
                    return StepState.InactiveInProgress;
                }
                else
                {
                    return StepState.InactiveIncomplete;
                }
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Converts a StepState value to the appropriate ellipse fill color,
    /// enabling the colors to be defined in the control style via binding.
    /// </summary>
    public class StepEllipseFillConverter : IValueConverter
    {
        /// <summary>
        /// Non-StepState input falls back to the inactive grey.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not StepState state)
            {
                return ColorResourceHelper.GetResource("Grey500Brush");
            }

            return state switch
            {
                StepState.ActiveCompleted => ColorResourceHelper.GetResource("Green500Brush"),
                StepState.ActiveInProgress => ColorResourceHelper.GetResource("Yellow500Brush"),
                StepState.ActiveIncomplete => ColorResourceHelper.GetResource("Grey50050%Brush"),
                StepState.InactiveCompleted => ColorResourceHelper.GetResource("Green500InactiveBrush"),
                // same colour as 'ActiveInProgress' but with 50% opacity
                StepState.InactiveInProgress => CreateOpaqueBrush(
                 (SolidColorBrush)ColorResourceHelper.GetResource("Yellow500Brush"), 0.5),
                StepState.InactiveIncomplete => ColorResourceHelper.GetResource("Grey500Brush"),
                _ => ColorResourceHelper.GetResource("Grey500Brush")
            };
        }

        /// <summary>
        /// Despite its name, this makes a brush with the given alpha. E.g. opacity 0.5 gives
        /// (byte)127.5, which is 127. The source brush is left unchanged.
        /// </summary>
        private static SolidColorBrush CreateOpaqueBrush(SolidColorBrush sourceBrush, double opacity)
        {
            var color = sourceBrush.Color;
            color.A = (byte)(255 * opacity);
            return new SolidColorBrush(color);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Converts a StepState value to the appropriate ellipse stroke color.
    /// </summary>
    public class StepEllipseStrokeConverter : IValueConverter
    {
        /// <summary>
        /// Returns null, meaning no stroke, for non-StepState input, InactiveCompleted and
        /// InactiveIncomplete.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not StepState state)
            {
                return null;
            }

            return state switch
            {
                StepState.ActiveCompleted => ColorResourceHelper.GetResource("Green700Brush"),
                StepState.ActiveInProgress => ColorResourceHelper.GetResource("Yellow700Brush"),
                StepState.ActiveIncomplete => ColorResourceHelper.GetResource("Grey600Brush"),
                StepState.InactiveInProgress => ColorResourceHelper.GetResource("Yellow500Brush"),
                _ => null
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Gives only active states a faint drop shadow; all other states get no effect.
    /// </summary>
    public class StepEllipseEffectConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not StepState state)
            {
                return null;
            }

            if (state is not (StepState.ActiveCompleted or StepState.ActiveInProgress or StepState.ActiveIncomplete))
            {
                return null;
            }

            // A new effect is created on every conversion.
            return new DropShadowEffect
            {
                Color = Color.FromRgb(74, 74, 74),
                BlurRadius = 1,
                ShadowDepth = 1,
                Direction = 315,
                Opacity = 0.2
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
