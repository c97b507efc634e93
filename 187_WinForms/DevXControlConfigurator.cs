/*
 * Decides which DevExpress editors this configurator handles, which count as list controls, and
 * which assembly names a DevExpress control needs. Configuring a control clears its text and value
 * and gives button editors their default button. Labels get horizontal auto-sizing before the base
 * label setup runs.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace FensaFen.UI.WinForms.DevExpressControls {
  /// <summary>
  /// Reinitializes DevExpress editor controls and labels to their defaults.
  /// </summary>
  public class DevXControlConfigurator : BaseControlConfigurator {

    #region Methods
    /// <summary>
    /// Combo box editors and all their subclasses are refused. PopupContainerEdit is refused only
    /// as the exact type, so a class derived from it passes if the base accepts it.
    /// </summary>
    public override bool CanConfigureControl(Type pControlType) {
      if (base.CanConfigureControl(pControlType)) {
        if (typeof(DevExpress.XtraEditors.ComboBoxEdit).IsAssignableFrom(pControlType)) return false;
        else if (typeof(DevExpress.XtraEditors.PopupContainerEdit) == pControlType) return false;
        else return true;
      }
      else {
        return false;
      }
    }
    /// <summary>
    /// The three DevExpress list families match by assignability, so subclasses count too; anything
    /// else falls back to the base decision.
    /// </summary>
    public override bool IsListControlType(Type pControlType) {
      if (typeof(DevExpress.XtraEditors.ComboBoxEdit).IsAssignableFrom(pControlType)) return true;
      else if (typeof(DevExpress.XtraEditors.LookUpEdit).IsAssignableFrom(pControlType)) return true;
      else if (typeof(DevExpress.XtraEditors.GridLookUpEdit).IsAssignableFrom(pControlType)) return true;
      else return base.IsListControlType(pControlType);
    }

    public override void ConfigureControl(Control pControl, Type pDataType) {
      base.ConfigureControl(pControl, pDataType);
      // Text and EditValue are both cleared so no earlier value survives reconfiguration.
      pControl.Text = null;
      if (pControl is DevExpress.XtraEditors.BaseEdit) {
        if (pControl is DevExpress.XtraEditors.ButtonEdit) {
          ((ButtonEdit)pControl).Properties.CreateDefaultButton();
        }
        ((DevExpress.XtraEditors.BaseEdit)pControl).EditValue = null;
        // A LookUpEdit gets an empty null text so its cleared value shows as blank.
        if (pControl is DevExpress.XtraEditors.LookUpEdit) {
          ((DevExpress.XtraEditors.LookUpEdit)pControl).Properties.NullText = "";
        }
      }
    }
    /// <summary>
    /// The three core DevExpress assembly names are appended to the list the base returns.
    /// </summary>
    public override System.Collections.IList GetAssemblyReferenceNames(Type pControlType) {
      IList list = base.GetAssemblyReferenceNames(pControlType);
      list.Add("DevExpress.Data.v11.1");
      list.Add("DevExpress.Utils.v11.1");
      list.Add("DevExpress.XtraEditors.v11.1");
      // The grid assembly is added only when the type is exactly GridLookUpEdit, not for
      // subclasses.
      if(pControlType == typeof(DevExpress.XtraEditors.GridLookUpEdit)) {
        list.Add("DevExpress.XtraGrid.v11.1");
      }
      return list;

    }

    public override Type PreferredLabelType {
      get { return typeof(DevExpress.XtraEditors.LabelControl); }
    }
    /// <summary>
    /// Horizontal auto-size is set before the base call, so the base label settings are applied
    /// afterwards.
    /// </summary>
    public override void ConfigureLabel(Control pLabel) {
      if(pLabel is DevExpress.XtraEditors.LabelControl) {
        ((LabelControl)pLabel).AutoSizeMode = LabelAutoSizeMode.Horizontal;
      }
      base.ConfigureLabel(pLabel);
    }
    #endregion
  }
}
