/*
 * Holds a current and new mark plus sort mark identifiers, given and calculated, each paired with
 * its previous value.
 */
namespace RenneNex.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;

public class SortMarkViewItem
{
    public string CurrentMark { get; set; }
    public string NewMark { get; set; }
    public string SortMarkId { get; set; }
    public string LastSortMarkId { get; set; }
    public string CalculatedSortMarkId { get; set; }
    public string LastCalculatedSortMarkId { get; set; }

    /// <summary>
    /// Joins all six values into one labelled line; a null property appears as empty text after its
    /// label.
    /// </summary>
    public override string ToString()
    {
        return
            $"CurrentMark : {CurrentMark}, New Mark : {NewMark}, Sort Mark Id : {SortMarkId}, Last Sort Mark Id : {LastSortMarkId}, Calculated Index : {CalculatedSortMarkId}, Last Calculated Index : {LastCalculatedSortMarkId}";
    }
}
