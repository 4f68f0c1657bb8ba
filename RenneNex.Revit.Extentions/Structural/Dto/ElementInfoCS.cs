using System.Collections.Generic;

namespace RenneNex.Revit.Extentions.Structural.Dto
{
    /// <summary>
    /// One element row of an element table: the standard columns, and the values of the other
    /// columns in AdditionalData by column name.
    /// </summary>
    public class ElementInfoCS
    {
        public const string ColumnNameId = "Id";
        public const string ColumnNameCategory = "Category";
        public const string ColumnNameFamily = "Family";
        public const string ColumnNameType = "Type";
        public const string ColumnNameKind = "Kind";
        public static readonly string[] StandardColumns = { ColumnNameId, ColumnNameCategory, ColumnNameFamily, ColumnNameType, ColumnNameKind };

        public int Id { get; set; }
        public string Category { get; set; }
        public string Family { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// The kind of element the row stands for (a type name).
        /// </summary>
        public string Kind { get; set; }

        /// <summary>
        /// False for an element that the project does not hold.
        /// </summary>
        public bool FoundInProject { get; set; } = true;

        public Dictionary<string, string> AdditionalData { get; set; }
    }
}
