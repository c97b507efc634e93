using System;
using DevExpress.XtraEditors;
using FensaFen.UI;

namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.TimeEdit"/> control. 
  /// </summary>
  public class TimeEditDataBinder : DevExpressDataBinder {

    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.TimeEdit); }
    }

    /// <summary>
    /// This pattern specifies that <see cref="FensaFen.UI.IDataConverter.DataType"/> == <see cref="System.DateTime"/>.
    /// </summary>
    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      return GetStandardDatePickerFitness(pConverter) - 2;
    }

  }
}
