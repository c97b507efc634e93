// Stand-in for DevExpress.Data (DevExpress data library): unbound column kinds and filter criteria.
using System;

namespace DevExpress.Data {
  public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Data.Filtering {
  /// <summary>A filter criterion, kept as the filter string it was parsed from.</summary>
  public class CriteriaOperator {
    readonly string text;
    protected CriteriaOperator(string text) { this.text = text; }

    /// <summary>Parses a filter string; an empty string gives no criterion (null), as DevExpress does.</summary>
    public static CriteriaOperator Parse(string criteria, params object[] parameters) {
      if (string.IsNullOrWhiteSpace(criteria)) return null;
      return new CriteriaOperator(criteria.Trim());
    }

    public static string ToString(CriteriaOperator criteria) { return ReferenceEquals(criteria, null) ? string.Empty : criteria.text; }

    public override string ToString() { return text; }
  }
}
