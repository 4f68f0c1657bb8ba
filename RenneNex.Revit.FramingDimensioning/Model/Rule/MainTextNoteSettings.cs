/*
 * Holds a main text note's formula and general settings; assigning a formula immediately calls
 * SynchronizeSelectedWithAvailabale on it.
 */
using RenneNex.WorkshopDrawings.TextNote;
using RenneNex.WorkshopDrawings.TextNote.TextNoteFormula;

namespace RenneNex.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MainTextNoteSettings
    {
        private TextNoteFormula _formula;
        public TextNoteFormula Formula
        {
            get { return _formula; }
            set
            {
                _formula = value;
                // Assigning null stores null and skips the call.
                _formula?.SynchronizeSelectedWithAvailabale();
            }
        }


        public TextNoteGeneralSettings TextNoteSettings { get; set; }


    }
}
