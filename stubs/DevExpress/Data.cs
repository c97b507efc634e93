// Stand-in for DevExpress.Data (DevExpress data library): unbound column kinds and filter criteria.
using System;

namespace DevExpress.Data {
  /// <summary>The data controller of bound lists; the stand-in does no threading checks, so the switch is only kept.</summary>
  public static class CurrencyDataController {
    public static bool DisableThreadingProblemsDetection { get; set; }
  }
  public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object, Bitmap }
  public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Filtering {
  /// <summary>A filter criterion: the tree that Parse builds from a filter string (the node kinds are in DataFiltering.cs).</summary>
  public partial class CriteriaOperator {
    readonly string text;
    protected CriteriaOperator(string text) { this.text = text; }

    /// <summary>Parses a filter string; an empty string gives no criterion (null), as DevExpress does.</summary>
    public static CriteriaOperator Parse(string criteria, params object[] parameters) {
      if (string.IsNullOrWhiteSpace(criteria)) return null;
      return CriteriaParser.Parse(criteria.Trim(), parameters);
    }

    public static string ToString(CriteriaOperator criteria) { return ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString(); }

    public override string ToString() { return text; }
  }
}
