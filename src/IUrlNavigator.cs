/*
 * Defines opening a web address, used to send the user to download pages.
 */
namespace WindowsUpdatesChecker
{
    using System;

    public interface IUrlNavigator
    {
        void Navigate(Uri url);
    }
}
