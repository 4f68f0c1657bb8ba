namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigTemplates;

/// <summary>
/// Interaction logic for MainSettingsTabView.xaml
/// </summary>
public partial class MainSettingsTabView
{
    /// <summary>
    /// The base type comes from the XAML root element through the generated partial.
    /// </summary>
    public MainSettingsTabView()
    {
        InitializeComponent();
    }
}
