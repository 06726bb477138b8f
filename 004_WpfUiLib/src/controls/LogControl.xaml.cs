/*
 * Code-behind for the log view that makes links inside log entries clickable. Hyperlink elements
 * open their links through RequestNavigate. Entries shown in a TextBox carry their link as a
 * character range after PrimaryText, so mouse handlers map the pointer to a character index to
 * open the link and to switch the cursor. If a link fails to launch, the error is written back to
 * the log through the control's LogControlViewModel, when that is the DataContext.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using WpfUiLib.classes;
using WpfUiLib.viewModels;

namespace WpfUiLib.controls
{
    /// <summary>
    /// Interaction logic for LogControl.xaml
    /// </summary>
    public partial class LogControl : UserControl
    {
        public LogControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the URI with the shell; e.Handled is set in finally, so navigation is marked
        /// handled whether or not the launch succeeded.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo {
                    FileName = e.Uri.AbsoluteUri,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                // Report the failure in the UI log (this LogControl).
                if (DataContext is LogControlViewModel vm)
                {
                    // The ?. matters because a null Uri already failed inside the try; in that
                    // case the message shows an empty link.
                    vm.LogError("Failed to open the link '" + e.Uri?.AbsoluteUri + "': " + ex.Message);
                }
            }
            finally
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the tunnelling preview event, which runs before the TextBox's own mouse
        /// handling, so marking a link click handled stops that handling. Clicks outside the link
        /// stay unhandled and keep normal text selection.
        /// </summary>
        private void LogMessageTextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is not TextBox textBox || textBox.DataContext is not LogEntry entry || !entry.HasLink)
            {
                return;
            }

            Point position = e.GetPosition(textBox);
            // With snapToText set to false, this returns -1 when the pointer is not over a
            // character, and the next check rejects that.
            int charIndex = textBox.GetCharacterIndexFromPoint(position, false);
            if (charIndex < 0)
            {
                return;
            }

            int primaryLength = entry.PrimaryText?.Length ?? 0;
            int totalLength = primaryLength + (entry.LinkText?.Length ?? 0);
            // The link occupies the half-open range [primaryLength, totalLength). For example,
            // PrimaryText "Saved to " (9 chars) and LinkText "folder" (6) make indices 9 through
            // 14 clickable.
            if (charIndex >= primaryLength && charIndex < totalLength)
            {
                try
                {
                    Process.Start(new ProcessStartInfo {
                        FileName = entry.LinkUrl,
                        UseShellExecute = true
                    });
                }
                catch (Exception ex)
                {
                    // Report the failure in the UI log (this LogControl).
                    if (DataContext is LogControlViewModel vm)
                    {
                        // The view model comes from the control's DataContext, not the text box's,
                        // because the text box is bound to a LogEntry.
                        vm.LogError("Failed to open the link '" + entry.LinkUrl + "': " + ex.Message);
                    }
                }

                e.Handled = true;
            }
        }

        private void LogMessageTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender is not TextBox textBox || textBox.DataContext is not LogEntry entry || !entry.HasLink)
            {
                return;
            }

            Point position = e.GetPosition(textBox);
            int charIndex = textBox.GetCharacterIndexFromPoint(position, false);
            int primaryLength = entry.PrimaryText?.Length ?? 0;
            int totalLength = primaryLength + (entry.LinkText?.Length ?? 0);
            // No -1 check is needed here: -1 is below primaryLength, which is never negative, so a
            // miss gives the I-beam cursor.
            bool isOverLink = charIndex >= primaryLength && charIndex < totalLength;
            textBox.Cursor = isOverLink ? Cursors.Hand : Cursors.IBeam;
        }
    }
}
