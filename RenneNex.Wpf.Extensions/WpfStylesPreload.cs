namespace RenneNex.Wpf.Extensions
{
    /// <summary>
    /// Created by the preloader so that this library is loaded before the first window opens.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
