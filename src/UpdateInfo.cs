/*
 * Describes one update to check: its Windows Update ID, target architecture, display name and
 * download page. All four values are set once, in the constructor.
 */
namespace WindowsUpdatesChecker
{
    using System;

    public class UpdateInfo
    {
        public UpdateInfo(Guid id, Bitness bitness, String name, Uri downloadUrl)
        {
            Id = id;
            Bitness = bitness;
            Name = name;
            DownloadUrl = downloadUrl;
        }

        public Guid Id { get; private set; }

        public Bitness Bitness { get; private set; }

        public String Name { get; private set; }

        public Uri DownloadUrl { get; private set; }
    }
}
