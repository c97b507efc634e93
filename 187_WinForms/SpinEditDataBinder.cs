using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FensaFen.UI;
using DevExpress.XtraEditors.Repository;

namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.SpinEdit"/> control. 
  /// </summary>
  /// 
  public class SpinEditDataBinder : DevExpressDataBinder {

    public override Type ControlType {
      get {return typeof(DevExpress.XtraEditors.SpinEdit);}
    } 

    /// <summary>
    /// Returns 50 if <see cref="FensaFen.UI.IDataConverter"/> is <see cref="FensaFen.UI.NumericConverter"/>.
    /// </summary>
    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      return pConverter is NumericConverter ? 50 : 0;
    }

    /// <summary>
    /// This method sets the common repository properties of the SpinEdit instance.
    /// </summary>
    public override void InitializeControl(System.Windows.Forms.Control pControl, ViewDescriptor pDescriptor) {
      base.InitializeControl(pControl,pDescriptor);
      SpinEdit sedit = (SpinEdit)pControl;
      NumericConverter converter = pDescriptor.DataConverter as NumericConverter;
      if(converter == null) return;
      if(converter is NumericRangeConverter) {
        sedit.Properties.MaxValue = Convert.ToDecimal(((NumericRangeConverter)converter).MaxValue);
        sedit.Properties.MinValue = Convert.ToDecimal(((NumericRangeConverter)converter).MinValue);
      }
    }

  }
}
