using RenneNex.CommonControls.General;
using RenneNex.CommonControls.UI.TreeConfiguration.Classes;
using RenneNex.Revit.FramingExtensions4D.Classes.Utils;
using RenneNex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace RenneNex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Fluent builder for plain add/remove tabs. Each setter returns the same builder, so calls can
    /// be chained, and fields that are never set keep the defaults below.
    /// </summary>
    public class AddRemoveConfigurationTabBuilder
    {
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Default 2D picture used when SetTabInnerImage is not called. It is a fixed file, so it
        /// is not remapped for floors or steel.
        /// </summary>
        private string _tabInnerImage = @"pack://application:,,,/RenneNex.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\SidingNailing_Tab_2D.png";
        /// <summary>
        /// Built tabs always hide the outer picture, because no setter changes this field.
        /// </summary>
        private bool _tabOutterImageVisible = false;
        private string _groupBoxDisplayName;
        /// <summary>
        /// A null action reaches the tab constructor unchanged, so a tab built without
        /// SetAddTabAction has no add action.
        /// </summary>
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction = null;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction = null;
        private object _dataContext;

        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }


        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Each call creates a new tab from the current field values, so one builder can produce
        /// several tabs.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }


    }
}
