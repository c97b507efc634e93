using System.Data;

namespace FensaFen.Common.EntityModel {
  /// <summary>
  /// Interface indicating whether an action is allowed. 
  /// </summary>
  /// <remarks>
  /// Unless designated otherwise, the default is true for all properties. 
  /// </remarks>
  public interface IPermitPersistence {
    /// <summary>
    /// Gets if a any action is permitted.
    /// </summary>
    /// <remarks>
    /// If this property is false, none of the individual action properties allowed are valid. 
    /// </remarks>
    bool AllowSave { get; }
    /// <summary>
    /// Gets if the create operation is permitted.
    /// </summary>
    /// <value><c>true</c> if [allow create] otherwise, <c>false</c>.</value>
    bool AllowCreate { get; }
    /// <summary>
    /// Gets if the update operation is permitted.
    /// </summary>
    /// <value><c>true</c> if [allow update] otherwise, <c>false</c>.</value>
    bool AllowUpdate { get; }
    /// <summary>
    /// Gets if the detete operation is permitted.
    /// </summary>
    /// <value><c>true</c> if [allow delete] otherwise, <c>false</c>.</value>
    bool AllowDelete { get; }
    /// <summary>
    /// Gets the reason why persistence is not allowed.
    /// </summary>
    string GetReasonCannotSave();
    /// <summary>
    /// Gets the reason why persistence is not allowed for the specified row state.
    /// </summary>
    /// <param name="pRowState">The row state.</param>
    string GetReasonCannotSave(DataRowState pRowState);
  }
}
