// Stand-in for the DevExpress grid's export (DevExpress.XtraPrinting options and GridControl.ExportTo…): the main view's
// visible columns and rows are written as tab-separated text, an HTML table (also the .xls form, which Excel opens),
// or an RTF table. PDF and XLSX have no writer here and throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace DevExpress.XtraPrinting {
  public enum TextExportMode { Value, Text }
  public class XlsExportOptions { public XlsExportOptions() { } public XlsExportOptions(TextExportMode mode) { TextExportMode = mode; } public TextExportMode TextExportMode { get; set; } }
  public class XlsxExportOptions { public XlsxExportOptions() { } public XlsxExportOptions(TextExportMode mode) { TextExportMode = mode; } public TextExportMode TextExportMode { get; set; } }
}

namespace DevExpress.XtraGrid {
  using DevExpress.XtraGrid.Views.Base;

  /// <summary>The cells of a grid's main view as text, for its exports.</summary>
  static class GridExport {
    internal static List<string[]> Table(GridControl grid) {
      var view = grid.MainView as ColumnView;
      var rows = new List<string[]>();
      if (view == null) return rows;
      var columns = view.VisibleColumns;
      rows.Add(columns.Select(c => c.Caption).ToArray());
      for (var i = 0; i < view.RowCount; i++) {
        var row = view.GetRow(i);
        rows.Add(columns.Select(c => {
          var property = row == null ? null : System.ComponentModel.TypeDescriptor.GetProperties(row).Find(c.FieldName, true);
          return c.RealColumnEdit.GetDisplayText(property == null ? null : property.GetValue(row)) ?? string.Empty;
        }).ToArray());
      }
      return rows;
    }

    internal static void Text(GridControl grid, string path) {
      File.WriteAllLines(path, Table(grid).Select(r => string.Join("\t", r)));
    }

    internal static void Html(GridControl grid, string path) {
      var html = new StringBuilder("<html><body><table border=\"1\">");
      var first = true;
      foreach (var row in Table(grid)) {
        var cell = first ? "th" : "td";
        html.Append("<tr>").Append(string.Concat(row.Select(v => "<" + cell + ">" + WebUtility.HtmlEncode(v) + "</" + cell + ">"))).Append("</tr>");
        first = false;
      }
      File.WriteAllText(path, html.Append("</table></body></html>").ToString());
    }

    internal static void Rtf(GridControl grid, string path) {
      var rtf = new StringBuilder(@"{\rtf1\ansi ");
      foreach (var row in Table(grid)) {
        rtf.Append(@"\trowd");
        for (var i = 1; i <= row.Length; i++) rtf.Append(@"\cellx").Append(i * 2000);
        foreach (var v in row) rtf.Append(v.Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}")).Append(@"\cell ");
        rtf.Append(@"\row ");
      }
      File.WriteAllText(path, rtf.Append("}").ToString());
    }
  }
}
