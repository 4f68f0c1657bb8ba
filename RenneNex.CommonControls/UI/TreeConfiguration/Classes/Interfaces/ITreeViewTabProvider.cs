namespace RenneNex.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// A tab of a tree node: its caption, its images and the settings object its view edits.
    /// </summary>
    public interface ITreeViewTabProvider
    {
        string TAG { get; }
        string DisplayName { get; }
        string TabOutterImage { get; }
        string TabOutterToolTipImage { get; }
        object Data { get; }
        bool ShowNotificationCircle { get; }
    }
}
