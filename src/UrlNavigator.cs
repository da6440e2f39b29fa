/*
 * Opens a web address in the default browser, logging the address first.
 */
namespace WindowsUpdatesChecker
{
    using System;
    using System.Diagnostics;

    public class UrlNavigator : IUrlNavigator
    {
        private readonly ILogger logger;

        public UrlNavigator(ILogger logger)
        {
            this.logger = logger;
        }

        public void Navigate(Uri url)
        {
            logger.WriteInfo(String.Format("Выполняется открытие ссылки {0} в браузере по умолчанию", url));
            // Passing the URL as the file name lets the shell open it with the registered browser.
            Process.Start(url.ToString());
        }
    }
}
