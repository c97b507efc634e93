/*
 * Builds the read-only lookup grid for EU customs offices. It shows the office reference at width
 * 80 and the name at width 200, and locks the grid against editing, grouping, filtering, best fit,
 * context menus and multi-select.
 */
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	public class EuCustomsOfficeLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The descriptor's member names supply the binding strings, so each column follows the
            // entity's current property names.
            EuCustomsOfficePropertyDescriptor euCustomsOffice = EntityPropertyDescriptors.EuCustomsOffice;

            GridViewAdapter.AddColumn(
                Resources.EuCustomsOfficeOfficeReferenceColumnCaption, euCustomsOffice.CustomsOfficeReference.Name, 80)
                .DefaultPosition(0)
                .DefaultVisible()
                .CreateColumn();

            // Positions 0 and 10 put the reference before the name, and the gap of ten leaves room
            // to slot another column between them without renumbering.
            GridViewAdapter.AddColumn(
                Resources.EuCustomsOfficeNameColumnCaption, euCustomsOffice.Name_.Name, 200)
                .DefaultPosition(10)
                .DefaultVisible()
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Every flag is set here explicitly, so this lookup behaves the same whatever the base
            // builder's defaults are.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
