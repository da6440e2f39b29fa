namespace WindowsUpdatesChecker
{
    using System.Windows;

    public partial class App
    {
    }
}
