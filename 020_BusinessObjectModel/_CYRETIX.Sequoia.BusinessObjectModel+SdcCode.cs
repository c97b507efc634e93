/*
 * Gives an SDC code row a display string combining its code and description, with null parts
 * treated as empty.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;

  /// <summary>
  /// SdcCode Object Model Class
  /// </summary>
  [Serializable]
  public sealed class SdcCode : SdcCodeDataRow {
    #region Constructors...
    private SdcCode()
      : this(null) { }

    public SdcCode(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    #endregion

    /// <summary>
    /// When only one part is present, the trimmed result keeps the dash, so code "D" alone gives "D
    /// -" and a description alone gives "- text".
    /// </summary>
    public override string ToString() {
      var code = string.IsNullOrEmpty(Code) ? string.Empty : Code;
      var description = string.IsNullOrEmpty(Description) ? string.Empty : Description;
      if (string.IsNullOrEmpty(description) && string.IsNullOrEmpty(code)) {
        return string.Empty;
      }
      else {
        return string.Format("{0} - {1}", code, description).Trim();
      }
    }
  }
}
