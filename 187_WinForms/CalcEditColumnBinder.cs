/*
 * Offers the DevExpress CalcEdit as the in-place editor for numeric grid columns. It is preferred
 * most for editable decimal data, and each column gets a new RepositoryItemCalcEdit.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

using FensaFen.UI;
using XtraR = DevExpress.XtraEditors.Repository;

namespace FensaFen.UI.WinForms.DevExpressControls {
  public class CalcEditColumnBinder : XtraGridColumnBinder {
    #region Overrides
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.CalcEdit); }
    }
    /// <summary>
    /// An editable decimal NumericConverter scores 50 and any other editable numeric type scores
    /// 30. Read-only numeric converters and non-numeric converters score 0.
    /// </summary>
    protected override double GetBaseFitness(IDataConverter pConverter) {
      if(pConverter is NumericConverter) {
        if(pConverter.IsEditable) {
          if (pConverter.DataType == typeof(decimal)) return 50;
          else return 30;
        }
      }
      return 0;
    }
    public override DevExpress.XtraEditors.Repository.RepositoryItem GetColumnEdit() {
      return new RepositoryItemCalcEdit();
    }
    #endregion
  }
}
