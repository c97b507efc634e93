/*
 * Sets up an editable grid of active border transport means with five masked columns: customs
 * office, type, identification number, nationality and conveyance reference number.
 * ConfigureColumns adds them through GridViewAdapter with CustomsOffice at position 50, ahead of
 * the 100-step sequence. ConfigureGridSettings then turns every optional grid feature off,
 * including best-fit.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
  public class CtcDeclarationActiveBorderTransportMeansGridBuilder
    : SequoiaEntityGridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      // Exactly eight uppercase letters or digits; lowercase input or any other length fails the
      // mask.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationBorderTransportMeansGridBuilderCustomsOfficeColumnCaption, "CustomsOffice", 90)
        .DefaultPosition(50)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{8}$")
        .CreateColumn();

      // Exactly two digits, e.g. "30" matches and "3" does not.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationBorderTransportMeansGridBuilderTypeColumnCaption, "Type", 45)
        .DefaultPosition(100)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{2}$")
        .CreateColumn();

      // Uppercase letters only plus digits and punctuation, 0 to 35 characters, so an empty
      // identification number still matches.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationBorderTransportMeansGridBuilderIdentificationNumberColumnCaption, "IdentificationNumber", 120)
        .DefaultPosition(200)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}$")
        .CreateColumn();

      // Exactly two uppercase letters.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationBorderTransportMeansGridBuilderNationalityColumnCaption, "Nationality", 70)
       .DefaultPosition(300)
       .DefaultVisible(true)
       .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z]{2}$")
       .CreateColumn();

      // Unlike IdentificationNumber, this mask accepts lowercase letters. It allows 0 to 17
      // characters, so an empty value matches.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationBorderTransportMeansGridBuilderConveyanceRefNumberColumnCaption, "ConveyanceReferenceNumber", 180)
      .DefaultPosition(400)
      .DefaultVisible(true)
      .Mask(CYRETIXMaskType.RegularExpression, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,17}$")
      .CreateColumn();
    }

    protected override void ConfigureGridSettings()
    {

      // Every option is false here, including AllowBestFitOptions, which the single-column
      // builders leave on.
      GridViewAdapter.AllowMultipleRowSelect = false;
      GridViewAdapter.ShowBorder = false;
      GridViewAdapter.ShowRecordIndicator = false;
      GridViewAdapter.ReadOnly = false;
      GridViewAdapter.AllowColumnFiltering = false;
      GridViewAdapter.AllowBestFitOptions = false;
      GridViewAdapter.AllowColumnCustomisation = false;
      GridViewAdapter.AllowSort = false;
      GridViewAdapter.AllowCustomisationSaving = false;
      GridViewAdapter.AllowGroupBy = false;
    }
  }
}
