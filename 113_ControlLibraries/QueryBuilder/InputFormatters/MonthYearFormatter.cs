/*
 * Makes a DevExpress DateEdit pick a month and year. FormatControl sets its display, edit and mask
 * formats to the "y" year-month pattern and hooks the popup so the calendar opens on the year
 * view. TearDown unhooks it. Both calls share m_DateEdit, so TearDown detaches only from the last
 * control passed in.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.InputFormatters
{
  using System;
  using System.Windows.Forms;

  using DevExpress.Utils.Win;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Popup;

  /// <summary>
  /// A query builder formatter for applying date restrictions to a field.
  /// </summary>
  public class MonthYearFormatter : IQueryBuilderFormatter
  {
    private DateEdit m_DateEdit;

    #region IQueryFormatter Implementation

    public void FormatControl(Control control)
    {
      // A control that is not a DateEdit leaves the field null, so this method and TearDown then
      // do nothing.
      m_DateEdit = control as DateEdit;

      if (m_DateEdit == null)
      {
        return;
      }

      m_DateEdit.Properties.DisplayFormat.FormatString = "y";
      m_DateEdit.Properties.EditFormat.FormatString = "y";
      m_DateEdit.Properties.Mask.EditMask = "y";
      m_DateEdit.Popup += OnDateEditPopup;
    }

    public void TearDown()
    {
      if (m_DateEdit != null)
      {
        m_DateEdit.Popup -= OnDateEditPopup;
      }
    }

    #endregion

    #region Event Handlers

    private void OnDateEditPopup(object sender, EventArgs e)
    {
      var popup = ((IPopupControl)m_DateEdit).PopupWindow as PopupDateEditForm;
      
      if (popup == null)
      {
        return;
      }

      popup.Calendar.View = DateEditCalendarViewType.YearInfo;
    }

    #endregion
  }
}
