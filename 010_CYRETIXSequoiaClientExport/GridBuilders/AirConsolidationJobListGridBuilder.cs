/*
 * Configures a read-only grid of FinaliseConsolidation.ConsolidationJobListDataRow items in which
 * one row can be selected at a time. ConfigureColumns adds an unbound image column for the job
 * state and six columns bound to row properties, and ConfigureGridSettings sets the grid's flags.
 * Both methods override hooks of GridBuilderBase.
 */
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Export.DataConverters;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    public class AirConsolidationJobListGridBuilder : GridBuilderBase
    {
        #region Methods

        /// <summary>
        /// Each bound field name is produced by Utilities.GetMemberName from a lambda over the row
        /// type, so renaming a row property without updating this grid fails at compile time
        /// instead of leaving a column unbound. The job state image column is declared second but
        /// gets DefaultPosition 5, which is below the shipment reference's 10 and the lowest value
        /// in the grid. That column has an empty caption and filtering turned off, and
        /// ConsolidationJobStateImageDataConverter supplies its image.
        /// </summary>
        protected override void ConfigureColumns()
        {
            //Shipment Reference
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationJobListShipmentReferenceColumnCaption,
                    CYRETIX.Common.Utilities.GetMemberName<FinaliseConsolidation.ConsolidationJobListDataRow>(x => x.ShipmentReference), 100)
                .DefaultPosition( 10 ).CreateColumn();

            // Job State
            GridViewAdapter.AddColumn(
                    string.Empty,
                    "UnboundJobStateImageColumn", 16)
                .DefaultPosition( 5 ).UnboundImageConverter( new ConsolidationJobStateImageDataConverter() )
                .AllowFilter( false )
                .CreateColumn();
            
            //House  Airwaybill
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationJobListHouseAirwaybillColumnCaption,
                    CYRETIX.Common.Utilities.GetMemberName<FinaliseConsolidation.ConsolidationJobListDataRow>(x => x.House), 100)
                .DefaultPosition(20)
                .CreateColumn(); 
            
            // Job Reference
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationJobListJobReferenceColumnCaption,
                    CYRETIX.Common.Utilities.GetMemberName<FinaliseConsolidation.ConsolidationJobListDataRow>(x => x.JobReference), 100)
                .DefaultPosition( 30 )
                .CreateColumn();

            // Declaration Ucr
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationJobListDeclarationUcrColumnCaption,
                    CYRETIX.Common.Utilities.GetMemberName<FinaliseConsolidation.ConsolidationJobListDataRow>(x => x.DeclarationUcr), 200)
                .DefaultPosition(40)
                .CreateColumn();

            // CT Status
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationJobListCtStatusColumnCaption,
                    CYRETIX.Common.Utilities.GetMemberName<FinaliseConsolidation.ConsolidationJobListDataRow>(x => x.CtStatus), 40)
                .DefaultPosition( 50 )
                .CreateColumn();

            // Consignment Status
            GridViewAdapter.AddColumn(
                    Resources.ConsolidationJobListConsignmentStatusColumnCaption,
                    CYRETIX.Common.Utilities.GetMemberName<FinaliseConsolidation.ConsolidationJobListDataRow>(x => x.ConsignmentStatus), 150)
                .DefaultPosition( 60 )
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // The grid is for viewing only: cells cannot be edited, only one row can be selected,
            // there is no border, and neither grouping nor best-fit options are available. Column
            // customisation is not set here.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowBestFitOptions = false;
        }

        #endregion
        
    }
}
