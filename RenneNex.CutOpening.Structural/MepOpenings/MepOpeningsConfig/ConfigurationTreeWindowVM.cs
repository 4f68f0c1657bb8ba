/*
 * Drives a settings tree for a single ConfigurationVM. The constructor stores the event aggregator
 * and the configuration, subscribes to the configuration's PropertyChanged, and then InitTabs
 * fills the inherited TreeNodes collection with nodes whose tabs point at sub-objects of that same
 * configuration. Each later change notification runs SettingsChanged, which walks TreeNodes and
 * each node's TabsProvider and asks every tab, through reflection, to redraw its images against
 * the Configuration property. The save, save-as and rename overrides publish the object from
 * CollectCurrentConfiguration under three different repository events. The configuration object
 * and TreeNodes are the state every member shares, and TreeNodes has to be fully built before the
 * first image refresh runs.
 */
using System.Linq;
using System.Text;
using Prism.Events;
using RenneNex.CutOpening.Mui;
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;

using RenneNex.ElementExtentions;
using RenneNex.CutOpening.Domain.Enums;


using RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM;
using RenneNex.Wpf.Extensions.ObservableCollections;

using System.ComponentModel;

using RenneNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;
using RenneNex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig
{
	/// <summary>
	/// View model for the opening configuration tree. It builds all nodes once in the constructor,
	/// refreshes tab images whenever the configuration reports a change, and hands the edited
	/// configuration out through Prism events.
	/// </summary>
	public class ConfigurationTreeWindowVM : TreeWindowVM
	{
		/// <summary>
		/// Set once in the constructor and read only by SaveConfig, SaveAsConfig and RenameConfig.
		/// If the constructor received null, those three methods throw NullReferenceException when
		/// they are called. Tree building and image refresh never touch this field, so they are not
		/// affected.
		/// </summary>
		private IEventAggregator _eventAggregator;

		private DocumentContainer _docH;
	

	/// <summary>
	/// Setting Configuration changes what CollectCurrentConfiguration returns and what RefreshTabImages
	/// receives. The tree nodes keep the Data objects taken from the instance passed to the
	/// constructor, and PropertyChanged stays hooked on that instance.
	/// </summary>
	public ConfigurationVM Configuration
	{
		// Returns the field. After construction this is the instance passed to the constructor,
		// unless the setter has replaced it since.
		get { return _configuration; }
		// Assigns the value without raising any change notification of its own and without calling
		// SettingsChanged. Tab images therefore keep matching the previous object until the
		// instance the handler is still attached to raises PropertyChanged again. Assigning null
		// makes CollectCurrentConfiguration return null, and the next refresh then passes null to
		// every RefreshTabImages.
		set { _configuration = value; }
	}
	/// <summary>
	/// Field initializers run before the base constructor, so until the constructor body assigns
	/// configuration this field holds a separate default instance.
	/// </summary>
	private ConfigurationVM _configuration = new ConfigurationVM();

	/// <summary>
	/// The same instance goes to the base class and to _configuration, so the base and this class work on one
	/// configuration object.
	/// </summary>
	public ConfigurationTreeWindowVM(IEventAggregator eventAggregator, DocumentContainer docH,
			ConfigurationVM configuration) : base(configuration)
	{
		// Only the three publishing methods use this. Nothing during construction publishes, so it
		// does not matter that this is stored before the tree exists.
		_eventAggregator = eventAggregator;

		_docH = docH;
		// Replaces the default instance that the field initializer created, so InitTabs and
		// SettingsChanged read the caller's object from here on. If configuration is null, the
		// subscription in the next statement throws NullReferenceException, unless the base
		// constructor has already failed on it.
		_configuration = configuration;

			// The handler is subscribed before InitTabs runs. A PropertyChanged raised while the
			// tree is still being built reaches a handler that walks only the nodes added so far.
			_configuration.PropertyChanged += SettingsChanged;
			// Every sub-object that InitTabs reads must be non-null: MainSettings,
			// InsulationSettings with its five insulation groups, each group's Insulations list,
			// and each per-kind config. A null object throws NullReferenceException, and a null
			// Insulations list makes Any throw ArgumentNullException. Either exception leaves the
			// constructor after the PropertyChanged subscription has already been made.
			InitTabs();
		}

	/// <summary>
	/// Builds thirteen nodes: main settings, insulation, three duct shapes, four pipe systems,
	/// cable trays, conduits and beams. Each of the last eleven holds the offsets, join-openings
	/// and interference tabs in that order. Every notification circle set here is a snapshot of the
	/// configuration's flags at build time.
	/// </summary>
	private void InitTabs()
	{
			// The tab and the node built below both receive the same MainSettings object as Data.
			// Whatever one of them changes on it, the other sees.
			MainSettingsTab mainSettingsTab = new MainSettingsTab() { Data = _configuration.MainSettings };
            string mainTreeNodeHeader = CutOpeningMui.GetString("globalCaptionMainSettings", "Main Settings");

			// Unlike the other nodes, the main settings node holds only this one tab.
			ObservableCollectionEx <ITreeViewTabProvider> tabsProviderMain = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				mainSettingsTab
			};

			// The third argument is the node's key, and each node built in InitTabs gets a
			// different one. ImageResourceName is a WPF pack URI into this assembly's resources,
			// and its backslashes are part of the string as written.
			var mainSettingsTreeNode = new TreeViewNodeProvider(mainTreeNodeHeader, tabsProviderMain, "MainSettings")
			{
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\MainSettings.png",
				Data = _configuration.MainSettings,
				ShowNotificationCircle = _configuration.MainSettings.ShowNotificationCircle
			};

			// Nodes are appended in build order, and SettingsChanged later visits them in that
			// same order.
			TreeNodes.Add(mainSettingsTreeNode);

			// Passes a Side image URI, the localized caption and a ToolTips image URI, the same
			// argument pattern every OffsetsTab below uses. Data is the duct insulation group
			// itself, which is the same object the three duct shape nodes bind their tabs to. Its
			// circle is the group's own flag, not a scan of the items in the group.
			InsulationSettingTab ductInsulations = new InsulationSettingTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\InsulationConfigRect.png",
				CutOpeningMui.GetString("globalCaptionDucts", "Ducts"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\InsulationConfigRectToolTip.png") { Data = _configuration.InsulationSettings.DuctsInsulations, ShowNotificationCircle = _configuration.InsulationSettings.DuctsInsulations.ShowNotificationCircle };

			// Same layout as the duct tab, but bound to PipesInsulations, the group every pipe
			// node's tabs also bind to as Data. Here too the circle is read from the group's own
			// flag once, at build time.
			InsulationSettingTab pipesInsulations = new InsulationSettingTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\InsulationConfigRound.png",
				CutOpeningMui.GetString("globalCaptionPipes", "Pipes"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\InsulationConfigRoundToolTip.png") { Data = _configuration.InsulationSettings.PipesInsulations, ShowNotificationCircle = _configuration.InsulationSettings.PipesInsulations.ShowNotificationCircle };

			string InsulationTreeNodeHeader = CutOpeningMui.GetString("globalCaptionInsulationSettings", "Insulation Settings");

			// The duct tab comes first and the pipe tab second. SettingsChanged refreshes them in
			// this order.
			ObservableCollectionEx<ITreeViewTabProvider> tabsProviderInsulation = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				ductInsulations,
				pipesInsulations
			};

			// The node's circle is the OR of the duct and pipe insulation flags, the same two
			// lists its tabs show. The cable tray, conduit and beam insulation flags do not feed
			// into it.
			var insulationSettingsTreeNode = new TreeViewNodeProvider(InsulationTreeNodeHeader, tabsProviderInsulation, "InsulationSettings")
			{
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\InsulationConfig.png",
				Data = _configuration.InsulationSettings,
				ShowNotificationCircle =
				_configuration.InsulationSettings.DuctsInsulations.ShowNotificationCircle ||
				_configuration.InsulationSettings.PipesInsulations.ShowNotificationCircle
			};

			// Second node appended. Every node added after it holds three tabs bound to one
			// insulation group and a node Data taken from a per-kind config.
			TreeNodes.Add(insulationSettingsTreeNode);


            #region Rectangular Ducts

            // Every duct tab binds the whole duct insulation list as its Data. The duct shape is
            // chosen only by the ElementCategory passed to GetOffsetJoinInterferenceSettingsVM. An
            // item that returns null for that category, or has null Offsets, does not raise the
            // circle, and an empty Insulations list gives false. For example, with two insulations
            // where only the second has Offsets flagged for this category, the result is true. The
            // join-openings and interference tabs below follow the same rule on JoinOpenings and
            // Interference.
            var rectangularDuctsOffsetsTab = new OffsetsTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\RectangularDuctOpening.png",
					CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\RectangularDuctOpeningToolTip.png") {
        			Data = _configuration.InsulationSettings.DuctsInsulations, 
					ShowNotificationCircle = _configuration.InsulationSettings
                .DuctsInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectangularDuctPlacementCurve)
				!= null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectangularDuctPlacementCurve).Offsets != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectangularDuctPlacementCurve).Offsets.ShowNotificationCircle) };

			// JoinOpeningsTab and InterferenceTab take no constructor arguments, unlike
			// OffsetsTab. The lambda calls GetOffsetJoinInterferenceSettingsVM up to three times
			// for each item. Because && stops at the first false operand, the later calls run only
			// after the earlier ones returned non-null, and Any stops at the first item that
			// passes.
			var rectangularDuctsJoinOpeningsTab = new JoinOpeningsTab() {
				Data = _configuration.InsulationSettings.DuctsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .DuctsInsulations.Insulations
                .Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectangularDuctPlacementCurve) != null &&
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectangularDuctPlacementCurve).JoinOpenings != null &&
				x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectangularDuctPlacementCurve).JoinOpenings.ShowNotificationCircle)
			};

			// Same test as the join-openings tab, but on the Interference section. Worked example:
			// with three items, where the first returns null for RectangularDuctPlacementCurve,
			// the second has Interference null, and the third has Interference with
			// ShowNotificationCircle true, Any checks all three and yields true.
			var rectangularDuctsInterferenceTab = new InterferenceTab() {
				Data = _configuration.InsulationSettings.DuctsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .DuctsInsulations.Insulations
                .Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectangularDuctPlacementCurve) != null &&
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectangularDuctPlacementCurve).Interference != null  &&
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RectangularDuctPlacementCurve).Interference.ShowNotificationCircle)
			};

			// Fetched by key like every header here. Only the caption differs between the duct
			// nodes, since the tab builders above are parallel.
			string rectTreeNodeHeader = CutOpeningMui.GetString("globalCaptionRectangularDucts", "Rectangular Ducts");

			// The offsets tab comes first, then join openings, then interference, and
			// RefreshTabImages is called on them in that order.
			ObservableCollectionEx<ITreeViewTabProvider> rectTabsProvider = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				rectangularDuctsOffsetsTab,
				rectangularDuctsJoinOpeningsTab,
				rectangularDuctsInterferenceTab
			};

			// The node's own circle comes from RectangularDuctsConfig, not from its three tabs. A
			// flagged tab can therefore sit under a node that shows no circle, and the other way
			// round. Every kind node below is built the same way.
			var rectangularDuctsTreeNode = new TreeViewNodeProvider(rectTreeNodeHeader, rectTabsProvider, "RectangularDucts")
			{
				Data = _configuration.RectangularDuctsConfig,
				ShowNotificationCircle = _configuration.RectangularDuctsConfig.ShowNotificationCircle,
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\RectangularDucts.png"
			};

			// Appended third, directly after the insulation node.
			TreeNodes.Add(rectangularDuctsTreeNode);
			#endregion Rectangular Ducts

			#region Round Ducts

			// Identical to the rectangular duct offsets tab apart from the two image URIs and the
			// RoundDuctPlacementCurve category. All three round tabs still bind the whole duct
			// insulation group as Data, so they share it with the rectangular and oval tabs.
			var roundDuctsOffsetsTab = new OffsetsTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\RoundDuctOpening.png",
					CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\RoundDuctOpeningToolTip.png") {
				Data = _configuration.InsulationSettings.DuctsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .DuctsInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuctPlacementCurve)
				!= null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuctPlacementCurve).Offsets != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuctPlacementCurve).Offsets.ShowNotificationCircle)
			};

			// Only the category differs from the rectangular join-openings test. An empty duct
			// Insulations list gives false here as well, so the tab starts without a circle.
			var roundDuctsJoinOpeningsTab = new JoinOpeningsTab() {
				Data = _configuration.InsulationSettings.DuctsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                    .DuctsInsulations.Insulations
                    .Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuctPlacementCurve) != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuctPlacementCurve).JoinOpenings != null &&
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuctPlacementCurve).JoinOpenings.ShowNotificationCircle)
			};

			// Interference flag for RoundDuctPlacementCurve. It is true only if at least one duct
			// insulation item has a non-null Interference section for that category with its flag
			// set.
			var roundDuctsInterferenceTab = new InterferenceTab() {
				Data = _configuration.InsulationSettings.DuctsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .DuctsInsulations
                .Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuctPlacementCurve)
                != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuctPlacementCurve).Interference != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.RoundDuctPlacementCurve).Interference.ShowNotificationCircle)
			};

			string roundTreeNodeHeader = CutOpeningMui.GetString("globalCaptionRoundDucts", "Round Ducts");

			ObservableCollectionEx<ITreeViewTabProvider> roundTabsProvider = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				roundDuctsOffsetsTab,
				roundDuctsJoinOpeningsTab,
				roundDuctsInterferenceTab
			};

			// Data and circle come from RoundDuctsConfig. They are independent of the duct
			// insulation group that this node's tabs read.
			var roundDuctsTreeNode = new TreeViewNodeProvider(roundTreeNodeHeader, roundTabsProvider, "RoundDucts")
			{
				Data = _configuration.RoundDuctsConfig,
				ShowNotificationCircle = _configuration.RoundDuctsConfig.ShowNotificationCircle,
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\RoundDucts.png"
			};

			TreeNodes.Add(roundDuctsTreeNode);
			#endregion Round Ducts

			#region Oval Ducts

			// The oval duct tabs query the FlexDuctPlacementCurve category. Their circles
			// therefore reflect what each duct insulation item returns for that category.
			var ovalDuctsOffsetsTab = new OffsetsTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\OvalDuctOpening.png",
					CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\OvalDuctOpeningToolTip.png") {
				Data = _configuration.InsulationSettings.DuctsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings.DuctsInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FlexDuctPlacementCurve)
				!= null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FlexDuctPlacementCurve).Offsets != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FlexDuctPlacementCurve).Offsets.ShowNotificationCircle)
			};

			// Join-openings flag for FlexDuctPlacementCurve, under the same null and empty-list
			// rules as the other duct shapes.
			var ovalDuctsJoinOpeningsTab = new JoinOpeningsTab() {
				Data = _configuration.InsulationSettings.DuctsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .DuctsInsulations.Insulations
                .Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FlexDuctPlacementCurve) != null &&
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FlexDuctPlacementCurve).JoinOpenings != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FlexDuctPlacementCurve).JoinOpenings.ShowNotificationCircle)
			};

			// Interference flag for FlexDuctPlacementCurve. Like the two tabs above it, it binds
			// DuctsInsulations as Data.
			var ovalDuctsInterferenceTab = new InterferenceTab() {
				Data = _configuration.InsulationSettings.DuctsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .DuctsInsulations.Insulations
                .Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FlexDuctPlacementCurve) 
                != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FlexDuctPlacementCurve).Interference != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.FlexDuctPlacementCurve).Interference.ShowNotificationCircle)
			};

			string ovalTreeNodeHeader = CutOpeningMui.GetString("globalCaptionOvalDucts", "Oval Ducts");

			ObservableCollectionEx<ITreeViewTabProvider> ovalTabsProvider = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				ovalDuctsOffsetsTab,
				ovalDuctsJoinOpeningsTab,
				ovalDuctsInterferenceTab
			};

			// Data is OvalDuctsConfig, and that object's own flag sets the node circle, separately
			// from the three tab flags above.
			var ovalDuctsTreeNode = new TreeViewNodeProvider(ovalTreeNodeHeader, ovalTabsProvider, "OvalDucts")
			{
				Data = _configuration.OvalDuctsConfig,
				ShowNotificationCircle = _configuration.OvalDuctsConfig.ShowNotificationCircle,
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\OvalDuct.png"
			};

			TreeNodes.Add(ovalDuctsTreeNode);
			#endregion Oval Ducts

			#region Pipes Fire Protection

			// The four pipe nodes share PipesInsulations and the same side and tooltip images.
			// They differ only in the ElementCategory used for their flags, their header and their
			// node key.
			var pipesFireProtOffsetsTab = new OffsetsTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\PipeOpening.png",
					CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\PipeOpeningToolTip.png") {
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations
                .Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesFireProtection)
				!= null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesFireProtection).Offsets != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesFireProtection).Offsets.ShowNotificationCircle)
			};

			// Worked example: with two pipe insulation items, where the first has JoinOpenings
			// null for PipeCurvesFireProtection and the second has JoinOpenings with its flag
			// false, Any yields false and the tab starts without a circle.
			var pipesFireProtJoinOpeningsTab = new JoinOpeningsTab() { 
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations
                .Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesFireProtection) != null &&
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesFireProtection).JoinOpenings != null 
                && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesFireProtection).JoinOpenings.ShowNotificationCircle)
			};

			// Interference flag for PipeCurvesFireProtection, evaluated over every item in
			// PipesInsulations.Insulations.
			var pipesFireProtInterferenceTab = new InterferenceTab() {
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesFireProtection) 
                != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesFireProtection).Interference != null &&
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesFireProtection).Interference.ShowNotificationCircle)
			};
			
			string pipesFireProtTreeNodeHeader = CutOpeningMui.GetString("globalCaptionPipesFireProtection", "Pipes: Fire Protection");

			ObservableCollectionEx<ITreeViewTabProvider> pipesFireProtTabsProvider = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				pipesFireProtOffsetsTab,
				pipesFireProtJoinOpeningsTab,
				pipesFireProtInterferenceTab
			};

			// Data is PipesFireProtectionConfig. The pipe nodes all use the same Pipes.png tree
			// image URI, so their header and key are what set them apart.
			var pipesFireProtTreeNode = new TreeViewNodeProvider(pipesFireProtTreeNodeHeader, pipesFireProtTabsProvider, "PipesFireProtection")
			{
				Data = _configuration.PipesFireProtectionConfig,
				ShowNotificationCircle = _configuration.PipesFireProtectionConfig.ShowNotificationCircle,
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Pipes.png"
			};

			TreeNodes.Add(pipesFireProtTreeNode);
			#endregion Pipes Fire Protection

			#region Pipes Plumbing

			// Switches the category to PipeCurvesPlumbing. Everything else, including Data and
			// both image URIs, matches the fire protection offsets tab.
			var pipesPlumbingOffsetsTab = new OffsetsTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\PipeOpening.png",
					CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\PipeOpeningToolTip.png") {
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesPlumbing)
				!= null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesPlumbing).Offsets != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesPlumbing).Offsets.ShowNotificationCircle)
			};

			// Join-openings flag for PipeCurvesPlumbing. An item returning null for that category
			// is skipped without raising the circle.
			var pipesPlumbingJoinOpeningsTab = new JoinOpeningsTab() { 
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesPlumbing) != null 
                && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesPlumbing).JoinOpenings != null && 
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesPlumbing).JoinOpenings.ShowNotificationCircle)
			};

			var pipesPlumbingInterferenceTab = new InterferenceTab() {
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings.PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesPlumbing) != null 
                && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesPlumbing).Interference != null && 
				x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesPlumbing).Interference.ShowNotificationCircle)
			};

			string pipesPlumbingTreeNodeHeader = CutOpeningMui.GetString("globalCaptionPipesPlumbing", "Pipes: Plumbing");

			ObservableCollectionEx<ITreeViewTabProvider> pipesPlumbingTabsProvider = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				pipesPlumbingOffsetsTab,
				pipesPlumbingJoinOpeningsTab,
				pipesPlumbingInterferenceTab
			};

			// The node carries PipesPlumbingConfig, a different property from the fire protection
			// node's config, so each pipe node reads its own circle flag.
			var pipesPlumbingTreeNode = new TreeViewNodeProvider(pipesPlumbingTreeNodeHeader, pipesPlumbingTabsProvider, "PipesPlumbing")
			{
				Data = _configuration.PipesPlumbingConfig,
				ShowNotificationCircle = _configuration.PipesPlumbingConfig.ShowNotificationCircle,
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Pipes.png"
			};

			TreeNodes.Add(pipesPlumbingTreeNode);
			#endregion Pipes Plumbing

			#region Pipes Sanitary

			// Offsets flag for PipeCurvesSanitary, built exactly as for the other pipe categories.
			var pipesSanitaryOffsetsTab = new OffsetsTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\PipeOpening.png",
					CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\PipeOpeningToolTip.png") {
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesSanitary) != null
				&& x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesSanitary).Offsets != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesSanitary).Offsets.ShowNotificationCircle)
			};

			var pipesSanitaryJoinOpeningsTab = new JoinOpeningsTab() { 
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesSanitary) != null &&
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesSanitary).JoinOpenings != null 
                && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesSanitary).JoinOpenings.ShowNotificationCircle)
			};

			// Interference flag for PipeCurvesSanitary over the shared pipe insulation list.
			var pipesSanitaryInterferenceTab = new InterferenceTab() {
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesSanitary) != null &&
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesSanitary).Interference != null && 
				x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesSanitary).Interference.ShowNotificationCircle)
			};

			string pipesSanitaryTreeNodeHeader = CutOpeningMui.GetString("globalCaptionPipesSanitary", "Pipes: Sanitary");

			ObservableCollectionEx<ITreeViewTabProvider> pipesSanitaryTabsProvider = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				pipesSanitaryOffsetsTab,
				pipesSanitaryJoinOpeningsTab,
				pipesSanitaryInterferenceTab
			};

			// Data and circle come from PipesSanitaryConfig, and the node key is PipesSanitary.
			var pipesSanitaryTreeNode = new TreeViewNodeProvider(pipesSanitaryTreeNodeHeader, pipesSanitaryTabsProvider, "PipesSanitary")
			{
				Data = _configuration.PipesSanitaryConfig,
				ShowNotificationCircle = _configuration.PipesSanitaryConfig.ShowNotificationCircle,
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Pipes.png"
			};

			TreeNodes.Add(pipesSanitaryTreeNode);
			#endregion Pipes Sanitary

			#region Pipes Hydronic

			// Offsets flag for PipeCurvesHydronic. The item test needs a non-null settings object,
			// a non-null Offsets section and its flag set.
			var pipesHydronicOffsetsTab = new OffsetsTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\PipeOpening.png",
					CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\PipeOpeningToolTip.png") {
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesHydronic) != null && 
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesHydronic).Offsets != null && 
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesHydronic).Offsets.ShowNotificationCircle)
			};

			var pipesHydronicJoinOpeningsTab = new JoinOpeningsTab() { 
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesHydronic) != null 
                    && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesHydronic).JoinOpenings != null && 
                    x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesHydronic).JoinOpenings.ShowNotificationCircle)
			};

			// Interference flag for PipeCurvesHydronic, following the same three-step null check.
			var pipesHydronicInterferenceTab = new InterferenceTab() {
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesHydronic) != null &&
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesHydronic).Interference != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.PipeCurvesHydronic).Interference.ShowNotificationCircle)
			};

			string pipesHydronicTreeNodeHeader = CutOpeningMui.GetString("globalCaptionPipesHydronic", "Pipes: Hydronic");

			ObservableCollectionEx<ITreeViewTabProvider> pipesHydronicTabsProvider = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				pipesHydronicOffsetsTab,
				pipesHydronicJoinOpeningsTab,
				pipesHydronicInterferenceTab
			};

			// Data and circle come from PipesHydronicConfig.
			var pipesHydronicTreeNode = new TreeViewNodeProvider(pipesHydronicTreeNodeHeader, pipesHydronicTabsProvider, "PipesHydronic")
			{
				Data = _configuration.PipesHydronicConfig,
				ShowNotificationCircle = _configuration.PipesHydronicConfig.ShowNotificationCircle,
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Pipes.png"
			};

			TreeNodes.Add(pipesHydronicTreeNode);
			#endregion Pipes Hydronic

			#region Pipes Other

			// The last pipe node queries GenericPipesModel rather than a PipeCurves category, yet
			// it binds the same PipesInsulations group as Data.
			var pipesOtherOffsetsTab = new OffsetsTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\PipeOpening.png",
					CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\PipeOpeningToolTip.png") {
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations
                .Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.GenericPipesModel) != null
				&& x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.GenericPipesModel).Offsets != null && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.GenericPipesModel).Offsets.ShowNotificationCircle)
			};

			// Join-openings flag for GenericPipesModel. An empty pipe Insulations list gives
			// false.
			var pipesOtherJoinOpeningsTab = new JoinOpeningsTab() { 
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.GenericPipesModel) != null && 
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.GenericPipesModel).JoinOpenings != null 
                && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.GenericPipesModel).JoinOpenings.ShowNotificationCircle)
			};

			var pipesOtherInterferenceTab = new InterferenceTab() {
				Data = _configuration.InsulationSettings.PipesInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .PipesInsulations.Insulations.Any(x => x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.GenericPipesModel) != null && 
                x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.GenericPipesModel).Interference != null 
                    && x.GetOffsetJoinInterferenceSettingsVM(ElementCategory.GenericPipesModel).Interference.ShowNotificationCircle)
			};

			string pipesOtherTreeNodeHeader = CutOpeningMui.GetString("globalCaptionPipesOther", "Pipes: Other");

			ObservableCollectionEx<ITreeViewTabProvider> pipesOtherTabsProvider = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				pipesOtherOffsetsTab,
				pipesOtherJoinOpeningsTab,
				pipesOtherInterferenceTab
			};

			// Data and circle come from PipesOtherConfig, and the node key is PipesOther.
			var pipesOtherTreeNode = new TreeViewNodeProvider(pipesOtherTreeNodeHeader, pipesOtherTabsProvider, "PipesOther")
			{
				Data = _configuration.PipesOtherConfig,
				ShowNotificationCircle = _configuration.PipesOtherConfig.ShowNotificationCircle,
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Pipes.png"
			};

			TreeNodes.Add(pipesOtherTreeNode);
			#endregion Pipes Other

			#region Cable Trays

			// Cable trays, conduits and beams read OffsetJoinInterferenceSettings directly, with
			// no category argument. Each insulation item carries one settings set for these kinds,
			// not one per category. A null set or a null section never raises the circle.
			var cableTraysOffsetsTab = new OffsetsTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\CableTrayOffset.png",
					CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\CableTrayOffsetToolTip.png") {
				Data = _configuration.InsulationSettings.CableTraysInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings.CableTraysInsulations.Insulations.Any(x => x.OffsetJoinInterferenceSettings != null
				&& x.OffsetJoinInterferenceSettings.Offsets != null && x.OffsetJoinInterferenceSettings.Offsets.ShowNotificationCircle)
			};

			// Only the JoinOpenings section of each cable tray item is examined here. With an
			// empty CableTraysInsulations.Insulations list the flag is false.
			var cableTraysJoinOpeningsTab = new JoinOpeningsTab() {
				Data = _configuration.InsulationSettings.CableTraysInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings
                .CableTraysInsulations.Insulations.Any(x => x.OffsetJoinInterferenceSettings != null && 
				x.OffsetJoinInterferenceSettings.JoinOpenings != null && x.OffsetJoinInterferenceSettings.JoinOpenings.ShowNotificationCircle)
			};

			// Interference flag over the cable tray items, with no category involved.
			var cableTraysInterferenceTab = new InterferenceTab() {
				Data = _configuration.InsulationSettings.CableTraysInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings.CableTraysInsulations.Insulations.Any(x => x.OffsetJoinInterferenceSettings != null 
                && x.OffsetJoinInterferenceSettings.Interference != null && x.OffsetJoinInterferenceSettings.Interference.ShowNotificationCircle)
			};

			string cableTraysTreeNodeHeader = CutOpeningMui.GetString("globalCaptionCableTrays", "Cable Trays");

			ObservableCollectionEx<ITreeViewTabProvider> cableTraysTabsProvider = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				cableTraysOffsetsTab,
				cableTraysJoinOpeningsTab,
				cableTraysInterferenceTab
			};

			// Data is CableTraysConfig, a different object from CableTraysInsulations, which the
			// three tabs above bind to.
			var cableTraysTreeNode = new TreeViewNodeProvider(cableTraysTreeNodeHeader, cableTraysTabsProvider, "CableTrays")
			{
				Data = _configuration.CableTraysConfig,
				ShowNotificationCircle = _configuration.CableTraysConfig.ShowNotificationCircle,
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\CableTrays.png"
			};

			TreeNodes.Add(cableTraysTreeNode);
			#endregion Cable Trays

			#region Conduits

  			// Same per-item test as for cable trays, run over ConduitsInsulations. The images come
  			// from the Conduit files.
  			var conduitsOffsetsTab = new OffsetsTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\ConduitOpening.png",
					CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\ConduitOpeningToolTip.png") {
				Data = _configuration.InsulationSettings.ConduitsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings.ConduitsInsulations.Insulations.Any(x => x.OffsetJoinInterferenceSettings
				!= null && x.OffsetJoinInterferenceSettings.Offsets != null && x.OffsetJoinInterferenceSettings.Offsets.ShowNotificationCircle)
			};

			// Join-openings flag over the conduit items. The same null section rules apply.
			var conduitsJoinOpeningsTab = new JoinOpeningsTab() {
				Data = _configuration.InsulationSettings.ConduitsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings.
                ConduitsInsulations.Insulations.Any(x => x.OffsetJoinInterferenceSettings != null 
                &&  x.OffsetJoinInterferenceSettings.JoinOpenings != null && x.OffsetJoinInterferenceSettings.JoinOpenings.ShowNotificationCircle)
			};

			// Interference flag over the conduit items.
			var conduitsInterferenceTab = new InterferenceTab() {
				Data = _configuration.InsulationSettings.ConduitsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings.
                ConduitsInsulations.Insulations.Any(x => x.OffsetJoinInterferenceSettings != null
                && x.OffsetJoinInterferenceSettings.Interference != null && x.OffsetJoinInterferenceSettings.Interference.ShowNotificationCircle)
			};

			string conduitsTreeNodeHeader = CutOpeningMui.GetString("globalCaptionConduits", "Conduits");

			ObservableCollectionEx<ITreeViewTabProvider> conduitsTabsProvider = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				conduitsOffsetsTab,
				conduitsJoinOpeningsTab,
				conduitsInterferenceTab
			};

			// Data and circle come from ConduitsConfig.
			var conduitsTreeNode = new TreeViewNodeProvider(conduitsTreeNodeHeader, conduitsTabsProvider, "Conduits")
			{
				Data = _configuration.ConduitsConfig,
				ShowNotificationCircle = _configuration.ConduitsConfig.ShowNotificationCircle,
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Conduits.png"
			};

			TreeNodes.Add(conduitsTreeNode);
			#endregion Conduits

			#region Beams

  			// The beams offsets tab reuses the cable tray side and tooltip image URIs. Its flag,
  			// however, reads BeamsInsulations.
  			var beamsOffsetsTab = new OffsetsTab("pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Side\\CableTrayOffset.png",
					CutOpeningMui.GetString("globalCaptionCutOffsets", "Cut Offsets"), "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\ToolTips\\CableTrayOffsetToolTip.png") {
				Data = _configuration.InsulationSettings.BeamsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings.BeamsInsulations.Insulations.Any(x => x.OffsetJoinInterferenceSettings
				!= null && x.OffsetJoinInterferenceSettings.Offsets != null && x.OffsetJoinInterferenceSettings.Offsets.ShowNotificationCircle)
			};

			// Join-openings flag over the beam insulation items.
			var beamsJoinOpeningsTab = new JoinOpeningsTab() {
				Data = _configuration.InsulationSettings.BeamsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings.BeamsInsulations.Insulations
                .Any(x => x.OffsetJoinInterferenceSettings != null && x.OffsetJoinInterferenceSettings.JoinOpenings != null 
                && x.OffsetJoinInterferenceSettings.JoinOpenings.ShowNotificationCircle)
			};

			// Interference flag over the beam insulation items.
			var beamsInterferenceTab = new InterferenceTab() {
				Data = _configuration.InsulationSettings.BeamsInsulations,
                ShowNotificationCircle = _configuration.InsulationSettings.BeamsInsulations.Insulations.Any(x => x.OffsetJoinInterferenceSettings != null 
                && x.OffsetJoinInterferenceSettings.Interference != null && x.OffsetJoinInterferenceSettings.Interference.ShowNotificationCircle)
			};

			string beamsTreeNodeHeader = CutOpeningMui.GetString("globalCaptionBeams", "Beams");

			ObservableCollectionEx<ITreeViewTabProvider> beamsTabsProvider = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				beamsOffsetsTab,
				beamsJoinOpeningsTab,
				beamsInterferenceTab
			};

			// Data and circle come from BeamsConfig. The tree image is Beams64x64.png.
			var beamsTreeNode = new TreeViewNodeProvider(beamsTreeNodeHeader, beamsTabsProvider, "Beams")
			{
				Data = _configuration.BeamsConfig,
				ShowNotificationCircle = _configuration.BeamsConfig.ShowNotificationCircle,
				ImageResourceName = "pack://application:,,,/RenneNex.CutOpening.Structural;component\\MepOpenings\\MepOpeningsConfig\\Resources\\Images\\Tree\\Beams64x64.png"
			};

			// Final node. InitTabs has now appended thirteen nodes, in this order: main settings,
			// insulation, the three duct shapes, the pipe nodes, cable trays, conduits, beams.
			TreeNodes.Add(beamsTreeNode);
			#endregion Beams

			// The refresh is run once by hand after every node has been added. Called any earlier,
			// the loop in SettingsChanged would find fewer nodes and those tabs would start with
			// images that do not match the configuration. Null sender and args are fine because
			// the handler reads neither of them.
			SettingsChanged(null, null);
		}
	/// <summary>
	/// Runs for every PropertyChanged of the configuration, whichever property changed, and also
	/// for the first call from InitTabs. It only refreshes tab images. The ShowNotificationCircle
	/// values set in InitTabs are never recomputed here. Because of the outer catch, no exception
	/// from the refresh travels back to the code that raised the event.
	/// </summary>
	public void SettingsChanged(object sender, PropertyChangedEventArgs e)
	{
		// The outer try covers the node loop itself. A failure outside a single tab's refresh
		// stops the whole pass, and the next PropertyChanged starts over from the first node.
		try
		{
			// The foreach casts each entry of TreeNodes to TreeViewNodeProvider. An entry of any
			// other type throws InvalidCastException, which the outer catch turns into skipping
			// every node after it. A change to TreeNodes during the loop ends it the same way.
			foreach (TreeViewNodeProvider tnBranch in TreeNodes)
			{
				// A node whose TabsProvider is null throws NullReferenceException here. The outer
				// catch takes it, so that node and every node after it are skipped for this pass.
				foreach (ITreeViewTabProvider tab in tnBranch.TabsProvider)
				{
					// The per-tab try keeps one tab's failure from stopping the rest. For example,
					// with three tabs where the second has no RefreshTabImages, the first and
					// third still refresh, and so do the tabs of later nodes.
					try
					{
						// RefreshTabImages is looked up by name at run time, so the compiler never
						// checks it. It has to be a public method on the tab's own type that takes
						// exactly one parameter able to accept a ConfigurationVM. If the method is
						// missing, GetMethod returns null. An overload makes the lookup throw, and
						// a wrong signature makes Invoke throw. Every one of these cases lands in
						// the empty catch below, which skips only that tab and goes on refreshing
						// the rest.
						tab.GetType().GetMethod("RefreshTabImages").Invoke(tab, new object[] { Configuration });
					}
					catch { }
				}
			}
		}
		catch { }
	}
		/// <summary>
		/// Save, save-as and rename all publish the same object. The event type alone decides which
		/// action is meant, and the subscribers of that event do the actual work.
		/// </summary>
		public override void SaveConfig()
		{
			// GetEvent returns the aggregator's shared instance for this event type, so every
			// subscriber to RepositorySaveEvent<ConfigurationVM> receives the live configuration
			// object. With no subscribers, Publish does nothing and the call simply returns.
			_eventAggregator.GetEvent<RepositorySaveEvent<ConfigurationVM>>().Publish(CollectCurrentConfiguration());
		}
		/// <summary>
		/// Same payload as SaveConfig, published as RepositorySaveAsEvent&lt;ConfigurationVM&gt;,
		/// so only the save-as subscribers react.
		/// </summary>
		public override void SaveAsConfig()
		{
			_eventAggregator.GetEvent<RepositorySaveAsEvent<ConfigurationVM>>().Publish(CollectCurrentConfiguration());
		}
		/// <summary>
		/// The payload is the whole configuration object, and this method supplies no separate name
		/// alongside it.
		/// </summary>
		public override void RenameConfig()
		{
			_eventAggregator.GetEvent<RepositoryRenameEvent<ConfigurationVM>>().Publish(CollectCurrentConfiguration());
		}
		/// <summary>
		/// Returns the live instance the tree edits, not a snapshot. Whoever receives it sees every
		/// later edit, and nothing is copied or checked on the way out.
		/// </summary>
		public ConfigurationVM CollectCurrentConfiguration()
		{
			// Returns whatever the Configuration setter last stored, or the constructor's instance
			// if the setter was never used. The tree nodes, by contrast, stay tied to the objects
			// read during construction.
			return _configuration;
		}

	}
}
