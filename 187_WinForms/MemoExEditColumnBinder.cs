/*
 * Grid column variant for MemoExEdit: it inherits the fixed 150-wide column setup from
 * MemoEditColumnBinder and swaps in a MemoExEdit repository item.
 */
using System;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using FensaFen.UI;
using DevExpress.XtraEditors.Repository;

namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.MemoExEdit"/> control when 
  /// XtraGridBinder is in use.
  /// </summary>
  public class MemoExEditColumnBinder : MemoEditColumnBinder {

    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.MemoExEdit); }
    }

    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      if (!pConverter.IsEditable) return 10;
      TextConverter textConverter = pConverter as TextConverter;
      if (textConverter != null) {
        // The MaxLength scores are the reverse of MemoEditColumnBinder's, so MaxLength 500 scores
        // 60 here against 30 there, while 80 scores 30 here against 60.
        if (textConverter.MaxLength > 100) {
          return 60;
        } else {
          return 30;
        }
      } else if (pConverter.DataType == typeof(string)) return 50;
      return 10;
    }

    public override RepositoryItem GetColumnEdit() {
      return new RepositoryItemMemoExEdit();
    }

  }
}
