/*
 * Binds a MemoExEdit to data: it scores converters in favor of long text and, after the
 * TextEditDataBinder setup, turns on word wrap.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FensaFen.UI;
using DevExpress.XtraEditors.Repository;


namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.MemoExEdit"/> control. 
  /// </summary>
  /// <remarks>
  /// The <see cref="RepositoryItemMemoExEdit.WordWrap"/> property is set to true by this binder.
  /// </remarks>
  public class MemoExEditDataBinder : TextEditDataBinder {

    public override Type ControlType {
      get {return typeof(DevExpress.XtraEditors.MemoExEdit);}
    } 

    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      if (!pConverter.IsEditable) return 10;
      TextConverter textConverter = pConverter as TextConverter;
      if (textConverter != null) {
        // A TextConverter with MaxLength 101 or more scores 60 and one with 100 or less scores 30,
        // while a plain string type without a TextConverter scores 50.
        if (textConverter.MaxLength > 100) {
          return 60;
        } else {
          return 30;
        }
      } else if (pConverter.DataType == typeof(string)) return 50;
      return 10;
    }

    public override void InitializeControl(System.Windows.Forms.Control pControl, ViewDescriptor pDescriptor) {
      // The base initialization runs before the cast, and the cast throws if the control is not a
      // MemoExEdit.
      base.InitializeControl(pControl,pDescriptor);
      MemoExEdit memo =(MemoExEdit) pControl;
      memo.Properties.WordWrap = true;
    }

  }
}
