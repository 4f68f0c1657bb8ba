namespace RenneNex.CutOpening.Domain.Enums
{
    /// <summary>
    /// How an opening gets its size: the element's size plus an offset, or a size of its own.
    /// </summary>
    public enum OpeningSizeType
    {
        ByOffset,
        DefinedSize
    }
}
