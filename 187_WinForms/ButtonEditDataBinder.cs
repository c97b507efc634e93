/*
 * Binds a standalone DevExpress ButtonEdit to data. It ranks itself just below a plain text box
 * for a converter and, after the shared DevExpress initialisation, limits the editor's text length
 * from a TextConverter.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace FensaFen.UI.WinForms.DevExpressControls {
  public class ButtonEditDataBinder : DevExpressDataBinder {
    #region Properties
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.ButtonEdit); }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Scores the same way as the grid column variant: for example, a text box score of 40 gives
    /// 39.
    /// </summary>
    protected override double GetBaseFitness(IDataConverter pConverter) {
      // We always prefer to be not chosen for the grid based on the data converter
      return base.GetStandardTextBoxFitness(pConverter) - 1;
    }
    public override void InitializeControl(Control pControl, ViewDescriptor pDescriptor) {
      base.InitializeControl(pControl, pDescriptor);
      IDataConverter dc = pDescriptor.DataConverter;
      DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ei = ((DevExpress.XtraEditors.ButtonEdit)pControl).Properties;

      // Any other converter kind leaves MaxLength untouched.
      if (dc is TextConverter) {
        ei.MaxLength = ((TextConverter)dc).MaxLength;
      }
    }
    #endregion
  }
}
