/*
 * Builds a read-only lookup grid listing guarantee types, with a code column followed by a
 * description column. Both columns and the grid itself are read-only. Grouping, filtering, filter
 * editing, best-fit, context menus and multi-row selection are switched off, so the grid serves
 * only to pick one row.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    /// <summary>
    /// Grid builder displaying the available types of guarantees.
    /// </summary>
    public class NctsGuaranteeTypeLookupGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            NctsGuaranteeTypePropertyDescriptor nctsGuaranteeTypePropertyDescriptor = EntityPropertyDescriptors.NctsGuaranteeType;

            GridViewAdapter.AddColumn(Resources.NctsGuaranteeTypeLookupCodeColumnCaption, nctsGuaranteeTypePropertyDescriptor.NctsGuaranteeTypeCode.Name, 75)
                .DefaultPosition(0)
                .ReadOnly(true)
                .CreateColumn();

            // DefaultPosition 10 places the description after the code column, which sits at 0.
            GridViewAdapter.AddColumn(Resources.NctsGuaranteeTypeLookupDescriptionColumnCaption, nctsGuaranteeTypePropertyDescriptor.Name_.Name, 300)
                .DefaultPosition(10)
                .ReadOnly(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {            
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // Unlike the editable NCTS grids, this one also disables context menus and filter
            // editing. It does not set AllowSort or AllowColumnCustomisation, so those keep
            // whatever value they already had.
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
