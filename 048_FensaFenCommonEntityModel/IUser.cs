namespace FensaFen.Common.EntityModel {
  /// <summary>
  /// IUser definition.
  /// </summary>
  /// @threadsafety instance
  public interface IUser {
    /// <summary>
    /// UserName.
    /// </summary>
    object Id { get; }
    /// <summary>
    /// FullName.
    /// </summary>
    string FullName { get; }
  }
}
