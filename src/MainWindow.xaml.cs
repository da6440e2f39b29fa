/*
 * Runs an update check when the button is clicked and reports progress through a logger that
 * writes to both the on-screen list and NLog. Each listed update is looked up on the local
 * machine, and for each one that is missing its download page is opened in the default browser.
 * Any exception raised during the check is caught in the click handler and logged, which ends that
 * run.
 */
namespace WindowsUpdatesChecker
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    public partial class MainWindow : Window
    {
        private readonly ILogger logger;
        private readonly IUrlNavigator navigator;

        public MainWindow()
        {
            InitializeComponent();
            // The logger needs the Log list box, which exists only after InitializeComponent has
            // run.
            logger = CreateLogger();
            // The navigator shares this logger, so its messages land in the same list.
            navigator = new UrlNavigator(logger);
        }

        private ILogger CreateLogger() =>
            new Logger(new ListBoxLoggerTarget(Log), new NLogLoggerTarget());

        private void Button_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                // The on-screen list is cleared before the start entry, so it shows only this run.
                Log.Items.Clear();
                logger.WriteInfo("Проверка начата");
                CheckUpdates();
                logger.WriteInfo("Проверка завершена");
            }
            catch (Exception ex)
            {
                logger.WriteError(ex);
            }
        }

        private void CheckUpdates()
        {
            // The search matches on the GUID alone; the name appears only in log text.
            var update = new UpdateInfo(
                Guid.Parse("596adb47-108d-482d-85ba-a513621434b7"),
                Bitness.Any,
                "KB2468871",
                new Uri("https://www.microsoft.com/ru-ru/download/details.aspx?id=3556"));
            var updates = new List<UpdateInfo> { update };

            var updateChecker = new UpdateChecker(logger);
            CheckUpdatesInternal(updateChecker, updates);
        }

        private void CheckUpdatesInternal(UpdateChecker updateChecker, List<UpdateInfo> updates)
        {
            foreach (var updateInfo in updates)
            {
                logger.WriteInfo(String.Format("Проверка наличия обновления {0}", updateInfo.Name));
                switch (updateChecker.IsUpdateInstalled(updateInfo))
                {
                    case UpdateCheckResult.IsInstalled:
                        logger.WriteInfo("Обновление установлено");
                        break;
                    case UpdateCheckResult.IsNotInstalled:
                        logger.WriteInfo("Обновление не установлено");
                        navigator.Navigate(updateInfo.DownloadUrl);
                        break;
                    default:
                        // A result outside the two known values throws, and the click handler
                        // catches it, skipping any remaining updates.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
