/*
 * Defines the two logging calls the program uses: informational text and exceptions.
 */
namespace WindowsUpdatesChecker
{
    using System;

    public interface ILogger
    {
        void WriteInfo(String info);

        void WriteError(Exception ex);
    }
}
