/*
 * Declares two Prism pub/sub events, one for top cover blocks and one for bottom pad blocks, each
 * carrying a CustomConnectionBase payload.
 */
using Prism.Events;

using RenneNex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace RenneNex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ViewModel
{
    public class TopCoverBlockItemsAddedOrRemovedEvent : PubSubEvent<CustomConnectionBase>
    { }
    public class BottomPadBlockItemsAddedOrRemovedEvent : PubSubEvent<CustomConnectionBase>
    { }

}
