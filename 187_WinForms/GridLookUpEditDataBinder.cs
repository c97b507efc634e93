/*
 * Binds a standalone DevExpress GridLookUpEdit to a list-valued property. Initialisation fills the
 * editor from a ListConverter's list, display member and value member, and shows only the display
 * column in a drop-down grid without headers. On the first binding of a control it hooks CloseUp
 * and, for editable data, a delete button that sets the value to null. The static configuration
 * routine is shared with the grid column binder, so both editors are set up alike.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace FensaFen.UI.WinForms.DevExpressControls {
  public class GridLookUpEditDataBinder : DevExpressDataBinder {
    #region Properties
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.GridLookUpEdit); }
    }
    #endregion
    #region Methods
    protected override double GetBaseFitness(IDataConverter pConverter) {
      return base.GetStandardComboBoxFitness(pConverter);
    }
    public override void InitializeControl(Control pControl, ViewDescriptor pDescriptor) {
      base.InitializeControl(pControl, pDescriptor);
      ListConverter lc = pDescriptor.DataConverter as ListConverter;
      // Controls bound without a ListConverter keep only the shared DevExpress initialisation.
      if (lc == null) return;
      GridLookUpEdit gli = (GridLookUpEdit) pControl;
      RepositoryItemGridLookUpEdit ei = gli.Properties;

      ConfigureGridLookUpEdit(lc, ei);
      // Event hooks are added only when the control is not already bound, so re-initialising does
      // not attach CloseUp or ButtonPressed twice.
      if (base.AlreadyBound(pControl) == false) {
        gli.CloseUp +=new CloseUpEventHandler(CloseUpHandler);
        if (lc.Editability == Editability.Editable) {
          if(ContainsDeleteButton(ei.Buttons) == false) {
            ei.Buttons.Insert(0, new EditorButton(ButtonPredefines.Delete));
            // Index 1 is the button that was first before the delete button was inserted at index
            // 0.
            ei.ActionButtonIndex = 1;
            ei.ButtonPressed += new ButtonPressedEventHandler(ButtonPressedHandler);
          }
        } 
      } 
    }

    /// <summary>
    /// Only CloseUp is detached here; the delete button and its ButtonPressed handler stay on the
    /// editor's properties.
    /// </summary>
    public override void UnInitializeControl(Control pControl) {
      GridLookUpEdit gli = (GridLookUpEdit) pControl;
      gli.CloseUp -=new CloseUpEventHandler(CloseUpHandler);
      base.UnInitializeControl(pControl);
    }

    internal static void ConfigureGridLookUpEdit(ListConverter listConverter, RepositoryItemGridLookUpEdit properties) {
      // Configure the GridEdit
      GridView gridView = properties.View;
      // Turned off before the data source is assigned, so the view does not create a column for
      // every field of the list items.
      gridView.OptionsBehavior.AutoPopulateColumns = false;

      properties.DataSource = listConverter.List;
      properties.DisplayMember = listConverter.DisplayMember;
      properties.ValueMember = listConverter.ValueMember;

      // Configure the View.
      gridView.BestFitColumns();
      // With no headers and no row indicator, the drop-down shows a single auto-width column.
      gridView.OptionsView.ShowColumnHeaders = false;
      gridView.OptionsView.ColumnAutoWidth = true;
      gridView.OptionsView.ShowIndicator = false;

      //Clear and Add the display column
      DevExpress.XtraGrid.Columns.GridColumnCollection gcc = gridView.Columns;
      // Clearing first leaves exactly one visible column, the display member, whatever columns the
      // view held before.
      gcc.Clear();
      DevExpress.XtraGrid.Columns.GridColumn gc = gcc.AddField(listConverter.DisplayMember);
      gc.VisibleIndex = 0;
      // Any null text that mentions EditValue is blanked, so an empty editor shows nothing.
      if (properties.NullText.IndexOf("EditValue") >= 0) {
        properties.NullText = string.Empty;
      }
    }

    /// <summary>
    /// A null value at close-up cancels the pending edit on the bound binding manager, discarding
    /// changes to the current item.
    /// </summary>
    protected virtual void CloseUpHandler(object pSender, CloseUpEventArgs pArgs) {
      if (pArgs.Value == null) {
        GridLookUpEdit le = (GridLookUpEdit) pSender;
        // Looks up the binding by BindingPropertyName and casts it, so the control's binding for
        // that property must be a FensaFenBinding.
        FensaFenBinding ib = (FensaFenBinding) le.DataBindings[this.BindingPropertyName];
        ib.BindingManagerBase.CancelCurrentEdit();
      }
    }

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
