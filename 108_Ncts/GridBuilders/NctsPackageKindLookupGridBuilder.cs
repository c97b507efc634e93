/*
 * Sets up a read-only lookup grid for package kinds, with a narrow code column followed by a wider
 * description column, both bound by property names taken from the PackageKind entity descriptors.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    /// <summary>
    /// Grid builder for the package kind lookup grid
    /// </summary>
    public class NctsPackageKindLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            var packageKindPropertyDescriptor = BusinessObjectModel.EntityPropertyDescriptors.PackageKind;

            // The widths of 75 and 300 give the short code little room and leave most of the grid
            // to the description text.
            GridViewAdapter.AddColumn(Resources.PackageKindLookupCodeColumnCaption, packageKindPropertyDescriptor.Code.Name, 75)
                .DefaultPosition(0)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PackageKindLookupDescriptionColumnCaption, packageKindPropertyDescriptor.Description_.Name, 300)
                .DefaultPosition(10)
                .ReadOnly()
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Grouping, filter editing, column filtering, best-fit options and context menus are
            // switched off, and only one row can be selected, which leaves the grid as a plain
            // single-row pick list.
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
