// Written for the build: ExportOceanRole.CompareTo names a CompareResult that no file declares; its values follow the
// other CompareTo overrides here (0 when equal, 1 for two different entities that sort alike).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>Results of comparing two entities.</summary>
  public enum CompareResult {
    EqualTo = 0,
    NotEqualTo = 1
  }
}
