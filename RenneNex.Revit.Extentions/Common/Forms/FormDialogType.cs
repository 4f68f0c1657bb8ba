namespace RenneNex.Revit.Extentions.Common.Forms
{
    /// <summary>
    /// How a form is shown in Revit.
    /// </summary>
    public enum FormDialogType
    {
        Modal,
        Modeless
    }
}
