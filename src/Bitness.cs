/*
 * Names the processor architectures an update can target, or any architecture.
 */
namespace WindowsUpdatesChecker
{
    public enum Bitness
    {
        X86,

        X64,

        Any
    }
}
