using System;
using System.Drawing;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraGrid.Columns.GridColumn"/> displayed 
  /// by a <see cref="DevExpress.XtraEditors.ImageEdit"/> when 
  /// XtraGridControlBinder is in use.
  /// </summary>
  public class ImageEditColumnBinder : XtraGridColumnBinder {

    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.ImageEdit); }
    }

    /// <summary>
    /// This pattern specifies that <see cref="FensaFen.UI.IDataConverter.DataType"/> == <see cref="System.Drawing.Image"/> || 
    /// <see cref="FensaFen.UI.IDataConverter.DataType"/> == <see cref="System.Byte[]"/>
    /// </summary>
    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      return (pConverter.DataType == typeof(Image) || pConverter.DataType == typeof(byte[])) ? 80 : 0;
    }

    public override RepositoryItem GetColumnEdit() {
      return new RepositoryItemImageEdit();
    }

    public override void SetColumnProperties(GridColumn pColumn, ViewDescriptor pDescriptor) {
      base.SetColumnProperties(pColumn, pDescriptor);
      pColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    }

  }
}
