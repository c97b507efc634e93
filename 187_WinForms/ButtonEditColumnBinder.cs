/*
 * Lets an XtraGrid column use a DevExpress ButtonEdit as its in-place editor for converter-driven
 * data. The binder scores itself against a data converter and supplies a new
 * RepositoryItemButtonEdit for the column. After the base settings are applied, it copies a text
 * converter's maximum length onto that editor item.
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
  public class ButtonEditColumnBinder : XtraGridColumnBinder {
    #region Overrides
    public override Type ControlType {
      get { return typeof(DevExpress.XtraEditors.ButtonEdit); }
    }
    /// <summary>
    /// Scores one below the standard text box fitness for the same converter, so a text box binder
    /// with that score ranks just ahead of this one.
    /// </summary>
    protected override double GetBaseFitness(IDataConverter pConverter) {
      // We always prefer to be not chosen for the grid based on the data converter
      return base.GetStandardTextBoxFitness(pConverter) - 1;
    }
    public override DevExpress.XtraEditors.Repository.RepositoryItem GetColumnEdit() {
      return new RepositoryItemButtonEdit();
    }
    public override void SetColumnProperties(DevExpress.XtraGrid.Columns.GridColumn pColumn, ViewDescriptor pDescriptor) {
      base.SetColumnProperties(pColumn, pDescriptor);
    }
    public override void SetEditorProperties(DevExpress.XtraEditors.Repository.RepositoryItem pProperties, IDataConverter pConverter) {
      base.SetEditorProperties(pProperties, pConverter);
      // The cast expects the item built by GetColumnEdit; any other repository item type throws
      // InvalidCastException here.
      RepositoryItemButtonEdit ei = (RepositoryItemButtonEdit)pProperties;

      // Only a TextConverter carries a MaxLength, so other converters leave the length limit as
      // the base set it. RepositoryItemButtonEdit derives from RepositoryItemTextEdit, which owns
      // MaxLength.
      if(pConverter is TextConverter) {
        ((RepositoryItemTextEdit)ei).MaxLength = ((TextConverter)pConverter).MaxLength;
      }
    }
    #endregion
  }
}
