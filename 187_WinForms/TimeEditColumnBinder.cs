using System;
using DevExpress.XtraEditors;
using FensaFen.UI;
using DevExpress.XtraEditors.Repository;

namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.TimeEdit"/> control when 
  /// XtraGridBinder is in use.
  /// </summary>
  public class TimeEditColumnBinder : XtraGridColumnBinder {

    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.TimeEdit); }
    }

    /// <summary>
    /// This pattern specifies that <see cref="FensaFen.UI.IDataConverter.DataType"/> == <see cref="System.DateTime"/>.
    /// </summary>
    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      return GetStandardDatePickerFitness(pConverter) - 2;
    }

    public override RepositoryItem GetColumnEdit() {
      return new RepositoryItemTimeEdit();
    }
  }
}
