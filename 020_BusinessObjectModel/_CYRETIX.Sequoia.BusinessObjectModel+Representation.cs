/*
 * Gives a representation row a display string built from its value and description.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;

  /// <summary>
  /// Representation Object Model Class
  /// </summary>
  [Serializable]
  public sealed class Representation : RepresentationDataRow {
    #region Constructors...
    private Representation()
      : this(null) { }

    public Representation(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    #endregion

    /// <summary>
    /// Returns an empty string unless both parts are present; otherwise it returns "value -
    /// description".
    /// </summary>
    public override string ToString() {
      if (string.IsNullOrEmpty(Value) || string.IsNullOrEmpty(Description)) {
        return string.Empty;
      }
      return string.Format("{0} - {1}", Value, Description);
    }
  }
}
