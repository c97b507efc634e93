/*
 * Sets up a DevExpress GridLookUpEdit as the in-place editor for list-valued grid columns, scored
 * like a combo box. The editor item is filled from a ListConverter through the routine shared with
 * GridLookUpEditDataBinder. Editable columns get a delete button that clears the cell's value.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

using FensaFen.UI;
using XtraR = DevExpress.XtraEditors.Repository;

namespace FensaFen.UI.WinForms.DevExpressControls {
  public class GridLookUpEditColumnBinder : XtraGridColumnBinder {
    #region Overrides
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.GridLookUpEdit); }
    }
    protected override double GetBaseFitness(IDataConverter pConverter) {
      return base.GetStandardComboBoxFitness(pConverter);
    }
    public override DevExpress.XtraEditors.Repository.RepositoryItem GetColumnEdit() {
      return new RepositoryItemGridLookUpEdit();
    }
    public override void SetEditorProperties(DevExpress.XtraEditors.Repository.RepositoryItem pProperties, IDataConverter pConverter) {
      base.SetEditorProperties(pProperties, pConverter);
      // These are direct casts: a converter that is not a ListConverter, or an item not made by
      // GetColumnEdit, throws here.
      ListConverter lc = (ListConverter) pConverter;
      RepositoryItemGridLookUpEdit ei = (RepositoryItemGridLookUpEdit) pProperties;

      GridLookUpEditDataBinder.ConfigureGridLookUpEdit(lc, ei);
      // Only fully editable data gets the delete button; read-only and other editability values
      // keep just the default buttons.
      if (lc.Editability == Editability.Editable) {
        // Checking for an existing delete button keeps repeated calls on the same item from adding
        // a second button and a second handler.
        if (ContainsDeleteButton(ei.Buttons) == false) {
          ei.Buttons.Insert(0, new EditorButton(ButtonPredefines.Delete));
          // Inserting the delete button at index 0 pushes the former first button to index 1,
          // which stays the action button.
          ei.ActionButtonIndex = 1;
          ei.ButtonPressed +=new ButtonPressedEventHandler(ButtonPressedHandler);
        }
      } 
    }

    /// <summary>
    /// The sender is the editor instance. Only the delete button clears EditValue; other buttons
    /// keep their default behaviour.
    /// </summary>
    protected virtual void ButtonPressedHandler(object pSender, ButtonPressedEventArgs pArgs) {
      GridLookUpEdit gli = (GridLookUpEdit) pSender;
      if (pArgs.Button.Kind == ButtonPredefines.Delete) {
        gli.EditValue = null;
      }
    }
    private bool ContainsDeleteButton(EditorButtonCollection pButtons) {
      foreach (EditorButton c in pButtons) {
        if (c.Kind == ButtonPredefines.Delete) {
          return true;
        }
      }
      return false;
    }
    #endregion
  }
}
