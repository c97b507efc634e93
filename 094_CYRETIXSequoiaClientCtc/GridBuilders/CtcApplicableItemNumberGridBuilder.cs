/*
 * Sets up an editable single-column grid of item numbers, with each entry limited by a digits-only
 * mask.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
  public class CtcApplicableItemNumberGridBuilder
    : SequoiaEntityGridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      // The {0,5} quantifier accepts an empty value and up to five digits. For example, "12345"
      // matches, while "123456" and "12a" do not.
      GridViewAdapter.AddColumn(Resources.CtcApplicableItemNumberGridBuilderItemNumberColumnCaption, "ItemNumber", 115)
        .DefaultPosition(100)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegularExpression, @"^[0-9]{0,5}$")
        .CreateColumn();
    }

    protected override void ConfigureGridSettings()
    {
      // Single-row selection and no filtering, sorting or grouping; only best-fit options are
      // allowed.
      GridViewAdapter.AllowMultipleRowSelect = false;
      GridViewAdapter.ShowBorder = false;
      GridViewAdapter.ShowRecordIndicator = false;
      GridViewAdapter.ReadOnly = false;
      GridViewAdapter.AllowColumnFiltering = false;
      GridViewAdapter.AllowBestFitOptions = true;
      GridViewAdapter.AllowColumnCustomisation = false;
      GridViewAdapter.AllowSort = false;
      GridViewAdapter.AllowCustomisationSaving = false;
      GridViewAdapter.AllowGroupBy = false;
    }
  }
}
