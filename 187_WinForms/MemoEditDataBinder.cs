/*
 * Scores how well a MemoEdit fits a data converter, and reuses the TextEditDataBinder behavior for
 * everything else.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FensaFen.UI;
using DevExpress.XtraEditors.Repository;


namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.MemoEdit"/> control. 
  /// </summary>
  public class MemoEditDataBinder : TextEditDataBinder {

    public override Type ControlType {
      get {return typeof(DevExpress.XtraEditors.MemoEdit);}
    } 

    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      if (!pConverter.IsEditable) return 10;
      TextConverter textConverter = pConverter as TextConverter;
      if (textConverter != null) {
        // Short text limits favor this editor: MaxLength 100 or less scores 60 and longer limits
        // score 30, while strings without a TextConverter score 50.
        if (textConverter.MaxLength > 100) {
          return 30;
        } else {
          return 60;
        }
      } else if (pConverter.DataType == typeof(string)) return 50;
      return 10;
    }

  }
}
