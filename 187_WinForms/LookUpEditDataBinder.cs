using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FensaFen.UI;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.LookUpEdit"/> control.
  /// </summary>
  public class LookUpEditDataBinder : DevExpressDataBinder {
  
    public override Type ControlType {
      get {return typeof(DevExpress.XtraEditors.LookUpEdit);}
    } 

    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      return GetStandardComboBoxFitness(pConverter);
    }

    /// <summary>
    /// This method sets the LookUpEdit's DataSource, DisplayMember and ValueMember properties. 
    /// </summary>
    /// <remarks>
    /// Subclasses should override this member if the base class behavior should be extended. When extending this member, derived 
    /// classes should first invoke this member on the base class before performing more specific initializations.
    /// </remarks>
    public override void InitializeControl(System.Windows.Forms.Control pControl, ViewDescriptor pDescriptor) {
      base.InitializeControl(pControl,pDescriptor);
      ListConverter listConverter = pDescriptor.DataConverter as ListConverter;
      if(listConverter == null) return;
      LookUpEdit lue = (LookUpEdit)pControl;
      RepositoryItemLookUpEdit properties = lue.Properties;
      properties.ShowHeader = false;
      properties.DataSource = listConverter.List;
      properties.DisplayMember = listConverter.DisplayMember;
      properties.ValueMember = listConverter.ValueMember;
      properties.Columns.Clear();
      properties.Columns.Add(new LookUpColumnInfo(listConverter.DisplayMember));
      if (properties.NullText.IndexOf("EditValue") >= 0) {
        properties.NullText = string.Empty;
      } 
      if (!this.AlreadyBound(pControl)) {
        lue.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.CloseUpHandler);
        // Add extra display delete button if any in list are nullable and there is not another Delete button
        if (listConverter.Editability == Editability.Nullable && !this.ContainsDeleteButton(properties.Buttons)) {
          properties.Buttons.Insert(0,new EditorButton(ButtonPredefines.Delete));
          properties.ActionButtonIndex = 1;
          properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonPressedHandler);
        }
      }
    }

    public override void UnInitializeControl(Control pControl) {
      LookUpEdit lue = (LookUpEdit) pControl;
      lue.CloseUp -= new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.CloseUpHandler);
      base.UnInitializeControl(pControl);
    } 

    /// <summary>
    /// Handles the <see cref="DevExpress.XtraEditors.LookUpEdit"/> CloseUp event. The default behavior
    /// is to cancel the pending value assignment if the popup was closed without making a selection. 
    /// </summary>
    /// <param name="pSender">The <see cref="DevExpress.XtraEditors.LookUpEdit"/> that caused the event.</param>
    /// <param name="pArgs">A <see cref="DevExpress.XtraEditors.Controls.CloseUpEventArgs"/> that describes the event.</param>
    protected virtual void CloseUpHandler(object pSender, DevExpress.XtraEditors.Controls.CloseUpEventArgs pArgs) {
      if (pArgs.Value == null) {
        LookUpEdit lue = (LookUpEdit)pSender;
        FensaFenBinding ibBinding = (FensaFenBinding) lue.DataBindings[this.BindingPropertyName];
        ibBinding.BindingManagerBase.CancelCurrentEdit();
      }
    }

    /// <summary>
    /// Handles the <see cref="DevExpress.XtraEditors.LookUpEdit"/> ButtonPressed 
    /// event to clear value if a delete button is pressed.  
    /// </summary>
    /// <param name="pSender">The <see cref="DevExpress.XtraEditors.LookUpEdit"/> that caused the event.</param>
    /// <param name="pArgs">A <see cref="DevExpress.XtraEditors.Controls.ButtonPressedEventArgs"/> that describes the event.</param>
    protected virtual void ButtonPressedHandler(object pSender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs pArgs) {
      LookUpEdit lookup = (LookUpEdit)pSender;
      if (pArgs.Button.Kind == ButtonPredefines.Delete) {
        lookup.EditValue = null; // assign a null value to the 'lookup' editor
      } 
    }

    private bool ContainsDeleteButton(EditorButtonCollection pButtons) {
      foreach (EditorButton eb in pButtons) {
        if (eb.Kind == ButtonPredefines.Delete) {
          return true;
        }
      }
      return false;
    }

  }
}
