/*
 * Binds a standalone DevExpress DateEdit, scored with the standard date picker fitness. The date
 * display and edit formats come from the shared DevExpress data binder's handling of
 * DateConverter.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace FensaFen.UI.WinForms.DevExpressControls {
  public class DateEditDataBinder : DevExpressDataBinder {
    #region Properties
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.DateEdit); }
    }
    #endregion
    #region Methods
    protected override double GetBaseFitness(IDataConverter pConverter) {
      return base.GetStandardDatePickerFitness(pConverter);
    }
    public override void InitializeControl(Control pControl, ViewDescriptor pDescriptor) {
      base.InitializeControl(pControl, pDescriptor);
      // The cast requires pControl to be a DateEdit, which matches this binder's ControlType.
      DevExpress.XtraEditors.Repository.RepositoryItemDateEdit de = ((DevExpress.XtraEditors.DateEdit)pControl).Properties;
    }
    #endregion
  }
}
