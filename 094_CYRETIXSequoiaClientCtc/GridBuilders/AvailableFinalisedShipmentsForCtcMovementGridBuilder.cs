/*
 * Sets up a multi-select grid of finalised shipments: an editable selection column plus six
 * read-only columns for shipment type, master, house, vehicle or vessel, origin and destination.
 * ConfigureColumns adds the columns through GridViewAdapter and ConfigureGridSettings sets the
 * grid-wide flags, both as overrides of SequoiaEntityGridBuilderBase hooks.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;

using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
  public class AvailableFinalisedShipmentsForCtcMovementGridBuilder
    : SequoiaEntityGridBuilderBase
  {
    protected override void ConfigureColumns()
    {
      // IsSelected, with no caption, is the only column left ReadOnly(false). The other six are
      // all marked ReadOnly(true).
      GridViewAdapter.AddColumn(string.Empty, "IsSelected", 30)
        .DefaultPosition(100)
        .DefaultVisible(true)
        .ReadOnly(false)
        .CreateColumn();
      // Positions run from 200 to 700 in steps of 100. Unlike the consolidation picker, there is
      // no InternalReference column, so VehicleVessel sits at 500 rather than 600.
      GridViewAdapter.AddColumn(Resources.AvailableFinalisedShipmentsForCtcMovementGridBuilderShipmentTypeColumnCaption, "ShipmentType", 100)
        .DefaultPosition(200)
        .DefaultVisible(true)
        .ReadOnly(true)
        .CreateColumn();
      GridViewAdapter.AddColumn(Resources.AvailableFinalisedShipmentsForCtcMovementGridBuilderMasterColumnCaption, "Master", 100)
        .DefaultPosition(300)
        .DefaultVisible(true)
        .ReadOnly(true)
        .CreateColumn();
      GridViewAdapter.AddColumn(Resources.AvailableFinalisedShipmentsForCtcMovementGridBuilderHouseColumnCaption, "House", 100)
        .DefaultPosition(400)
        .DefaultVisible(true)
        .ReadOnly(true)
        .CreateColumn();
      GridViewAdapter.AddColumn(Resources.AvailableFinalisedShipmentsForCtcMovementGridBuilderVehicleVesselColumnCaption, "VehicleVessel", 100)
        .DefaultPosition(500)
        .DefaultVisible(true)
        .ReadOnly(true)
        .CreateColumn();
      GridViewAdapter.AddColumn(Resources.AvailableFinalisedShipmentsForCtcMovementGridBuilderOriginColumnCaption, "Origin", 100)
        .DefaultPosition(600)
        .DefaultVisible(true)
        .ReadOnly(true)
        .CreateColumn();
      GridViewAdapter.AddColumn(Resources.AvailableFinalisedShipmentsForCtcMovementGridBuilderDestinationColumnCaption, "Destination", 100)
        .DefaultPosition(700)
        .DefaultVisible(true)
        .ReadOnly(true)
        .CreateColumn();
    }

    protected override void ConfigureGridSettings()
    {
      // Multiple-row selection supports ticking several shipments. Filtering, sorting and grouping
      // are allowed, but column customisation is not and nothing is saved.
      GridViewAdapter.AllowMultipleRowSelect = true;
      GridViewAdapter.ShowBorder = true;
      GridViewAdapter.ShowRecordIndicator = false;
      GridViewAdapter.ReadOnly = false;
      GridViewAdapter.AllowColumnFiltering = true;
      GridViewAdapter.AllowBestFitOptions = true;
      GridViewAdapter.AllowColumnCustomisation = false;
      GridViewAdapter.AllowSort = true;
      GridViewAdapter.AllowCustomisationSaving = false;
      GridViewAdapter.AllowGroupBy = true;
    }
  }
}
