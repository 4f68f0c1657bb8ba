namespace RenneNex.Revit.Extentions.Common.Controls
{

  /// <summary>
  /// Информация в теге узла дерева
  /// </summary>
  public class TreeNodeTagInfo
  {

    /// <summary>
    /// Idкатегории
    /// </summary>
    private Autodesk.Revit.DB.ElementId _categoryId;

    /// <summary>
    /// Изображение
    /// </summary>
    private System.Drawing.Bitmap _previewImage;

    /// <summary>
    /// Id типа
    /// </summary>
    private Autodesk.Revit.DB.ElementId _typeId;

    /// <summary>
    /// Id семейства
    /// </summary>
    private Autodesk.Revit.DB.ElementId _familyId;


    /// <summary>
    /// Neither constructor sets this, and it is not derived from PreviewImage, so it stays false
    /// until a caller sets it, even when the image is null.
    /// </summary>
    public bool NoImage { get; set; }


    /// <summary>
    /// Конструктор для TreeNode семейств SYSTEMFAMILY
    /// </summary>
    public TreeNodeTagInfo(Autodesk.Revit.DB.ElementId catId,
                                 Autodesk.Revit.DB.ElementId typeId,
                                 System.Drawing.Bitmap image)
    {
      // This constructor never assigns the family id, so FamilyId stays null for nodes built with
      // it.
      _categoryId = catId;
      _typeId = typeId;
      // Only the bitmap reference is stored, so disposing it elsewhere also affects this node's
      // preview.
      _previewImage = image;
    }


    /// <summary>
    /// Конструктор для TreeNode семейств LOADEDFAMILY
    /// </summary>
    public TreeNodeTagInfo(Autodesk.Revit.DB.ElementId catId,
                                    Autodesk.Revit.DB.ElementId famId,
                                    Autodesk.Revit.DB.ElementId typeId,
                                    System.Drawing.Bitmap image)
    {
      _categoryId = catId;
      _typeId = typeId;
      _familyId = famId;
      _previewImage = image;
    }


    /// <summary>
    /// Id типа
    /// </summary>
    public Autodesk.Revit.DB.ElementId TypeId
    {
      get { return _typeId; }
      set { _typeId = value; }
    }



    /// <summary>
    /// Id семейства
    /// </summary>
    public Autodesk.Revit.DB.ElementId FamilyId
    {
      // May be null, so callers must check it before use.
      get { return _familyId; }
      set { _familyId = value; }
    }



    /// <summary>
    /// Изображение
    /// </summary>
    public System.Drawing.Bitmap PreviewImage
    {
      get { return _previewImage; }
      set { _previewImage = value; }
    }



    /// <summary>
    /// Idкатегории
    /// </summary>
    public Autodesk.Revit.DB.ElementId CategoryId
    {
      get { return _categoryId; }
      set { _categoryId = value; }
    }


  }

}
