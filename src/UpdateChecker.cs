/*
 * Asks the Windows Update Agent, through its COM API, whether a given update is installed. Each
 * check creates a new searcher from the shared session and runs an offline query filtered by the
 * update's ID.
 */
namespace WindowsUpdatesChecker
{
    using System;
    using WUApiLib;

    public class UpdateChecker : IDisposable
    {
        private readonly ILogger logger;
        private UpdateSession updateSession;

        public UpdateChecker(ILogger logger)
        {
            this.logger = logger;
            updateSession = new UpdateSession();
        }

        public UpdateCheckResult IsUpdateInstalled(UpdateInfo update)
        {
            var searcher = CreateUpdateSearcher();
            var searchResult = searcher.Search(CreateSearchCriteria(update));
            // Any match to the IsInstalled=1 filter counts as installed; zero matches counts as
            // not installed.
            return searchResult.Updates.Count == 0 ? UpdateCheckResult.IsNotInstalled : UpdateCheckResult.IsInstalled;
        }

        private String CreateSearchCriteria(UpdateInfo update)
        {
            // Guid formats as lowercase hyphenated text, e.g. IsInstalled=1 AND
            // UpdateID='596adb47-108d-482d-85ba-a513621434b7'.
            return String.Format("IsInstalled=1 AND UpdateID='{0}'", update.Id);
        }

        private IUpdateSearcher CreateUpdateSearcher()
        {
            var result = updateSession.CreateUpdateSearcher();
            // Offline mode searches only data already on the machine, without contacting an update
            // server.
            result.Online = false;
            return result;
        }

        public void Dispose()
        {
            // After this the session is gone, so IsUpdateInstalled can no longer be used on this
            // instance.
            updateSession = null;
        }
    }
}
