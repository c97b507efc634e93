using System;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace FensaFen.UI.WinForms.DevExpressControls {
  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraGrid.Columns.GridColumn"/> displayed 
  /// by a <see cref="DevExpress.XtraEditors.PictureEdit"/> when 
  /// XtraGridControlBinder is in use.
  /// </summary>
  public class PictureEditColumnBinder : XtraGridColumnBinder {

    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.PictureEdit); }
    }

    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      //Not compatible with anything byt nothing would bind to it anyway.
      return 0;
    }

    public override RepositoryItem GetColumnEdit() {
      return new RepositoryItemPictureEdit();
    }

  }
}
