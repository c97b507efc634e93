/*
 * Supplies a DevExpress DateEdit as the in-place editor for date grid columns, scored with the
 * standard date picker fitness. Column and editor settings come from the base binder; the
 * overrides call it first and then cast the descriptor's converter and the editor item.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace FensaFen.UI.WinForms.DevExpressControls {
  public class DateEditColumnBinder : XtraGridColumnBinder {
    #region Overrides
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.DateEdit); }
    }
    protected override double GetBaseFitness(IDataConverter pConverter) {
      return base.GetStandardDatePickerFitness(pConverter);
    }
    public override DevExpress.XtraEditors.Repository.RepositoryItem GetColumnEdit() {
      return new RepositoryItemDateEdit();
    }
    public override void SetColumnProperties(GridColumn pColumn, ViewDescriptor pDescriptor) {
      base.SetColumnProperties(pColumn, pDescriptor);
      // Using as yields null rather than throwing when the descriptor's converter is not a
      // DateConverter.
      DateConverter pc = pDescriptor.DataConverter as DateConverter;
    }
    public override void SetEditorProperties(DevExpress.XtraEditors.Repository.RepositoryItem pProperties, IDataConverter pConverter) {
      base.SetEditorProperties(pProperties, pConverter);
      // The cast requires the RepositoryItemDateEdit made by GetColumnEdit; another item type
      // throws InvalidCastException.
      RepositoryItemDateEdit de = (RepositoryItemDateEdit)pProperties;

    }
    #endregion
  }
}
