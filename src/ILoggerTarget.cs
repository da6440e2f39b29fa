/*
 * Defines one output destination; Logger forwards each message to every target.
 */
namespace WindowsUpdatesChecker
{
    using System;

    public interface ILoggerTarget
    {
        void WriteInfo(String info);

        void WriteError(Exception ex);
    }
}
