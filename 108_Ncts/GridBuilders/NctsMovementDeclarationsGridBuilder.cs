/*
 * Builds the read-only list grid of NCTS declaration movements over NctsListViewObject rows.
 * Directly bound columns get their field names from lambdas passed to GetMemberName. Consignor,
 * consignee, status, both countries of the route, transport country and transport mode use made-up
 * unbound names filled by movement data converters. Transport identity, country and mode start
 * hidden without a position, while the visible columns follow positions 10 through 1100.
 * ConfigureGridSettings then makes the grid read-only.
 */
using CYRETIX.Sequoia.Client.Ncts.DataConverters;
using CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
   using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
   using Infrastructure.DevForce.GridBuilder;

   /// <summary>
   /// Uses the same columns, positions, masks and grid settings as NctsMovementArrivalsGridBuilder,
   /// kept as its own class.
   /// </summary>
   public class NctsMovementDeclarationsGridBuilder : GridBuilderBase
   {
      /// <summary>
      /// Names starting with "Unbound" match no NctsListViewObject member, so each of those columns
      /// shows only what its converter passed to UnboundConverter returns.
      /// </summary>
      protected override void ConfigureColumns()
      {
         // Created-on uses the standard .NET "g" pattern, giving date and short time. Into-transit
         // and write-off dates use "d", giving the date alone. Potential guarantee amount uses
         // "N2", so 2500.5 shows as 2,500.50 in an English culture. The three transport columns
         // call DefaultVisible(false) and skip DefaultPosition.
         GridViewAdapter
            .AddColumn(Resources.CreatedOnCaption, CYRETIX.Common.Utilities.GetMemberName<NctsListViewObject>(x => x.CreatedOn), 115)
            .DefaultPosition(10)
            .Mask(CYRETIXMaskType.DateTime, "g")
            .ReadOnly(true)
            .CreateColumn()

            .AddColumn(Resources.MrnColumnCaption, CYRETIX.Common.Utilities.GetMemberName<NctsListViewObject>(x => x.MovementReference), 110)
            .DefaultPosition(100)
            .ReadOnly(true)
            .CreateColumn()

            .AddColumn(Resources.LrnColumnCaption, CYRETIX.Common.Utilities.GetMemberName<NctsListViewObject>(x => x.LocalReference), 110)
            .DefaultPosition(200)
            .ReadOnly(true)
            .CreateColumn()

            .AddColumn(Resources.ConsignorColumnCaption, "UnboundMovementListGridConsignorColumn", 150)
            .DefaultPosition(300)
            .UnboundConverter(new MovementConsignorDataConverter())
            .CreateColumn()

            .AddColumn(Resources.ConsingeeColumnCaption, "UnboundMovementListGridConsigneeColumn", 150)
            .DefaultPosition(400)
            .UnboundConverter(new MovementConsigneeDataConverter())
            .CreateColumn()

            .AddColumn(Resources.StatusCaption, "UnboundMovementListGridStatusColumn", 250)
            .DefaultPosition(500)
            .UnboundConverter(new MovementStatusDataConverter())
            .CreateColumn()

            .AddColumn(Resources.CountryOfDispatchCaption, "UnboundMovementListGridDispatchColumn", 150)
            .DefaultPosition(600)
            .UnboundConverter(new MovementDispatchCountryDataConverter())
            .CreateColumn()

            .AddColumn(Resources.CountryOfDestinationCaption, "UnboundMovementListGridDestinationColumn", 150)
            .DefaultPosition(700)
            .UnboundConverter(new MovementDestinationCountryDataConverter())
            .CreateColumn()

            .AddColumn(Resources.TransportIdCaption, CYRETIX.Common.Utilities.GetMemberName<NctsListViewObject>(x => x.TransportIdentity), 100)
            .DefaultVisible(false)
            .ReadOnly(true)
            .CreateColumn()

            .AddColumn(Resources.TransportCountryCaption, "UnboundMovementListGridTransportCountryColumn", 150)
            .DefaultVisible(false)
            .UnboundConverter(new MovementTransportCountryDataConverter())
            .CreateColumn()

            .AddColumn(Resources.TransportModeCaption, "UnboundMovementListGridTransportModeColumn", 150)
            .DefaultVisible(false)
            .UnboundConverter(new MovementTransportModeDataConverter())
            .CreateColumn()

            .AddColumn(Resources.NctsMovementTypeDescriptionCaption, CYRETIX.Common.Utilities.GetMemberName<NctsListViewObject>(x => x.MovementTypeDescription), 80)
            .DefaultPosition(800)
            .DefaultVisible(true)
            .ReadOnly(true)
            .CreateColumn()

            .AddColumn(Resources.IntoTransitDateColumnCaption, CYRETIX.Common.Utilities.GetMemberName<NctsListViewObject>(x => x.IntoTransitDate), 105)
            .DefaultPosition(900)
            .DefaultVisible(true)
            .Mask(CYRETIXMaskType.DateTime, "d")
            .ReadOnly(true)
            .CreateColumn()

            .AddColumn(Resources.WriteOffDateColumnCaption, CYRETIX.Common.Utilities.GetMemberName<NctsListViewObject>(x => x.WriteOffDate), 105)
            .DefaultPosition(1000)
            .DefaultVisible(true)
            .Mask(CYRETIXMaskType.DateTime, "d")
            .ReadOnly(true)
            .CreateColumn()

            .AddColumn(Resources.PotentialGuaranteeAmountColumnCaption, CYRETIX.Common.Utilities.GetMemberName<NctsListViewObject>(x => x.PotentialGuaranteeAmount), 160)
            .DefaultPosition(1100)
            .DefaultVisible(true)
            .Mask(CYRETIXMaskType.Numeric, "N2")
            .ReadOnly(true)
            .CreateColumn();
      }

      protected override void ConfigureGridSettings()
      {
         // This is a read-only, single-selection list without a border or best-fit options.
         // Sorting, grouping and filtering are left unset here.
         GridViewAdapter.AllowMultipleRowSelect = false;
         GridViewAdapter.ShowBorder = false;
         GridViewAdapter.ReadOnly = true;
         GridViewAdapter.AllowBestFitOptions = false;
      }
   }
}
