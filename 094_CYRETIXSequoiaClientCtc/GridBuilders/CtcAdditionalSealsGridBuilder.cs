/*
 * Sets up an editable single-column grid of additional seal numbers, with each entry checked
 * against a regular-expression mask.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
  public class CtcAdditionalSealsGridBuilder
    : SequoiaEntityGridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      // The mask accepts 1 to 20 characters drawn from letters of either case, digits, space and
      // the listed punctuation, including £ and backslash. An empty entry or a 21-character one
      // does not match.
      GridViewAdapter.AddColumn(Resources.CtcAdditionalSealsGridBuilderSealNumberColumnCaption, "AdditionalSeal", 115)
        .DefaultPosition(100)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegularExpression, @"^[a-zA-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,20}$")
        .CreateColumn();
    }

    protected override void ConfigureGridSettings()
    {
      // Single-row selection only. Filtering, sorting and grouping are off, and best-fit is the
      // only viewing option left on.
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
