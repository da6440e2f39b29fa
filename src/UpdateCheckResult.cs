/*
 * The two outcomes of looking up an update on this machine.
 */
namespace WindowsUpdatesChecker
{
    public enum UpdateCheckResult
    {
        IsInstalled,

        IsNotInstalled,
    }
}
