/*
 * Checks IsUpdateInstalled against UpdateSession.InstalledUpdateIds, which the test fills
 * directly.
 */
namespace WindowsUpdatesChecker.Tests
{
    using System;
    using WUApiLib;
    using Xunit;

    public class UpdateCheckerTests
    {
        private static readonly UpdateInfo Update = new UpdateInfo(
            Guid.Parse("596adb47-108d-482d-85ba-a513621434b7"),
            Bitness.Any,
            "KB2468871",
            new Uri("https://www.microsoft.com/ru-ru/download/details.aspx?id=3556"));

        [Fact]
        public void IsUpdateInstalledFindsTheUpdateOnlyWhenItIsInstalled()
        {
            var updateChecker = new UpdateChecker(new Logger());

            // The list is static and read by every searcher, so it is cleared before each case to
            // drop IDs left by other tests.
            UpdateSession.InstalledUpdateIds.Clear();
            UpdateSession.InstalledUpdateIds.Add(Update.Id);
            Assert.Equal(UpdateCheckResult.IsInstalled, updateChecker.IsUpdateInstalled(Update));

            UpdateSession.InstalledUpdateIds.Clear();
            // A non-empty list without the update's ID shows that the match is by ID, not by any
            // entry being present.
            UpdateSession.InstalledUpdateIds.Add(Guid.NewGuid());
            Assert.Equal(UpdateCheckResult.IsNotInstalled, updateChecker.IsUpdateInstalled(Update));
        }
    }
}
