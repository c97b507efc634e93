/*
 * Connects one grid column's data converter to DevExpress editor events. It formats values for
 * display, parses edited values back into the converter's data type, and cancels validation when
 * the editor's value cannot be parsed. Format and parse failures are swallowed, leaving the event
 * unhandled so the editor's default conversion applies.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

namespace FensaFen.UI.WinForms.DevExpressControls {
  internal class GridConverterEventAdapter {
    private GridColumn mColumn;
    private IDataConverter mConverter;

    public GridConverterEventAdapter(GridColumn pColumn, IDataConverter pConverter) {
      this.mColumn = pColumn;
      this.mConverter = pConverter;
    }
    public virtual void FormatHandler(object pSender, ConvertEditValueEventArgs pArgs) {
      try {
        pArgs.Value = mConverter.Format(typeof(object), pArgs.Value);
        pArgs.Handled = true;
      } catch{
      }
    }

    public virtual void ParseHandler(object pSender, ConvertEditValueEventArgs pArgs) {
      try {
        // Always parses into mConverter.DataType, whatever type the editor's value has.
        pArgs.Value = mConverter.Parse(mConverter.DataType, pArgs.Value);
        pArgs.Handled = true;
      }catch{ 
      }
    }
    public virtual void ValidatingHandler(object pSender, CancelEventArgs pArgs) {
      BaseEdit c = (BaseEdit) pSender;

      try {
        // A null converter, or one that cannot parse, lets validation pass. Only a thrown parse
        // error sets Cancel, which keeps the editor from committing the value.
        if ((mConverter != null) && (mConverter.CanParse)) {
          Object o = mConverter.Parse(mConverter.DataType, c.EditValue);
        }
      } catch (Exception) {
        pArgs.Cancel = true;
      } 
    }
  }
}
