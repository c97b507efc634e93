using System;
using System.ComponentModel;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using FensaFen.UI;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.LookUpEdit"/> control when 
  /// XtraGridBinder is in use.
  /// </summary>
  public class LookUpEditColumnBinder : XtraGridColumnBinder {

    public override Type ControlType {
      get {return typeof(DevExpress.XtraEditors.LookUpEdit);}
    } 

    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      return GetStandardComboBoxFitness(pConverter);
    }

    public override RepositoryItem GetColumnEdit() {
      return new RepositoryItemLookUpEdit();
    }

    /// <summary>
    /// This method sets the Column's <see cref="DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit"/> 
    /// common Editor properties. 
    /// </summary>
    /// <remarks>
    /// Subclasses should override this member if editor requires special initialization. Overrides
    /// should always invoke this member before performing more specific initializations.
    /// </remarks>
    public override void SetEditorProperties(RepositoryItem pProperties, IDataConverter pConverter) {
      base.SetEditorProperties(pProperties, pConverter);
      ListConverter listConverter = (ListConverter)pConverter;
      RepositoryItemLookUpEdit properties = (RepositoryItemLookUpEdit)pProperties;
      properties.DataSource = listConverter.List;
      properties.DisplayMember = listConverter.DisplayMember;
      properties.ValueMember = listConverter.ValueMember;
      properties.Columns.Clear();
      properties.Columns.Add(new LookUpColumnInfo(listConverter.DisplayMember));
      properties.ShowHeader = false;
      if (properties.NullText.IndexOf("EditValue") >= 0) {
        properties.NullText = string.Empty;
      }
      // Add extra display delete button if any in list are nullable and there is not another Delete button
      if (listConverter.Editability == Editability.Nullable && !this.ContainsDeleteButton(properties.Buttons)) {
        properties.Buttons.Insert(0,new EditorButton(ButtonPredefines.Delete));
        properties.ActionButtonIndex = 1;
        properties.ButtonPressed += new ButtonPressedEventHandler(this.ButtonPressedHandler);
      }
    }

    /// <summary>
    /// Handles the <see cref="DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit"/> ButtonPressed 
    /// event to clear value if a delete button is pressed.  
    /// </summary>
    /// <param name="pSender">The <see cref="DevExpress.XtraEditors.LookUpEdit"/> that caused the event.</param>
    /// <param name="pArgs">A <see cref="DevExpress.XtraEditors.Controls.ButtonPressedEventArgs"/> that describes the event.</param>

    protected virtual void ButtonPressedHandler(object pSender, ButtonPressedEventArgs pArgs) {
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
