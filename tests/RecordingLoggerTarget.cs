namespace WindowsUpdatesChecker.Tests
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Records every entry it receives, prefixed with its own name, into a list it may share.
    /// </summary>
    public class RecordingLoggerTarget : ILoggerTarget
    {
        private readonly String name;
        private readonly List<String> entries;

        public RecordingLoggerTarget(String name, List<String> entries)
        {
            this.name = name;
            this.entries = entries;
        }

        public void WriteInfo(String info)
        {
            entries.Add(String.Format("{0}: {1}", name, info));
        }

        public void WriteError(Exception ex)
        {
            entries.Add(String.Format("{0}: error {1}", name, ex.Message));
        }
    }
}
