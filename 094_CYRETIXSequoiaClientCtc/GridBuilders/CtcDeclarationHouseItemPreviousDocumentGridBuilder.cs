/*
 * Sets up an editable grid of previous documents for a house item, with eight masked columns:
 * type, reference, goods item number, package type, package count, measurement unit and qualifier,
 * quantity and complement information. ConfigureColumns adds them through GridViewAdapter at
 * positions 100 to 800. ConfigureGridSettings switches every optional grid feature off, including
 * best-fit.
 */
using System;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
  public class CtcDeclarationHouseItemPreviousDocumentGridBuilder
    : SequoiaEntityGridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      // Exactly four uppercase letters or digits.
      GridViewAdapter.AddColumn(Resources.PreviousDocumentTypeColumnCaption, "Type", 40)
       .DefaultPosition(100)
       .DefaultVisible(true)
       .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{4}$")
       .CreateColumn();

      // 1 to 70 characters of letters of either case, digits, space and the listed punctuation, so
      // an empty reference fails the mask.
      GridViewAdapter.AddColumn(Resources.PreviousDocumentGridBuilderReferenceColumnCaption, "ReferenceNumber", 100)
        .DefaultPosition(200)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegularExpression, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,70}$")
        .CreateColumn();

      // 1 to 5 digits. Unlike the applicable item number grid's {0,5}, an empty value does not
      // match here.
      GridViewAdapter.AddColumn(Resources.PreviousDocumentGridBuilderGoodsItemNumberColumnCaption, "GoodsItemNumber", 90)
      .DefaultPosition(300)
      .DefaultVisible(true)
      .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{1,5}$")
      .CreateColumn();

      // Exactly two uppercase letters or digits.
      GridViewAdapter.AddColumn(Resources.PreviousDocumentGridBuilderPackageTypeColumnCaption, "PackageType", 80)
      .DefaultPosition(400)
      .DefaultVisible(true)
      .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9]{2}$")
      .CreateColumn();

      // 1 to 8 digits, e.g. "12345678" matches and "123456789" does not.
      GridViewAdapter.AddColumn(Resources.PreviousDocumentGridBuilderNumberOfPackagesColumnCaption, "NumberOfPackages", 75)
      .DefaultPosition(500)
      .DefaultVisible(true)
      .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{1,8}$")
      .CreateColumn();

      // 1 to 4 characters from the shared letter, digit and punctuation set.
      GridViewAdapter.AddColumn(Resources.PreviousDocumentGridBuilderMeasurementUnitAndQualifierColumnCaption, "MeasurementUnitAndQualifier", 125)
      .DefaultPosition(600)
      .DefaultVisible(true)
      .Mask(CYRETIXMaskType.RegularExpression, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,4}$")
      .CreateColumn();

      // The alternatives pair whole digits with decimal digits so that the two together never
      // exceed 16, from 16 whole digits with no point down to 10 whole digits with 6 decimals. For
      // example, "1234567890.123456" fits the last alternative.
      GridViewAdapter.AddColumn(Resources.PreviousDocumentGridBuilderQuantityColumnCaption, "Quantity", 110)
      .DefaultPosition(700)
      .DefaultVisible(true)
      .Mask(CYRETIXMaskType.RegularExpression, @"^[0-9]{0,16}|[0-9]{0,15}\.[0-9]|[0-9]{0,14}\.[0-9]{2}|[0-9]{0,13}\.[0-9]{3}|[0-9]{0,12}\.[0-9]{4}|[0-9]{0,11}\.[0-9]{5}|[0-9]{0,10}\.[0-9]{6}$")
      .CreateColumn();

      // 1 to 35 characters from the shared letter, digit and punctuation set.
      GridViewAdapter.AddColumn(Resources.PreviousDocumentGridBuilderComplementInformationColumnCaption, "ComplementInformation", 180)
      .DefaultPosition(800)
      .DefaultVisible(true)
      .Mask(CYRETIXMaskType.RegularExpression, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,35}$")
      .CreateColumn();
    }

    protected override void ConfigureGridSettings()
    {
      // All options are false, as in the active border transport means builder.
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
