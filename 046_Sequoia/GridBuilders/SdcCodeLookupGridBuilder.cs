/*
 * Defines the read-only lookup grid for SDC codes with three columns: code at width 70, title at
 * 150 and description at 300. They sit at positions 0, 10 and 20. The grid settings turn off
 * grouping, filtering, best fit, context menus and multi-select.
 */
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	public class SdcCodeLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            SdcCodePropertyDescriptor sdcCode = EntityPropertyDescriptors.SdcCode;
            // None of these chains calls DefaultVisible, so each column's initial visibility is
            // whatever CreateColumn applies when it is not set.
            GridViewAdapter.AddColumn(Resources.LookupSdcCodeColumnCaption, sdcCode.Code.Name, 70)
                .DefaultPosition(0)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.LookupSdcTitleColumnCaption, sdcCode.Title.Name, 150)
                .DefaultPosition(10)
                .CreateColumn();

            // The description gets the widest column because it holds the longest text; the steps
            // of ten between positions leave room to insert columns.
            GridViewAdapter.AddColumn(Resources.LookupSdcDescriptionColumnCaption, sdcCode.Description_.Name, 300)
                .DefaultPosition(20)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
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
