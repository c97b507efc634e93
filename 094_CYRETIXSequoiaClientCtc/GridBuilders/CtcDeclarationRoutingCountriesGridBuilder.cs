/*
 * Sets up an editable single-column grid of routing country codes, each masked to two uppercase
 * letters.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
  public class CtcDeclarationRoutingCountriesGridBuilder
    : SequoiaEntityGridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      // For example, "GB" matches, while "gb" or "GBR" do not.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationRoutingCountryGridBuilderCodeColumnCaption, "Country", 40)
        .DefaultPosition(100)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z]{2}$")
        .CreateColumn();
    }

    protected override void ConfigureGridSettings()
    {
      // Single-row selection, no filtering, sorting or grouping, best-fit allowed.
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
