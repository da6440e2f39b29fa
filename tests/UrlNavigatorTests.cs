namespace WindowsUpdatesChecker.Tests
{
    using System;
    using System.Collections.Generic;
    using Xunit;

    public class UrlNavigatorTests
    {
        [Fact]
        public void NavigateLogsTheLinkBeforeOpeningIt()
        {
            var entries = new List<String>();
            var navigator = new UrlNavigator(new Logger(new RecordingLoggerTarget("list", entries)));
            var url = new Uri("https://www.microsoft.com/ru-ru/download/details.aspx?id=3556");

            // Opening the browser itself is left to the OS; only the logged step is checked here.
            Record.Exception(() => navigator.Navigate(url));

            Assert.Equal(
                new[] { "list: Выполняется открытие ссылки https://www.microsoft.com/ru-ru/download/details.aspx?id=3556 в браузере по умолчанию" },
                entries);
        }
    }
}
