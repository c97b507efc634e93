/*
 * Binds a standalone DevExpress CheckEdit through its CheckState property rather than EditValue,
 * scored with the standard check box fitness. After the shared initialisation, it decides whether
 * the box may show a grayed third state. It only touches that setting when the descriptor has a
 * user-specified converter.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace FensaFen.UI.WinForms.DevExpressControls {
  public class CheckEditDataBinder : DevExpressDataBinder {
    #region Properties
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.CheckEdit); }
    }
    /// <summary>
    /// Overrides the inherited EditValue so the binding targets CheckState, which can also hold the
    /// indeterminate state.
    /// </summary>
    public override string BindingPropertyName {
      get { return "CheckState"; }
    }
    #endregion
    #region Methods
    protected override double GetBaseFitness(IDataConverter pConverter) {
      return base.GetStandardCheckBoxFitness(pConverter);
    }
    public override void InitializeControl(Control pControl, ViewDescriptor pDescriptor) {
      base.InitializeControl(pControl, pDescriptor);
      InitializeThreeState(pControl, pDescriptor);
    }
    #endregion
    #region Private Methods
    private static void InitializeThreeState(Control pControl, ViewDescriptor pDescriptor) {
      DevExpress.XtraEditors.CheckEdit cb = (DevExpress.XtraEditors.CheckEdit)pControl;
      IDataConverter odc = pDescriptor.UserSpecifiedConverter;
      IDataConverter dc = pDescriptor.DataConverter;

      // With no user-specified converter, AllowGrayed keeps whatever value the control already
      // has.
      if ((odc == null)) { 
        // Then the default converter is being used and any three state information should have 
        // been set via the descriptors
      }
      else if(dc is ThreeStateBooleanConverter) {
        ThreeStateBooleanConverter bb = (ThreeStateBooleanConverter)dc;
        // Once a user converter exists, the test is made on the effective DataConverter, not on
        // the user-specified one. ThreeState must be true and the editability must not be
        // NonEditable.
        cb.Properties.AllowGrayed = bb.Editability != Editability.NonEditable && bb.ThreeState;
      } else {
        cb.Properties.AllowGrayed = false;
      }
    }
    #endregion
  }
}
