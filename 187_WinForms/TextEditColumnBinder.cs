using System;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.TextEdit"/> control when 
  /// XtraGridBinder is in use.
  /// </summary>
  public class TextEditColumnBinder : XtraGridColumnBinder {

    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.TextEdit); }
    }

    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      return GetStandardTextBoxFitness(pConverter);
    }

    public override RepositoryItem GetColumnEdit() {
      return new RepositoryItemTextEdit();
    }

    public override void SetColumnProperties(GridColumn pColumn, ViewDescriptor pDescriptor) {
      base.SetColumnProperties(pColumn, pDescriptor);
      IDataConverter converter = pDescriptor.DataConverter;
    }

    /// <summary>
    /// This method sets the Column's <see cref="DevExpress.XtraEditors.Repository.RepositoryItemTextEdit"/> 
    /// common Editor properties. 
    /// </summary>
    /// <remarks>This method sets the MaxLength property for the <see cref="DevExpress.XtraEditors.Repository.RepositoryItemTextEdit"/></remarks>
    public override void SetEditorProperties(RepositoryItem pProperties, IDataConverter pConverter) {
      base.SetEditorProperties(pProperties, pConverter);
      RepositoryItemTextEdit properties = (RepositoryItemTextEdit)pProperties;
      if(pConverter is TextConverter) {
        properties.MaxLength = ((TextConverter)pConverter).MaxLength;
      }
    }
  }
}
