using System;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="SpinEdit"/> control when 
  /// XtraGridBinder is in use.
  /// </summary>
  public class SpinEditColumnBinder : XtraGridColumnBinder {

    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.SpinEdit); }
    }

    /// <summary>
    /// Returns 50 if <see cref="FensaFen.UI.IDataConverter"/> is <see cref="FensaFen.UI.NumericConverter"/>.
    /// </summary>
    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      return pConverter is NumericConverter ? 50 : 0;
    }

    public override RepositoryItem GetColumnEdit() {
      return new RepositoryItemSpinEdit();
    }

    public override void SetColumnProperties(GridColumn pColumn, ViewDescriptor pDescriptor) {
      base.SetColumnProperties(pColumn, pDescriptor);
      IDataConverter converter = pDescriptor.DataConverter;
    }

    /// <summary>
    /// This method sets the common properties of the RepositoryItemSpinEdit instance.
    /// </summary>
    public override void SetEditorProperties(RepositoryItem pProperties, IDataConverter pConverter) {
      base.SetEditorProperties(pProperties, pConverter);
      RepositoryItemSpinEdit properties = (RepositoryItemSpinEdit)pProperties;
      if(pConverter == null) return;
      if(pConverter is NumericRangeConverter) {
        properties.MaxValue = Convert.ToDecimal(((NumericRangeConverter)pConverter).MaxValue);
        properties.MinValue = Convert.ToDecimal(((NumericRangeConverter)pConverter).MinValue);
      }
    }
  }
}
