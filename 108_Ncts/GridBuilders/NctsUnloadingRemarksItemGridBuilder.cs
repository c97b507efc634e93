/*
 * Builds a read-only grid listing the discrepancy items of NCTS unloading remarks, showing the
 * item number and the goods description bound through the NctsUnloadingRemarksDiscrepancy
 * descriptor. Unlike the other NCTS grids here, it lets the user customise columns. It still
 * blocks sorting, filtering, grouping, best-fit and multi-row selection.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    /// <summary>
    /// Grid builder for the Items within the unloading remarks.
    /// </summary>
    public class NctsUnloadingRemarksItemGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configure the grid columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            NctsUnloadingRemarksDiscrepancyPropertyDescriptor nctsUnloadingRemarksDiscrepancy = EntityPropertyDescriptors.NctsUnloadingRemarksDiscrepancy;
            // The item number column has no mask or read-only flag of its own; editing is blocked
            // by the grid-wide ReadOnly setting below.
            GridViewAdapter.AddColumn(Resources.DeclarationItemNumberColumnCaption, nctsUnloadingRemarksDiscrepancy.ItemNumber.Name, 50)
                .DefaultPosition(0)               
                .CreateColumn();

            // The description mask allows any 1 to 280 characters.
            GridViewAdapter.AddColumn(Resources.GoodsDescriptionColumnCaption, nctsUnloadingRemarksDiscrepancy.GoodsDescription.Name, 325)
                .Mask(CYRETIXMaskType.RegEx, "^.{1,280}$")
                .DefaultPosition(20)
                .CreateColumn();
        }

        /// <summary>
        /// Configure the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.ShowBorder = true;
            // Column customisation is enabled here, unlike in the seal and declaration grids.
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;            
        }
    }
}
