/*
 * Sets up a read-only grid of removal reports with four columns: printed flag, report date, piece
 * count and reprint flag. Each column is 50 wide and bound by a name from the RemovalReport
 * property descriptors. The settings allow single-row selection and turn off grouping, filter
 * editing and column filtering.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.TorroVik.Properties;

namespace CYRETIX.Sequoia.Client.TorroVik.GridBuilders
{
    public class RemovalReportGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Taking .Name from each descriptor keeps the bindings in step with the entity's
            // property names.
            EntityPropertyDescriptors.RemovalReportPropertyDescriptor prop = EntityPropertyDescriptors.RemovalReport;

            GridViewAdapter.AddColumn(Resources.HasBeenPrintedCaption, prop.HasBeenPrinted.Name, 50)
                .DefaultPosition(10).CreateColumn();
            GridViewAdapter.AddColumn(Resources.ReportDateCaption, prop.ReportDate.Name, 50)
                .DefaultPosition(20).CreateColumn();
            GridViewAdapter.AddColumn(Resources.NumberOfPiecesCaption, prop.NumberOfPieces.Name, 50)
                .DefaultPosition(30).CreateColumn();
            GridViewAdapter.AddColumn(Resources.IsReprintCaption, prop.IsReprint.Name, 50)
                .DefaultPosition(40).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            // Unlike the agent lookup grid, column filtering is off here as well, so neither
            // filter option the lookup offers is available in this grid.
            GridViewAdapter.AllowColumnFiltering = false;
        }
    }
}
