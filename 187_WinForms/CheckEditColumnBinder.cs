/*
 * Puts a DevExpress CheckEdit into grid columns for boolean data, scored with the standard check
 * box fitness. After the base editor settings are applied, the column's check item may show a
 * grayed third state. This is allowed only when the converter is a three-state boolean converter
 * that is marked three-state and is not non-editable.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace FensaFen.UI.WinForms.DevExpressControls {
  public class CheckEditColumnBinder : XtraGridColumnBinder {
    #region Overrides
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.CheckEdit); }
    }
    protected override double GetBaseFitness(IDataConverter pConverter) {
      return base.GetStandardCheckBoxFitness(pConverter);
    }
    public override DevExpress.XtraEditors.Repository.RepositoryItem GetColumnEdit() {
      return new RepositoryItemCheckEdit();
    }
    public override void SetEditorProperties(DevExpress.XtraEditors.Repository.RepositoryItem pProperties, IDataConverter pConverter) {
      base.SetEditorProperties(pProperties, pConverter);
      // Runs after the base, so this AllowGrayed decision overrides anything the base set on the
      // item.
      SetThreeState(pProperties, pConverter);
    }
    #endregion
    #region Private Methods
    private static void SetThreeState(DevExpress.XtraEditors.Repository.RepositoryItem pProperties, IDataConverter pConverter) {
      RepositoryItemCheckEdit ci = (RepositoryItemCheckEdit)pProperties;
      
      if(pConverter is ThreeStateBooleanConverter) {
        ThreeStateBooleanConverter bb = (ThreeStateBooleanConverter)pConverter;
        // Example: ThreeState true with Editability.ReadOnly still allows grayed, while ThreeState
        // true with NonEditable does not.
        ci.AllowGrayed = bb.Editability != Editability.NonEditable && bb.ThreeState;
      }
      else {
        // Any other converter forces two states, whatever value AllowGrayed had before.
        ci.AllowGrayed = false;
      }
    }
    #endregion
  }
}
