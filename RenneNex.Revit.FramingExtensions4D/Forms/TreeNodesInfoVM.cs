/*
 * Builds the nodes of a framing settings tree (caption, tree icon pack URI, visibility and preview
 * image key for each node) and adapts them to the host frame type and the configuration type.
 * Field initializers and the parameterless constructor set the defaults. Static factories then
 * layer overrides on top, and several call one another (batten and vertical siding build on
 * siding, siding on log), so the last assignment wins. The host-type constructor copies a floor or
 * roof variant into itself through SetTo. The internal SetTo pushes a variant onto the real tabs,
 * GetPreviewImage derives preview keys, and SetTabNames renames the parameters inside the tabs.
 */
using System;
using System.Linq;
using System.Text;
using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses;
using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using DefaultConfig = RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace RenneNex.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per tree node, plus the host type and configuration type they were
    /// built for. Instances come from a constructor or one of the Get...Info factories. They are
    /// then applied to the real tree through SetTo, SetTabNames and GetPreviewImage.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Host type this set was built for. It starts as FloorFrame, so an instance made only by
        /// the parameterless constructor reports FloorFrame while its icons are the root Tree
        /// folder defaults. The host-type constructor and the floor and roof factories overwrite
        /// it. GetPreviewImage reads it only when Ct is Wood.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Configuration type. It holds the enum's default value until a factory or SetTo assigns
        /// it. It chooses the prefix in GetPreviewImage and is passed to the stud-type naming in
        /// SetTabNames, so an instance whose Ct was never set gets whatever that default maps to.
        /// </summary>
        private DefaultConfig.Config.ConfigurationType ct;
        /// <summary>
        /// Each node field is built from a localized caption, a pack URI to an icon in the Tree
        /// resource folder, and two further strings. Constructors and factories overwrite the
        /// caption, icon, visibility and preview key for each variant. Captions are looked up when
        /// the instance is created, so they follow the UI language active at that moment.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
        /// <summary>
        /// The literal caption here is replaced in the parameterless constructor. Every other
        /// constructor and factory path runs that constructor, so this text is never what ends up
        /// on a built instance.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "OpeningFrame");
        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
        /// <summary>
        /// The two horizontal nogging nodes. With steel material the host-type constructor swaps
        /// their icons for the bridging image. For floor and roof hosts it then points both at
        /// host-specific nogging images.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
        /// <summary>
        /// Vertical nogging node. The siding, vertical siding and batten variants rename it and
        /// change its icon.
        /// </summary>
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

        /// <summary>
        /// Service-hole, additional-element and details nodes. Wall-based variants (log, nailer,
        /// siding, batten) hide most of them. The floor and roof factories relabel the details and
        /// service-hole nodes with floor-specific captions.
        /// </summary>
        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
        /// <summary>
        /// Starts with the same icon as the vertical service-holes node. The floor and roof
        /// factories give it the DetailsOnHorizontal icon of their folder.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
        /// <summary>
        /// Bracing node. It is hidden in the log and nailer variants. In the siding, vertical
        /// siding and batten variants it is shown only when IsConcreteVisible returns true.
        /// </summary>
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""), "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");

        /// <summary>
        /// Plain get/set with no other effect. The host-type constructor and the floor and roof
        /// factories assign it, and SetTo(TreeNodesInfoVM) copies it to the target along with Ct.
        /// </summary>
        public FrameHostType Ft
        {
            get => _ft;
            set => _ft = value;
        }

        /// <summary>
        /// Plain get/set. The factories assign it before any visibility helper runs, so those
        /// helpers see the new value.
        /// </summary>
        public DefaultConfig.Config.ConfigurationType Ct
        {
            get => ct;
            set => ct = value;
        }

        /// <summary>
        /// The node properties expose the fields directly. Assigning one replaces the node object
        /// held by this instance, which is how SetTo(TreeNodesInfoVM) moves a whole variant into
        /// another instance.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get => _commonSettings;
            set => _commonSettings = value;
        }

        public TreeNodeInfoVM WallFraming
        {
            get => _wallFraming;
            set => _wallFraming = value;
        }

        public TreeNodeInfoVM WindowFraming
        {
            get => _windowFraming;
            set => _windowFraming = value;
        }

        public TreeNodeInfoVM DoorFraming
        {
            get => _doorFraming;
            set => _doorFraming = value;
        }

        public TreeNodeInfoVM OpeningFraming
        {
            get => _openingFraming;
            set => _openingFraming = value;
        }

        public TreeNodeInfoVM LConnection
        {
            get => _lConnection;
            set => _lConnection = value;
        }

        public TreeNodeInfoVM TConnection
        {
            get => _tConnection;
            set => _tConnection = value;
        }

        public TreeNodeInfoVM FConnection
        {
            get => _fConnection;
            set => _fConnection = value;
        }

        public TreeNodeInfoVM VConnection
        {
            get => _vConnection;
            set => _vConnection = value;
        }

        public TreeNodeInfoVM Ridge
        {
            get => _ridge;
            set => _ridge = value;
        }

        public TreeNodeInfoVM Nogging
        {
            get => _nogging;
            set => _nogging = value;
        }

        public TreeNodeInfoVM Nogging2
        {
            get => _nogging2;
            set => _nogging2 = value;
        }

        public TreeNodeInfoVM VerticalNogging
        {
            get => _verticalNogging;
            set => _verticalNogging = value;
        }

        public TreeNodeInfoVM CutOpenings
        {
            get => _cutOpenings;
            set => _cutOpenings = value;
        }

        public TreeNodeInfoVM HorAdditionalElements
        {
            get => _horAdditionalElements;
            set => _horAdditionalElements = value;
        }

        public TreeNodeInfoVM VertHolesElements
        {
            get => _vertHolesElements;
            set => _vertHolesElements = value;
        }

        public TreeNodeInfoVM DetailsOnStud
        {
            get => _detailsOnStud;
            set => _detailsOnStud = value;
        }

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get => _detailsOnHorElements;
            set => _detailsOnHorElements = value;
        }

        public TreeNodeInfoVM VerAdditionalElements
        {
            get => _verAdditionalElements;
            set => _verAdditionalElements = value;
        }

        public TreeNodeInfoVM Brace
        {
            get => _brace;
            set => _brace = value;
        }

        /// <summary>
        /// Builds the variant for a host type and a material. The chained parameterless constructor
        /// runs first, so its captions are in place before the floor or roof variant is copied over
        /// them.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood)
            : this()
        {
            // Ft is set before the switch. For floor and roof hosts, SetTo then copies the
            // variant's own Ft back; the two values match.
            Ft = ft;
            // WallFrame keeps the defaults and RoofFrame copies GetRoofInfo. FloorFrame and any
            // other host value fall to the default case and receive the floor variant, including
            // its Ct of Wood.
            switch (ft)
            {
                case FrameHostType.WallFrame:
                    break;
                case FrameHostType.RoofFrame:
                    // GetRoofInfo builds a separate instance. SetTo then copies its Ct, Ft and all
                    // twenty nodes into this instance, replacing the nodes created by the field
                    // initializers.
                    GetRoofInfo().SetTo(this);
                    break;
                case FrameHostType.FloorFrame:
                default:
                    GetFloorInfo().SetTo(this);
                    break;
            }
            // Steel gives both nogging nodes the bridging icon and resets the first node's TAG and
            // preview key. For floor and roof hosts the icons are overwritten again just below, so
            // only the TAG and preview key survive there.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // Runs for every material and host. The second nogging node's preview key becomes
            // "Bridging", replacing any host-prefixed key the floor or roof factory stored.
            _nogging2.PreviewResourceImage = "Bridging";
            // For non-wall hosts the folder name is the enum member's name. RoofFrame gives
            // Tree\RoofFrame\Noging.png and Tree\RoofFrame\ContinuousNoging.png, the same paths
            // GetRoofInfo set, so for steel these lines undo the bridging icons.
            if (ft != FrameHostType.WallFrame)
            {
                string ftString = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftString + "\\Noging.png";
                _nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftString + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Sets the captions that depend on global state. Every other constructor and factory
        /// passes through here, so these captions are the base that later overrides start from.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // The wall framing caption is the global host string, a space and the localized word
            // for framing. In roof mode it is replaced by a roof-specific caption. Global state is
            // read only here, so an instance keeps the caption of the mode active when it was
            // built.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            if (GLOBAL_STATE.IsRoof())
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            // Re-reads the four connection captions. For the free-end node the key here is
            // globalCaptionFConnection, which replaces the caption its field initializer loaded.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");

        }
        /// <summary>
        /// Builds the wood floor variant. Every node icon moves to the FloorFrame folder, details
        /// and service-hole captions switch to floor resources, and window framing and ridge are
        /// shown while door framing and the L, T and V connections are hidden. Most preview keys
        /// also gain a "Floor" prefix.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // A fresh parameterless instance, so the prefixing below is applied exactly once. Ft
            // must be set explicitly, because the parameterless constructor does not set it.
            TreeNodesInfoVM result = new TreeNodesInfoVM();
            result.Ft = FrameHostType.FloorFrame;
            result.Ct = DefaultConfig.Config.ConfigurationType.Wood;

            // The two details nodes share the DetailsOnHorizontal icon. Nogging2 and
            // VerticalNogging share ContinuousNoging.png.
            result.CommonSettings.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            result.WallFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            result.DoorFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            result.OpeningFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            result.LConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            result.TConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            result.FConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            result.VConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            result.Ridge.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            result.Nogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            result.Nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            result.VerticalNogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            result.Brace.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            result.HorAdditionalElements.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            result.VerAdditionalElements.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            result.CutOpenings.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            result.DetailsOnHorElements.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            result.DetailsOnStud.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            result.VertHolesElements.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // Set before the prefix block and not part of it, so the common-settings key stays
            // exactly "FloorWallFrame".
            result.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            // Caption overrides for the additional-stud, details and service-hole nodes. They use
            // the floor-suffixed resource keys.
            result.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            result.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            result.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            result.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            result.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Nodes not listed here keep whatever visibility TreeNodeInfoVM gives them when
            // constructed.
            result.WindowFraming.IsVisible = true;
            result.DoorFraming.IsVisible = false;
            result.Ridge.IsVisible = true;
            result.LConnection.IsVisible = false;
            result.TConnection.IsVisible = false;
            result.VConnection.IsVisible = false;
            // The ridge node is shown on floors and is captioned from the floor ridge resource.
            result.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Prepends the host word to each listed node's current preview key. For example, a key
            // "OpeningFrame" becomes "FloorOpeningFrame". Running it twice on one instance would
            // give "FloorFloor...". CommonSettings and the holes, details and additional-element
            // nodes are not listed and keep their keys.
            string prefix = "Floor";

            result.WallFraming.PreviewResourceImage = prefix + result.WallFraming.PreviewResourceImage;
            result.WindowFraming.PreviewResourceImage = prefix + result.WindowFraming.PreviewResourceImage;
            result.DoorFraming.PreviewResourceImage = prefix + result.DoorFraming.PreviewResourceImage;
            result.OpeningFraming.PreviewResourceImage = prefix + result.OpeningFraming.PreviewResourceImage;
            result.LConnection.PreviewResourceImage = prefix + result.LConnection.PreviewResourceImage;
            result.TConnection.PreviewResourceImage = prefix + result.TConnection.PreviewResourceImage;
            result.FConnection.PreviewResourceImage = prefix + result.FConnection.PreviewResourceImage;
            result.VConnection.PreviewResourceImage = prefix + result.VConnection.PreviewResourceImage;
            result.Ridge.PreviewResourceImage = prefix + result.Ridge.PreviewResourceImage;
            result.Nogging.PreviewResourceImage = prefix + result.Nogging.PreviewResourceImage;
            result.Nogging2.PreviewResourceImage = prefix + result.Nogging2.PreviewResourceImage;
            result.VerticalNogging.PreviewResourceImage = prefix + result.VerticalNogging.PreviewResourceImage;
            result.Brace.PreviewResourceImage = result.Brace.PreviewResourceImage;

            return result;
        }

        /// <summary>
        /// Roof counterpart of GetFloorInfo, with the same structure and visibility. Icons come
        /// from the RoofFrame folder, the common-settings key is "RoofWallFrame", and preview keys
        /// get a "Roof" prefix. Captions reuse the floor resource keys, so the details,
        /// service-hole and ridge captions read the same as for floors.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            // Fresh instance, for the same reason as in GetFloorInfo: the prefixing must run once
            // and Ft has to be set here.
            TreeNodesInfoVM result = new TreeNodesInfoVM();
            result.Ft = FrameHostType.RoofFrame;
            result.Ct = DefaultConfig.Config.ConfigurationType.Wood;

            result.CommonSettings.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            result.WallFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            result.DoorFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            result.OpeningFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            result.LConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            result.TConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            result.FConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            result.VConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            result.Ridge.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            result.Nogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            result.Nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            result.VerticalNogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            result.Brace.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            result.HorAdditionalElements.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            result.VerAdditionalElements.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            result.CutOpenings.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            result.DetailsOnHorElements.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            result.DetailsOnStud.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            result.VertHolesElements.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            result.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            result.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            result.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            result.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            result.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            result.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Same visibility rules as the floor variant.
            result.WindowFraming.IsVisible = true;
            result.DoorFraming.IsVisible = false;
            result.Ridge.IsVisible = true;
            result.LConnection.IsVisible = false;
            result.TConnection.IsVisible = false;
            result.VConnection.IsVisible = false;
            result.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // For example, "OpeningFrame" becomes "RoofOpeningFrame". GetPreviewImage uses the
            // "Floor" prefix for wood on any non-wall host, so its keys and the keys stored here
            // differ in prefix.
            string prefix = "Roof";

            result.WallFraming.PreviewResourceImage = prefix + result.WallFraming.PreviewResourceImage;
            result.WindowFraming.PreviewResourceImage = prefix + result.WindowFraming.PreviewResourceImage;
            result.DoorFraming.PreviewResourceImage = prefix + result.DoorFraming.PreviewResourceImage;
            result.OpeningFraming.PreviewResourceImage = prefix + result.OpeningFraming.PreviewResourceImage;
            result.LConnection.PreviewResourceImage = prefix + result.LConnection.PreviewResourceImage;
            result.TConnection.PreviewResourceImage = prefix + result.TConnection.PreviewResourceImage;
            result.FConnection.PreviewResourceImage = prefix + result.FConnection.PreviewResourceImage;
            result.VConnection.PreviewResourceImage = prefix + result.VConnection.PreviewResourceImage;
            result.Ridge.PreviewResourceImage = prefix + result.Ridge.PreviewResourceImage;
            result.Nogging.PreviewResourceImage = prefix + result.Nogging.PreviewResourceImage;
            result.Nogging2.PreviewResourceImage = prefix + result.Nogging2.PreviewResourceImage;
            result.VerticalNogging.PreviewResourceImage = prefix + result.VerticalNogging.PreviewResourceImage;
            result.Brace.PreviewResourceImage = result.Brace.PreviewResourceImage;

            return result;
        }
        /// <summary>
        /// Builds the wood log variant on top of the wall variant. Icons move to the Log folder and
        /// most preview keys become "LogOpeningFrame". The connection nodes are shown; bracing,
        /// ridge, cut openings, vertical holes and both details nodes are hidden. GetSidingInfo
        /// starts from this result.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // WallFrame means no floor or roof variant is copied, and the default Wood material
            // means no steel icons. Ft stays WallFrame for every variant built from here,
            // including siding and batten for floor or roof hosts, which change only icons, keys
            // and visibility.
            TreeNodesInfoVM result = new TreeNodesInfoVM(FrameHostType.WallFrame);
            result.Ct = DefaultConfig.Config.ConfigurationType.WoodLog;
            // The common-settings key "LogWallFrame" is replaced in each variant built on this
            // one.
            result.CommonSettings.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            result.CommonSettings.PreviewResourceImage = "LogWallFrame";

            result.WallFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            result.WindowFraming.PreviewResourceImage = "LogOpeningFrame";

            result.DoorFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            result.DoorFraming.PreviewResourceImage = "LogOpeningFrame";

            result.OpeningFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            result.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";

            result.LConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            result.TConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            result.FConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            result.VConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            result.Ridge.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            result.Nogging.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            result.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            result.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            result.VerticalNogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // The first nogging node is captioned "Wood Log" as a literal, not through
            // localization. GetSidingInfo replaces this caption.
            result.Nogging.DisplayName = "Wood Log";
            result.Brace.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Log visibility: the four connection nodes and both additional-element nodes are
            // shown. Bracing, ridge, cut openings, vertical holes and both details nodes are
            // hidden.
            result.Brace.IsVisible = false;
            result.Ridge.IsVisible = false;
            result.LConnection.IsVisible = true;
            result.TConnection.IsVisible = true;
            result.VConnection.IsVisible = true;
            result.FConnection.IsVisible = true;
            result.CutOpenings.IsVisible = false;
            result.HorAdditionalElements.IsVisible = true;
            result.DetailsOnStud.IsVisible = false;
            result.VerAdditionalElements.IsVisible = true;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;

            // This comes after the earlier "LogOpeningFrame" door key, so door framing ends with
            // the bottom-plate-cut key. GetPreviewImage returns the same string for a WoodLog
            // bottom stud on tag "Bottom_Plate_Cut".
            result.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            result.LConnection.PreviewResourceImage = "LogOpeningFrame";
            result.TConnection.PreviewResourceImage = "LogOpeningFrame";
            result.FConnection.PreviewResourceImage = "LogOpeningFrame";
            result.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // The second nogging node's final icon is the generic root Noging.png, replacing the
            // Log-folder icon set above.
            result.Nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            return result;
        }
        /// <summary>
        /// Builds a nailer variant from the wall variant, taking the configuration type from cf.
        /// Icons come from the Nail folder. Apart from common settings, preview keys keep the wall
        /// defaults, and the second nogging key stays "Bridging".
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, DefaultConfig.Config.ConfigurationType cf)
        {
            TreeNodesInfoVM result = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // Assigned before the visibility checks below, so IsHorizontalNoggingVisible receives
            // cf.
            result.Ct = cf;
            result.CommonSettings.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            result.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            result.WallFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            result.WindowFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            result.DoorFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            result.OpeningFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            result.LConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            result.TConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            result.FConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            result.VConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            result.Ridge.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            result.Nogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            result.Nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            result.VerticalNogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            result.Brace.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";

            // Bracing, cut openings, vertical holes and both details nodes are hidden, while the
            // additional-element nodes and the second nogging are shown. The first nogging follows
            // the concrete-tool rule.
            result.Brace.IsVisible = false;
            result.Nogging.IsVisible = IsHorizontalNoggingVisible(result.Ct);
            result.Nogging2.IsVisible = true;
            result.TConnection.IsVisible = false;
            result.DetailsOnStud.IsVisible = false;
            result.CutOpenings.IsVisible = false;
            result.HorAdditionalElements.IsVisible = true;
            result.VerAdditionalElements.IsVisible = true;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;
            result.TConnection.IsVisible = true;
            return result;
        }
        /// <summary>
        /// Builds the vertical siding variant from the siding variant for ft, then overrides Ct,
        /// several preview keys and some icons. Floor and roof hosts keep the flooring icons and
        /// visibility from GetSidingInfo wherever nothing here overwrites them.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            TreeNodesInfoVM result = GetSidingInfo(ft);
            result.Ct = DefaultConfig.Config.ConfigurationType.VerticalSiding;
            result.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            result.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";

            // These three assignments run for every host. For floor and roof they replace the
            // flooring icon and the preview keys set by GetSidingInfo.
            result.Nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            result.Nogging.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging2.PreviewResourceImage = "LogOpeningFrame";

            result.VerticalNogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            result.VerticalNogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            // The common-settings node shows the vertical nogging image. This replaces the log
            // icon and, for floor or roof hosts, the flooring icon. The vertical nogging node ends
            // with VerticalSiding\VerticalNoging.png.
            result.CommonSettings.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";



            return result;
        }
        /// <summary>
        /// Builds the siding variant on the log variant, sets Ct to Siding and renames the nogging
        /// nodes. Floor and roof hosts get a flooring layout from the Floor_Flooring or
        /// Roof_Flooring folder. Walls keep the log connections and use vertical siding images. The
        /// settings after the branch apply to both paths and override the branch.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // Ct is set to Siding right after the log base is built, so the visibility helpers
            // below receive Siding.
            TreeNodesInfoVM result = GetLogInfo(ft);
            result.Ct = DefaultConfig.Config.ConfigurationType.Siding;
            result.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // "Horizontal Siding" is the fallback argument to GetString. The result when the key
            // is missing depends on FramingLocalizationUtils.
            result.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");


            // Host word: RoofFrame gives "Roof" and any other non-wall host gives "Floor", so the
            // folder is Roof_Flooring or Floor_Flooring.
            if (ft != FrameHostType.WallFrame)
            {
                string prefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    prefix = "Roof";
                // Common settings, wall, window, door, opening, connection, ridge and bracing
                // icons all come from the flooring folder of the host.
                result.CommonSettings.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Common_Settings.png";
                result.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                result.WallFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Wall_Framing.png";
                result.WindowFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Window_Framing.png";
                result.WindowFraming.PreviewResourceImage = "LogOpeningFrame";

                result.DoorFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Door_Framing.png";
                result.DoorFraming.PreviewResourceImage = "LogOpeningFrame";

                result.OpeningFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Opening_Framing.png";
                result.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";

                result.LConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\L_Connections.png";
                result.TConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\T_Connections.png";
                result.FConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Free_End_Connection.png";
                result.VConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\V_Connections.png";
                result.Ridge.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Ridge.png";
                result.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both nogging nodes use the Common_Settings image of the flooring folder.
                result.Nogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Common_Settings.png";
                result.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                result.Nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Common_Settings.png";
                result.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                result.VerticalNogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\FLFlooring.png";
                // The second nogging is captioned "Flooring" as a literal. The first nogging and
                // the vertical nogging receive the transverse and longitudinal flooring captions
                // below.
                result.Nogging2.DisplayName = "Flooring";
                result.Brace.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Bracing.png";

                result.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // Flooring visibility: wall framing, window, free end, second nogging and vertical
                // nogging are shown. Door framing and the L, T and V connections are hidden. Ridge
                // and the first nogging follow the concrete-tool rule.
                result.WallFraming.IsVisible = true;
                result.WindowFraming.IsVisible = true;
                result.DoorFraming.IsVisible = false;
                result.LConnection.IsVisible = false;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
                result.VConnection.IsVisible = false;
                result.TConnection.IsVisible = false;
                result.Nogging2.IsVisible = true;
                // Hidden here, but the Brace assignment after the branch runs later. Bracing
                // therefore ends as IsBraceVisible returns.
                result.Brace.IsVisible = false;
                result.VerticalNogging.IsVisible = true;
                result.Nogging.IsVisible = IsHorizontalNoggingVisible(result.Ct);
                result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                result.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");


                // Additional elements and cut openings use the plain host frame folder, not the
                // flooring folder. For example, a roof gives RoofFrame\AddVer.png.
                result.VerAdditionalElements.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\AddVer.png";
                result.HorAdditionalElements.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\AddHor.png";
                result.CutOpenings.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\CutOpenings.png";
            }
            else
            {

                // Wall siding: the vertical nogging uses the vertical siding key and ends with
                // VerticalSiding\VerticalNoging.png. The second nogging takes the generic icon
                // with key "NoggingNotAlternating", and the door and connection previews use the
                // log keys.
                result.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                result.VerticalNogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                result.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                result.Nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                result.VerticalNogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
                result.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                result.LConnection.PreviewResourceImage = "LogOpeningFrame";
                result.TConnection.PreviewResourceImage = "LogOpeningFrame";
                result.FConnection.PreviewResourceImage = "LogOpeningFrame";
                result.VConnection.PreviewResourceImage = "LogOpeningFrame";
                // The L, free-end and T connections stay visible on walls, and ridge follows the
                // concrete-tool rule.
                result.LConnection.IsVisible = true;
                result.FConnection.IsVisible = true;

                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
                result.TConnection.IsVisible = true;
            }
            // Applies to both host paths. Cut openings and the additional-element nodes are shown,
            // ridge and bracing follow the concrete-tool rule, and both details nodes and vertical
            // holes are hidden.
            result.CutOpenings.IsVisible = true;
            result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
            result.HorAdditionalElements.IsVisible = true;
            result.VerAdditionalElements.IsVisible = true;
            result.Brace.IsVisible = IsBraceVisible(result.Ct);
            result.DetailsOnStud.IsVisible = false;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;

            return result;
        }
        /// <summary>
        /// The ridge, brace and horizontal-nogging helpers each return IsConcreteVisible. Their
        /// result depends only on global state, whatever configuration type is passed in.
        /// </summary>
        private static bool IsRidgeVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsBraceVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsHorizontalNoggingVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        /// <summary>
        /// True unless the concrete tool is active. GLOBAL_SETTINGS.OPEN_ALL_TREE forces true.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return (!GLOBAL_STATE.IsConcreteTool()) || RenneNex.Revit.FramingExtensions4D.GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }
        /// <summary>
        /// Builds the batten variant on the siding variant. Ct becomes Batting, and every opening,
        /// nogging and connection preview key becomes "BattenOpeningFrame". Floor and roof hosts
        /// then switch icons to the Floor_Batten or Roof_Batten folder. Walls switch the nogging
        /// nodes to horizontal nailer captions and icons. Anything not reset here, such as the
        /// flooring visibility from GetSidingInfo, carries over.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // Ct must be replaced after GetSidingInfo, because that method set it to Siding and
            // the visibility helpers below receive it.
            TreeNodesInfoVM result = GetSidingInfo(ft);
            result.Ct = DefaultConfig.Config.ConfigurationType.Batting;
            result.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            result.Nogging.DisplayName = "Horizontal Siding";

            result.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            result.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            result.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            result.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            if (ft != FrameHostType.WallFrame)
            {
                string prefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    prefix = "Roof";
                // Host word as in GetSidingInfo: "Roof" for RoofFrame and "Floor" for any other
                // non-wall host.
                result.CommonSettings.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Common_Settings.png";
                result.WallFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Wall_Framing.png";
                result.WindowFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Window_Framing.png";
                result.DoorFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Door_Framing.png";
                result.OpeningFraming.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Opening_Framing.png";
                result.LConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\L_Connections.png";
                result.TConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\T_Connections.png";
                result.FConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Free_End_Connection.png";
                result.VConnection.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\V_Connections.png";
                result.Ridge.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Ridge.png";
                result.Nogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Noging.png";
                result.Nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Noging.png";
                // The vertical nogging takes ContinuousNoging.png from the host frame folder, for
                // example FloorFrame\ContinuousNoging.png, not from the batten folder.
                result.VerticalNogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\ContinuousNoging.png";
                result.Brace.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Bracing.png";

                // Floor and roof batten: the L, T and free-end previews switch from
                // "BattenOpeningFrame" to "BattenFreeEnd". The second nogging is hidden, the
                // vertical nogging is shown, and the first nogging is captioned "Batten" as a
                // literal.
                result.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                result.Nogging.DisplayName = "Batten";
                result.LConnection.PreviewResourceImage = "BattenFreeEnd";
                result.TConnection.PreviewResourceImage = "BattenFreeEnd";
                result.FConnection.PreviewResourceImage = "BattenFreeEnd";
                result.WallFraming.IsVisible = true;
                result.LConnection.IsVisible = false;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
                result.TConnection.IsVisible = false;
                result.Nogging2.IsVisible = false;
                result.VerticalNogging.IsVisible = true;





            }
            else
            {
                // Wall batten: the nogging nodes become horizontal nailers with their own
                // localized captions. The first nogging and common settings use the
                // HorizontalNailer icon, the second nogging the generic Noging.png, and the
                // vertical nogging the Log secondary nogging image.
                result.VerticalNogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                result.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                result.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                result.Nogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                result.Nogging.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                result.CommonSettings.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                result.Nogging2.ResourceImage = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                result.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                result.LConnection.IsVisible = true;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
            }
            // Runs for both hosts, so the vertical nogging caption always ends as the generic
            // vertical nogging caption. It replaces the siding and flooring captions inherited
            // from GetSidingInfo.
            result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");


            return result;
        }
        /// <summary>
        /// Copies Ct, Ft and all twenty node properties onto TreeInfo; a null target is left
        /// untouched. The host-type constructor uses it to adopt a variant built by a factory.
        /// Captions, icons, visibility and preview keys travel with the node objects, so nothing
        /// else is copied.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = this.Ct;
                TreeInfo.Ft = this.Ft;
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;
                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;
                TreeInfo.Ridge = this.Ridge;
                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;
                TreeInfo.Brace = this.Brace;
                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
                TreeInfo.VertHolesElements = this.VertHolesElements;
                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }
        }
        /// <summary>
        /// Pushes this variant onto the real tree tabs. Each node is matched to the first tab whose
        /// TAG equals a fixed string. Every lookup has its own try, so a failure in one (a null
        /// collection, or a null element throwing inside FirstOrDefault) skips only that node. Tabs
        /// with no match are left as they are.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
            }
            catch { }
            try
            {
                // Tabs tagged "Bridging" and "Bridging2" receive the same node data as "Nogging"
                // and "Nogging2". A tree can therefore use either pair of tags for the two
                // horizontal nogging tabs.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
            }
            catch { }
            try
            {
                // The tab tag here is "VerHoleElements", not the property name VertHolesElements.
                // SetTabNames skips this same tag.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch { }
        }

        /// <summary>
        /// Copies the caption and icon of one node onto one real tab; a null tab is ignored.
        /// Visibility is copied only when OPEN_ALL_TREE is off, so with that setting on, each tab
        /// keeps its current visibility. Any exception, such as a null nodeInfo, is swallowed and
        /// leaves the tab partly updated or not updated.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                        realNode.IsVisible = nodeInfo.IsVisible;
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the preview image key for a tab tag and a stud type. A prefix chosen from Ct
        /// selects the image family, then the tag and stud type select the picture. For example, Ct
        /// Batting, tag "DoorFraming" and KingStud give "BattenDoorFraming_King_Studs".
        /// </summary>
        public string GetPreviewImage(string tag, Classes.Mark.StudType studType)
        {
            string prefix = "";

            // Prefix by configuration: "VerticalSiding", "Log" for both WoodLog and Siding,
            // "Batten", and "Floor" for Wood on any non-wall host, roofs included. Wood walls and
            // any other configuration type get no prefix. A wood roof therefore yields keys such
            // as "FloorWindowFraming_Sill".
            switch (Ct)
            {
                case DefaultConfig.Config.ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case DefaultConfig.Config.ConfigurationType.WoodLog:
                case DefaultConfig.Config.ConfigurationType.Siding:
                    prefix = "Log";
                    break;
                case DefaultConfig.Config.ConfigurationType.Batting:
                    prefix = "Batten";
                    break;
                case DefaultConfig.Config.ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                        prefix = "Floor";
                    break;

            }
            try
            {
                switch (tag)
                {
                    case "WindowFraming":
                    // Windows and plain openings share the window pictures. For example, Ct Wood
                    // on a wall with HeaderStud or TopSupportHeaderStud gives
                    // "WindowFraming_Header".
                    case "OpeningFraming":
                        switch (studType)
                        {
                            case Classes.Mark.StudType.SillStud:
                                return prefix + "WindowFraming_Sill";

                            case Classes.Mark.StudType.KingStud:
                                return prefix + "WindowFraming_King_Studs";

                            case Classes.Mark.StudType.TrimmerStud:
                                return prefix + "WindowFraming_Trimmer_Studs";

                            case Classes.Mark.StudType.TopTrimmerStud:
                                return prefix + "WindowFraming_Top_Trimmer_Studs";

                            case Classes.Mark.StudType.BottomCripleStud:
                                return prefix + "WindowFraming_Bottom_Cripple_Studs";

                            case Classes.Mark.StudType.TopCrippleStud:
                                return prefix + "WindowFraming_Top_Cripple_Studs";

                            case Classes.Mark.StudType.BottomTrimmerStud:
                                return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                            case Classes.Mark.StudType.HeaderStud:
                            case Classes.Mark.StudType.TopSupportHeaderStud:
                                return prefix + "WindowFraming_Header";

                            // Stud types not listed return the window node's stored key, which
                            // gets no prefix here and already reflects the variant that built it.
                            default:
                                return WindowFraming.PreviewResourceImage;
                        }
                    // Door tabs: a sill stud reuses the window sill picture. Bottom cripple,
                    // bottom trimmer and other unlisted stud types fall to the door node's stored
                    // key.
                    case "DoorFraming":
                        switch (studType)
                        {

                            case Classes.Mark.StudType.SillStud:
                                return prefix + "WindowFraming_Sill";

                            case Classes.Mark.StudType.KingStud:
                                return prefix + "DoorFraming_King_Studs";

                            case Classes.Mark.StudType.TrimmerStud:
                                return prefix + "DoorFraming_Trimmer_Studs";

                            case Classes.Mark.StudType.TopTrimmerStud:
                                return prefix + "DoorFraming_Top_Trimmer_Studs";

                            case Classes.Mark.StudType.TopCrippleStud:
                                return prefix + "DoorFraming_Top_Cripple_Studs";

                            case Classes.Mark.StudType.TopSupportHeaderStud:
                            case Classes.Mark.StudType.HeaderStud:

                                return prefix + "DoorFraming_Header";
                            default:
                                return DoorFraming.PreviewResourceImage;

                        }
                    // Every other tag picks a wall framing picture by stud type. For bottom studs
                    // the tag selects the plate picture: Ct WoodLog with tag "Bottom_Plate_Cut"
                    // gives "LogWallFraming_Bottom_Plate_Cut", and any other tag gives the plain
                    // bottom plate key.
                    default:
                        switch (studType)
                        {
                            case Classes.Mark.StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";
                            case Classes.Mark.StudType.BottomStud:
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return prefix + "WallFraming_Bottom_Plate";

                                }

                            case Classes.Mark.StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";
                            // Nogging studs use the tag itself as the picture name. For example,
                            // prefix "Floor" with tag "Nogging" gives "FloorNogging". Any other
                            // stud type gives the prefix plus "OpeningFrame".
                            case Classes.Mark.StudType.NoggingStud:
                                return prefix + tag;

                            default:
                                return prefix + "OpeningFrame";
                        }
                }
            }
            catch { }
            // Every switch branch returns, so this line is reached only when the switch throws. It
            // then returns the opening node's stored preview key.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the parameter entries inside each tree tab using stud-type names. Tabs without a
        /// RuleParamProvider, and tabs tagged DetailsOnHorElements, VerHoleElements, DetailsOnStud,
        /// AdditionalDetails or HorAdditionalElements, are skipped. A null collection does nothing,
        /// and an exception inside one tab stops only that tab.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended>? treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (var tab in treeTabs)
                    {
                        try
                        {
                            if (tab?.RuleParamProvider != null && tab.TAG != "DetailsOnHorElements" && tab.TAG != "VerHoleElements" && tab.TAG != "DetailsOnStud" && tab.TAG != "AdditionalDetails" && tab.TAG != "HorAdditionalElements")
                            {
                                foreach (var tag in tab.RuleParamProvider)
                                {
                                    // CustomDisplayName entries are neither renamed nor searched
                                    // for nested tabs. The CustomHeaderSill and two joined-trimmer
                                    // entries keep their names, but are still checked for double
                                    // tabs below.
                                    if (tag.TAG != "CustomDisplayName")
                                    {
                                        if (tag.TAG != "CustomHeaderSill" && tag.TAG != "JoinedOpeningBottomTrimmer" && tag.TAG != "JoinedTrimmerCustomType")
                                        {
                                            // The name comes from the entry's stud type, or from
                                            // its GroupName when the stud type is INVALID or has
                                            // no name. Nogging entries get the string returned for
                                            // their Index appended, and nogging blocks their own
                                            // index string. Any other entry takes the name
                                            // unchanged.
                                            var displayName = GetTabName(Ct, tag.TAG, tag.GroupName, tag.StudsType, mt);
                                            if (tag is NoggingInfoVM nif)
                                            {
                                                tag.DisplayName = displayName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nif.Index);
                                            }
                                            else if (tag is Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm nbv)
                                            {
                                                tag.DisplayName = displayName + nbv.GetIndexString();
                                            }
                                            else
                                            {
                                                tag.DisplayName = displayName;
                                            }

                                        }

                                        // Double tabs
                                        if (tag is Classes.DataClasses.DefaultConfig.ViewModel.Openings.DoubleTabOpeningRuleParameterProviderBase tabb)
                                        {
                                            try
                                            {
                                                // For an entry holding two tabs, every rule
                                                // parameter whose value is a collection of providers
                                                // has its members renamed the same way, one level
                                                // deep. At this level only CustomHeaderSill and
                                                // CustomDisplayName members and null members are
                                                // skipped. Parameters with other value types are
                                                // ignored, and an exception stops only this entry's
                                                // nested renaming.
                                                foreach (var tag1 in tabb.RuleParameters)
                                                {
                                                    if (tag1.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> collection)
                                                    {
                                                        if (collection != null)
                                                        {
                                                            foreach (var tag2 in collection)
                                                            {
                                                                if (tag2 != null
                                                                    && tag2.TAG != "CustomHeaderSill"
                                                                    && tag2.TAG != "CustomDisplayName")
                                                                {
                                                                    var displayName1 = GetTabName(Ct, tag2.TAG, tag2.GroupName, tag2.StudsType, mt);
                                                                    if (tag2 is NoggingInfoVM nif)
                                                                    {
                                                                        tag2.DisplayName = displayName1 + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nif.Index);

                                                                    }
                                                                    else if (tag2 is Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm nbv)
                                                                    {
                                                                        tag2.DisplayName = displayName1 + nbv.GetIndexString();
                                                                    }
                                                                    else
                                                                    {
                                                                        tag2.DisplayName = displayName1;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                        }

                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Looks up a display name for a stud type under the given configuration, material and tab
        /// tag. It falls back to defaultValue when the stud type is INVALID, when the lookup
        /// returns null, empty or whitespace, or when the lookup throws. SetTabNames passes Ct, so
        /// an instance whose Ct was never set gets names for the enum's default configuration.
        /// </summary>
        string GetTabName(DefaultConfig.Config.ConfigurationType ct, string tabTag, string defaultValue, Classes.Mark.StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != Classes.Mark.StudType.INVALID)
                {
                    var name = Classes.Mark.StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(name))
                        return name;
                }
            }
            catch { }
            return defaultValue;
        }
    }


}
