/*
 * Sets up an editable three-column grid of transport means with masked type, identification number
 * and nationality. It uses a subset of the active border builder's masks, but with a stricter
 * identification number length.
 */
using System;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
  public class CtcDeclarationTransportMeansGridBuilder
    : SequoiaEntityGridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      // Exactly two digits.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationDepartureTransportMeansGridBuilderTypeColumnCaption, "Type", 45)
        .DefaultPosition(100)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegularExpression, "^[0-9]{2}$")
        .CreateColumn();

      // Uppercase letters only plus digits and punctuation, 1 to 35 characters. The active border
      // builder uses {0,35}, so an empty value matches there but not here.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationDepartureTransportMeansGridBuilderIdentificationNumberColumnCaption, "IdentificationNumber", 160)
        .DefaultPosition(200)
        .DefaultVisible(true)
        .Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,35}$")
        .CreateColumn();

      // Exactly two uppercase letters, the same mask as the routing country code.
      GridViewAdapter.AddColumn(Resources.CtcDeclarationDepartureTransportMeansGridBuilderNationalityColumnCaption, "Nationality", 70)
       .DefaultPosition(300)
       .DefaultVisible(true)
       .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z]{2}$")
       .CreateColumn();
    }

    protected override void ConfigureGridSettings()
    {
      // Unlike the active border builder, best-fit options stay on here; all other options are
      // off.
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
