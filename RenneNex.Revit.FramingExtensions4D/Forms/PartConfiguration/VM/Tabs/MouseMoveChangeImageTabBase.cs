using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.Wpf.Extensions.Base;
using RenneNex.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Windows.Input;
using System.Xml.Serialization;
using Ac.Mui;
using RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    /// <summary>
    /// Base for configuration tabs whose 2D and 3D preview pictures change while the pointer is
    /// over a caption and go back to the defaults when it leaves.
    /// </summary>
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        
        public int SelectedTypeTabIndex { get; set; }

        /// <summary>
        /// Folder URI ending in a separator; the image file name is appended to it directly.
        /// Subclasses set it to a path under the wall/wood "Resources\Images" root, which
        /// GetBaseImagePath rewrites for floors and steel.
        /// </summary>
        public string BaseImagePath = "";

        /// <summary>
        /// File name stem. Suffixes "_2D", "_3D", "_2D_&lt;image&gt;" or "_3D_&lt;image&gt;" plus
        /// ".png" are added to it.
        /// </summary>
        public string BaseImageName = "";
        
        #region  Commands

        ICommand _mouseEnterCommand;
        ICommand _mouseLeaveCommand;

        #endregion

        public MouseMoveChangeImageTabBase() : base(null, null)
        {
        }

        public MouseMoveChangeImageTabBase(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {
        }


        /// <summary>
        /// Restores both pictures without a suffix. Subclass constructors call this after setting
        /// BaseImagePath and BaseImageName, because the paths are built from those two fields.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        /// <summary>
        /// Sets the 3D picture. For example, BaseImageName "CNC_Mark_Tab" and parameter "A" give
        /// "CNC_Mark_Tab_3D_A.png". A null, empty or blank parameter gives "CNC_Mark_Tab_3D.png".
        /// </summary>
        void SetSecondaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            else
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
        }

        /// <summary>
        /// Chooses the picture folder for the current host type and tool. A wall with the wood tool
        /// keeps BaseImagePath as it is. Other cases replace the root prefix, so
        /// "...Resources\Images\Tabs\CNC\" on a steel floor becomes
        /// "...Resources\ImagesFloorMetal\Tabs\CNC\".
        /// </summary>
        string GetBaseImagePath()
        {
            string defaultBasePath = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

            // Paths under NonSheathingParts have their own root with parallel floor and steel
            // folders, so the prefix being replaced changes too.
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                defaultBasePath = "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";

                // Anything other than a wall uses the floor folders, checked before the steel-wall
                // case.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.Wall)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                        return BaseImagePath.Replace(defaultBasePath, "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
                    return BaseImagePath.Replace(defaultBasePath, "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
                }

                if (GLOBAL_STATE.IsSteelTool())
                    return BaseImagePath.Replace(defaultBasePath, "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
            }
            else
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.Wall)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                        return BaseImagePath.Replace(defaultBasePath, "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
                    return BaseImagePath.Replace(defaultBasePath, "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
                }

                if (GLOBAL_STATE.IsSteelTool())
                    return BaseImagePath.Replace(defaultBasePath, "pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
            }

            // The wall wood case falls through to here. The same happens if the prefix does not
            // match, because Replace then returns the string unchanged.
            return BaseImagePath;
        }


        /// <summary>
        /// Sets the 2D picture with the same naming rule as the 3D one, using "_2D" in place of
        /// "_3D".
        /// </summary>
        void SetPrimaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            else
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
        }

        
        #region  Commands

        /// <summary>
        /// Commands are not written to XML. They are created lazily on first binding, and the
        /// setter allows the view to replace them.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get
            {
                if (_mouseEnterCommand == null)
                {
                    _mouseEnterCommand = new RelayCommandWithRS((param) => MouseEnter(param));
                }

                return _mouseEnterCommand;
            }
            set => _mouseEnterCommand = value;
        }

        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get
            {
                if (_mouseLeaveCommand == null)
                {
                    _mouseLeaveCommand = new RelayCommandWithRS((param) => MouseLeave(param));
                }

                return _mouseLeaveCommand;
            }
            set => _mouseLeaveCommand = value;
        }

        /// <summary>
        /// The parameter is expected to be the hovered UiGroupCaption. Any other type, or null,
        /// leaves the pictures unchanged, and a blank image name falls back to the default picture
        /// for that view.
        /// </summary>
        void MouseEnter(object param)
        {
            // Exceptions from path building are swallowed so that a hover event never reaches the
            // UI thread as an error.
            try
            {
                if (param != null)
                {
                    if (param is UiGroupCaption uiGroupCaption)
                    {
                        if (!string.IsNullOrWhiteSpace(uiGroupCaption.DisplayImage))
                            SetPrimaryImage(uiGroupCaption.DisplayImage);
                        else
                            SetPrimaryImage("");

                        if (!string.IsNullOrWhiteSpace(uiGroupCaption.DisplayImageSecondary))
                            SetSecondaryImage(uiGroupCaption.DisplayImageSecondary);
                        else
                            SetSecondaryImage("");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Leaving the caption always returns to the default pictures, whatever the parameter is.
        /// </summary>
        void MouseLeave(object param)
        {
            SetDefaultImages();
        }

        #endregion
    }
}
