/*
 * Shows list values in a grid column as a DevExpress image combo box. The column's editor items
 * are rebuilt from an ImageListConverter's list. Each item's value is the list object and its
 * image index is its position in the list, so the converter's image list must be ordered to match.
 * Image-only columns get a narrow fixed width.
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
  public class ImageComboBoxEditColumnBinder : XtraGridColumnBinder {
    #region Overrides
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.ImageComboBoxEdit); }
    }
    protected override double GetBaseFitness(IDataConverter pConverter) {
      // Any ImageListConverter scores 100 and every other converter scores 0.
      return (pConverter is ImageListConverter) ? 100 : 0;
    }
    public override DevExpress.XtraEditors.Repository.RepositoryItem GetColumnEdit() {
      return new RepositoryItemImageComboBox();
    }
    public override void SetColumnProperties(GridColumn pColumn, ViewDescriptor pViewDescriptor) {
      base.SetColumnProperties(pColumn, pViewDescriptor);
      ImageListConverter ilc = (ImageListConverter) pViewDescriptor.DataConverter;
      // The descriptor's converter must be an ImageListConverter, and RealColumnEdit must already
      // be the RepositoryItemImageComboBox created by GetColumnEdit.
      RepositoryItemImageComboBox cc = (RepositoryItemImageComboBox) pColumn.RealColumnEdit;
      Int32 i = 0;
      pColumn.OptionsColumn.AllowSize = false;
      cc.Items.Clear();
      foreach (object c in ilc.List) {
        if (ilc.ImagesOnly) {
          cc.CycleOnDblClick = false;
          // Example: a list of three objects yields image indexes 0, 1 and 2, with no captions.
          cc.Items.Add(new ImageComboBoxItem(string.Empty, c, i++));
          // Width is 38 for the first column of the grid's main view and 22 for any other column.
          if (ReferenceEquals(pColumn.View.GridControl.MainView, pColumn.View) && (pColumn.AbsoluteIndex == 0)) {
            pColumn.Width = 38;
          } else {
            pColumn.Width = 22;
          }
          pColumn.OptionsColumn.FixedWidth = true;
        } else {
          // The caption is the display property's value converted to a string.
          string s = ilc.DisplayPropertyAdapter.GetValue(c).ToString();
          cc.Items.Add(new ImageComboBoxItem(s, c, i++));
        }
      }
      
      cc.SmallImages = ilc.ImageList;
      
      // For read-only data the buttons are removed and the drop-down never opens, so the value can
      // only be shown.
      if (!ilc.IsEditable) {
        // Remove any drop down buttons
        cc.Buttons.Clear();
        cc.ShowDropDown = ShowDropDown.Never;
      }
    }

    /// <summary>
    /// Left empty so the custom disabled colours are not applied to image combo box items.
    /// </summary>
    protected override void SetCustomColors(RepositoryItem pProperties) {
      // just ignore ...
    }    
    #endregion
  }
}
