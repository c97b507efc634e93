using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FensaFen.UI;


namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.TextEdit"/> control.
  /// </summary>
  public class TextEditDataBinder : DevExpressDataBinder {

    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.TextEdit); }
    }

    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      return GetStandardTextBoxFitness(pConverter);
    }

    /// <summary>
    /// This method sets the common repository properties of the Control instance.
    /// </summary>
    public override void InitializeControl(System.Windows.Forms.Control pControl, ViewDescriptor pDescriptor) {
      base.InitializeControl(pControl,pDescriptor);
      IDataConverter converter = pDescriptor.DataConverter;
      RepositoryItemTextEdit rieTextEdit = ((TextEdit)pControl).Properties;
      if(converter is TextConverter) {
        rieTextEdit.MaxLength = ((TextConverter)converter).MaxLength;
      }
    }

  }
}
