/*
 * Sets up an editable two-column grid of supply chain actors, pairing a role code with an
 * identification number. Each column has its own regular-expression mask.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
  public class CtcDeclarationSupplyChainActorGridBuilder
    : SequoiaEntityGridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      // One to three uppercase letters, e.g. "MF" matches and "mf" or "ABCD" do not.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationSupplyChainActorGridBuilderRoleColumnCaption, "Role", 40)
       .DefaultPosition(100)
       .DefaultVisible(true)
       .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z]{1,3}$")
       .CreateColumn();

      // 1 to 17 characters of letters of either case, digits, space and the listed punctuation; an
      // empty value does not match.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationSupplyChainActorGridBuilderIdentificationNumberColumnCaption, "IdentificationNumber", 150)
        .DefaultPosition(200)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegularExpression, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,17}$")
        .CreateColumn();
    }

    protected override void ConfigureGridSettings()
    {
      // Single-row selection with filtering, sorting and grouping off and best-fit on.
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
