/*
 * Supplies a grid column editor for MemoEdit: it scores how well a data converter suits this
 * editor, creates a new memo repository item for the column, and after the base column setup pins
 * the column to a fixed width.
 */
using System;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using FensaFen.UI;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.MemoEdit"/> control when 
  /// XtraGridBinder is in use.
  /// </summary>
  public class MemoEditColumnBinder : XtraGridColumnBinder {

    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.MemoEdit); }
    }

    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      if (!pConverter.IsEditable) return 10;
      TextConverter textConverter = pConverter as TextConverter;
      if (textConverter != null) {
        // Read-only data has already scored 10; a TextConverter then scores by MaxLength, so
        // MaxLength 80 gives 60 and MaxLength 500 gives 30.
        if (textConverter.MaxLength > 100) {
          return 30;
        } else {
          return 60;
        }
      } else if (pConverter.DataType == typeof(string)) return 50;
      return 10;
    }

    public override RepositoryItem GetColumnEdit() {
      return new RepositoryItemMemoEdit();
    }

    public override void SetColumnProperties(GridColumn pColumn, ViewDescriptor pDescriptor) {
      base.SetColumnProperties(pColumn, pDescriptor);
      // Base setup runs first so these width settings override whatever it assigned; FixedWidth
      // keeps the 150 width from being changed by the grid's automatic column sizing.
      pColumn.OptionsColumn.FixedWidth = true;
      pColumn.Width = 150;
    }

  }
}
