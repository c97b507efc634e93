namespace CYRETIX.Sequoia.BusinessObjectModel {

  using DevExpress.Utils;
  using System;

  /// <summary>
  /// Each entity field that is returned in an automatic entity grid view gets turned into a grid column.
  /// This attribute allows the developer to control how specific fields are set up in the automatic
  /// grid view columns.
  /// </summary>
  [Serializable, AttributeUsage(AttributeTargets.Property, Inherited = true)]
  public sealed class EntityListGridColumnAttribute : Attribute {

    private bool m_DefaultVisible;
    private int m_DefaultWidth;
    private int m_DefaultVisibleIndex;
    private HorzAlignment m_HorzAlignment;
    private DevExpress.Utils.FormatType m_FormatType;
    private string m_FormatString = string.Empty;

    public bool DefaultVisible {
      get { return m_DefaultVisible; }
    }

    public int DefaultWidth {
      get { return m_DefaultWidth; }
    }

    public int DefaultVisibleIndex {
      get { return m_DefaultVisibleIndex; }
    }

    public HorzAlignment DefaultAlignment {
      get { return m_HorzAlignment; }
    }

    public string FormatString {
      get { return m_FormatString; }
    }

    public DevExpress.Utils.FormatType FormatType {
      get { return m_FormatType; }
    }

    // the named forms some entities use: [EntityListGridColumn(ColumnDisplayOrder = 1, MaxWidth = 60, Visible = true)]
    public int ColumnDisplayOrder { get { return m_DefaultVisibleIndex; } set { m_DefaultVisibleIndex = value; } }
    public int MaxWidth { get { return m_DefaultWidth; } set { m_DefaultWidth = value; } }
    public bool Visible { get { return m_DefaultVisible; } set { m_DefaultVisible = value; } }
    public HorzAlignment ColumnAlignment { get { return m_HorzAlignment; } set { m_HorzAlignment = value; } }

    public EntityListGridColumnAttribute() {
      m_DefaultVisible = true;
    }

    public EntityListGridColumnAttribute(bool visible) {
      m_DefaultVisible = visible;
    }

    /// <summary>
    /// The visible index is not actually used at the moment,  It might be used in the future.  To visible
    /// fields by default always alphabetical order is used.
    /// </summary>
    public EntityListGridColumnAttribute(bool visible, int visbleIndex) {
      m_DefaultVisible = visible;
      m_DefaultVisibleIndex = visible ? visbleIndex : -1;
    }

    /// <summary>
    /// The visible index is not actually used at the moment,  It might be used in the future.  To visible
    /// fields by default always alphabetical order is used.
    /// </summary>
    public EntityListGridColumnAttribute(bool visible, int visibleIndex, int width) {
      m_DefaultVisible = visible;
      m_DefaultWidth = width;
      m_DefaultVisibleIndex = visible ? visibleIndex : -1;
    }

    /// <summary>
    /// The visible index is not actually used at the moment,  It might be used in the future.  To visible
    /// fields by default always alphabetical order is used.
    /// </summary>
    public EntityListGridColumnAttribute(bool visible, int visibleIndex, int width, HorzAlignment horzAlignment) {
      m_DefaultVisible = visible;
      m_DefaultWidth = width;
      m_DefaultVisibleIndex = visible ? visibleIndex : -1;
      m_HorzAlignment = horzAlignment;
    }

    public EntityListGridColumnAttribute(bool visible, FormatType formatType, string formatString) {
      m_DefaultVisible = visible;
      m_FormatType = formatType;
      m_FormatString = formatString;
    }

    public EntityListGridColumnAttribute(bool visible, int visbleIndex, FormatType formatType, string formatString) {
      m_DefaultVisible = visible;
      m_DefaultVisibleIndex = visible ? visbleIndex : -1;
      m_FormatType = formatType;
      m_FormatString = formatString;
    }

    public EntityListGridColumnAttribute(bool visible, int visibleIndex, int width, FormatType formatType, string formatString) {
      m_DefaultVisible = visible;
      m_DefaultWidth = width;
      m_DefaultVisibleIndex = visible ? visibleIndex : -1;
      m_FormatType = formatType;
      m_FormatString = formatString;
    }

    public EntityListGridColumnAttribute(bool visible, int visibleIndex, int width, HorzAlignment horzAlignment, FormatType formatType, string formatString) {
      m_DefaultVisible = visible;
      m_DefaultWidth = width;
      m_DefaultVisibleIndex = visible ? visibleIndex : -1;
      m_HorzAlignment = horzAlignment;
      m_FormatType = formatType;
      m_FormatString = formatString;
    }
  }
}
