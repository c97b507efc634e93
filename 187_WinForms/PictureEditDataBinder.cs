using System;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using FensaFen.UI;

namespace FensaFen.UI.WinForms.DevExpressControls {

  /// <summary>
  /// UIBinder for the DevExpress <see cref="DevExpress.XtraEditors.PictureEdit"/> control. 
  /// </summary>
  public class PictureEditDataBinder : DevExpressDataBinder {

    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.PictureEdit); }
    }

    /// <summary>
    /// This pattern specifies that <see cref="FensaFen.UI.IDataConverter.DataType"/> == <see cref="System.Drawing.Image"/> || 
    /// <see cref="FensaFen.UI.IDataConverter.DataType"/> == <see cref="System.Byte[]"/>
    /// </summary>
    protected override double GetBaseFitness(FensaFen.UI.IDataConverter pConverter) {
      return (pConverter.DataType == typeof(Image) || pConverter.DataType == typeof(byte[])) ? 81 : 0;
    }

  }
}
