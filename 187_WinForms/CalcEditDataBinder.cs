/*
 * Scores a standalone DevExpress CalcEdit for binding to numeric data; everything else is
 * inherited from the shared DevExpress data binder.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace FensaFen.UI.WinForms.DevExpressControls {
  public class CalcEditDataBinder : DevExpressDataBinder {
    #region Properties
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.CalcEdit); }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Example: an editable int converter gives 30, an editable decimal 50, and a non-editable
    /// decimal 0.
    /// </summary>
    protected override double GetBaseFitness(IDataConverter pConverter) {
      if(pConverter is NumericConverter) {
        if(pConverter.IsEditable) {
          if(pConverter.DataType == typeof(decimal)) return 50;
          else return 30;
        }
      }
      return 0;
    }
    #endregion
  }
}
