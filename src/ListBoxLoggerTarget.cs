/*
 * Writes log entries into a WPF ListBox, prefixing each with the current local time.
 */
namespace WindowsUpdatesChecker
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public class ListBoxLoggerTarget : ILoggerTarget
    {
        private readonly ListBox log;

        public ListBoxLoggerTarget(ListBox log)
        {
            this.log = log;
        }

        public void WriteInfo(String info)
        {
            log.Items.Add(FormatMessage(info));
        }

        public void WriteError(Exception ex)
        {
            var message = FormatMessage(String.Format("Error: {0}", ex));
            // Errors go in as a wrapping TextBlock capped at 100 pixels wide, since the exception
            // text is long; info entries stay plain strings.
            var textBlock = new TextBlock { TextWrapping = TextWrapping.Wrap, Text = message, MaxWidth = 100 };
            log.Items.Add(textBlock);
        }

        private String FormatMessage(String message)
        {
            // The T specifier gives the culture's long time pattern, such as 14:05:09 before the
            // message.
            return String.Format("{0:T} {1}", DateTime.Now, message);
        }
    }
}
