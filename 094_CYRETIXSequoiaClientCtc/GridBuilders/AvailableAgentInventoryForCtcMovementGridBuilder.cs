/*
 * Sets up the grid for picking available inventory rows: one editable tick column bound to
 * IsSelected, followed by six read-only columns showing shed and airport, master and house air
 * waybill, split reference, origin and destination. ConfigureColumns declares each column through
 * the adapter's fluent chain, which ends in CreateColumn. ConfigureGridSettings fixes how the grid
 * behaves. Users can select several rows, filter, sort, group and best-fit columns, but cannot
 * customise columns or save a layout.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ctc.Properties;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class AvailableAgentInventoryForCtcMovementGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The tick column has no caption and a width of 30. It is the only column here
            // declared with ReadOnly(false), so it is the one a user can change.
            GridViewAdapter
                .AddColumn(string.Empty, "IsSelected", 30)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .ReadOnly(false)
                .CreateColumn();

            // Every column from here on is read-only and bound to a display property.
            // DefaultPosition rises by 100 per column, from 200 up to 700, so a column inserted
            // between two others needs a value between theirs.
            GridViewAdapter
                .AddColumn(Resources.AvailableAgentInventoryForCtcMovementGridBuilderShedColumnCaption, "ShedAndAirportDisplayValue", 100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.AvailableAgentInventoryForCtcMovementGridBuilderMasterAirWaybillColumnCaption, "AirWaybillPrefixAndMasterDisplayValue", 100)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.AvailableAgentInventoryForCtcMovementGridBuilderHouseAirWaybillColumnCaption, "AirWaybillHouse", 100)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.AvailableAgentInventoryForCtcMovementGridBuilderSplitColumnCaption, "AirWaybillSplitReference", 100)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.AvailableAgentInventoryForCtcMovementGridBuilderOriginColumnCaption, "Origin", 100)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.AvailableAgentInventoryForCtcMovementGridBuilderDestinationColumnCaption, "Destination", 100)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Multiple selection goes with the tick column, so several inventory rows can be
            // chosen in one pass.
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            // The grid as a whole stays editable. Each column's own ReadOnly flag then decides
            // which cells accept input, and here that is only IsSelected.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = true;
            // Column customisation and customisation saving are both off, so the column set and
            // order come only from ConfigureColumns.
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = true;
        }
    }
}
