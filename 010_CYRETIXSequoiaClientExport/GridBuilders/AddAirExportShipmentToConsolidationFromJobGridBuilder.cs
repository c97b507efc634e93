/*
 * Configures a read-only grid of consolidation rows in which one row can be selected at a time.
 * ConfigureColumns adds seven columns and ConfigureGridSettings sets the grid's behaviour flags,
 * both as overrides of GridBuilderBase hooks. Six columns are bound to consolidation properties
 * whose names come from EntityPropertyDescriptors, and the flight details column is unbound, with
 * its value produced by a converter.
 */
using System.ComponentModel;
using System.Resources;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    class AddAirExportShipmentToConsolidationFromJobGridBuilder : GridBuilderBase
    {

        #region Methods

        protected override void ConfigureColumns( )
        {
            // Field names are read from the descriptor's properties instead of being written as
            // string literals, so each bound column follows the entity property it refers to. The
            // DefaultPosition values rise in steps of 100, from 100 to 700, in declaration order.
            EntityPropertyDescriptors.ConsolidationPropertyDescriptor consolidationDescriptor = EntityPropertyDescriptors.Consolidation;

            // Consolidation
            GridViewAdapter.AddColumn(Properties.Resources.ConsolidationConsolReferenceGridColumnCaption, consolidationDescriptor.ConsolidationReference.Name, 100)
                   .DefaultPosition( 100 )
                   .CreateColumn( );
            GridViewAdapter.AddColumn(Properties.Resources.ConsolidationListInternalRefCaption, consolidationDescriptor.InternalReference.Name, 120)
                   .DefaultPosition( 200 )
                   .CreateColumn( );
            GridViewAdapter.AddColumn(Properties.Resources.ConsolidationListMasterCaption, consolidationDescriptor.MasterDocument.Name, 100)
                   .DefaultPosition( 300 )
                   .CreateColumn( );
            GridViewAdapter.AddColumn(Properties.Resources.ConsolidationListHouseCaption, consolidationDescriptor.HouseDocument.Name, 100)
                   .DefaultPosition( 400 )
                   .CreateColumn( );
            // Origin and destination use the Name of the IataPortCode descriptor reached through
            // each UN location descriptor, not the Name of the location descriptor itself.
            GridViewAdapter.AddColumn(Properties.Resources.ConsolidationListOriginCaption, consolidationDescriptor.OriginUnLocation.IataPortCode.Name, 80)
                   .DefaultPosition( 500 )
                   .CreateColumn( );
            GridViewAdapter.AddColumn(Properties.Resources.ConsolidationListDestinationCaption, consolidationDescriptor.DestinationUnLocation.IataPortCode.Name, 80)
                   .DefaultPosition( 600 )
                   .CreateColumn( );
            // This field name is only a key for an unbound column, and
            // ConsolidationVoyageDetailsDataConverter supplies the value that is displayed.
            GridViewAdapter.AddColumn(Properties.Resources.FlightDetailsGridColumnCaption, "UnboundConsolidationListGridVoyageDetailsColumn", 120)
                   .DefaultPosition( 700 )
                   .UnboundConverter( new ConsolidationVoyageDetailsDataConverter() )
                   .CreateColumn( );
        }

        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected at a time, the grid has no border, and cells cannot be
            // edited.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;

            // Best-fit options and grouping are turned off, and unlike
            // AirConsolidationJobListGridBuilder and
            // ConsolidationAirExportShipmentListGridBuilder, this builder also turns off column
            // customisation.
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowColumnCustomisation = false;
        }

        #endregion
    }
}
