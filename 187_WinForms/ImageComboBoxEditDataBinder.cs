/*
 * Binds a standalone DevExpress ImageComboBoxEdit to a value taken from an ImageListConverter's
 * list. After the shared initialisation, it rebuilds the editor's items so each list object is
 * paired with the image at the same index, optionally with a caption. For non-editable data it
 * hides the drop-down.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace FensaFen.UI.WinForms.DevExpressControls {
  public class ImageComboBoxEditDataBinder : DevExpressDataBinder {
    #region Properties
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.ImageComboBoxEdit); }
    }
    /// <summary>
    /// Binds through Value instead of EditValue; the shared format handler looks up bindings by
    /// this name.
    /// </summary>
    public override string BindingPropertyName {
      get { return "Value"; }
    }
    #endregion
    #region Methods
    protected override double GetBaseFitness(IDataConverter pConverter) {
      return (pConverter is ImageListConverter) ? 100 : 0;
    }

    public override void InitializeControl(Control pControl, ViewDescriptor pDescriptor) {
      base.InitializeControl(pControl, pDescriptor);

      ImageListConverter ilc = pDescriptor.DataConverter as ImageListConverter;
      // Without an ImageListConverter, the items are left as they are.
      if (ilc == null) return;
      ImageComboBoxEdit cb = (ImageComboBoxEdit) pControl;
      RepositoryItemImageComboBox ic = cb.Properties;

      ic.Items.Clear();
      int i = 0;
      // Item n gets image index n, matching the image list order; image-only lists use empty
      // captions.
      foreach (object c in ilc.List) {
        if (ilc.ImagesOnly) {
          ic.Items.Add(new ImageComboBoxItem(string.Empty, c, i++));
        } else {
          string s = ilc.DisplayPropertyAdapter.GetValue(c).ToString();
          ic.Items.Add(new ImageComboBoxItem(s, c, i++));
        }
      }
      
      if (ilc.IsEditable == false) {
        // Remove any drop down buttons
        ic.Buttons.Clear();
        ic.ShowDropDown = ShowDropDown.Never;
      }

      // The same image list serves as both the small and the large images.
      ic.SmallImages = ilc.ImageList;
      ic.LargeImages = ilc.ImageList;
    }

    /// <summary>
    /// Left empty, so image combo boxes keep their default disabled colours.
    /// </summary>
    protected override void SetCustomColors(DevExpress.XtraEditors.BaseEdit pControl) {
      // just ignore ...
    }
    #endregion
  }
}
