/*
 * Configures the editable packages grid of a movement with three columns: package kind, marks and
 * number of packages, each named from the NctsPackage entity descriptors. Package kind is edited
 * through PackageKindRepositoryHandler. The other two columns use regular-expression masks to
 * restrict what can be entered.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    /// <summary>
    /// Grid builder for the packages grid within a movement
    /// </summary>
    public class NctsPackagesGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            var packagePropertyDescriptor = BusinessObjectModel.EntityPropertyDescriptors.NctsPackage;

            GridViewAdapter.AddColumn(Resources.PackagePackageKindColumnCaption, packagePropertyDescriptor.PackageKind.Name, 50)
                .DefaultPosition(0)
                .ReadOnly(false)
                .Repository(new PackageKindRepositoryHandler())
                .CreateColumn();

            // Marks must be 1 to 42 characters, each an upper-case letter, a digit or a space. "AB
            // 12" matches, while "ab" or an empty value does not.
            GridViewAdapter.AddColumn(Resources.PackageMarksColumnCaption, packagePropertyDescriptor.Marks.Name, 200)
                .DefaultPosition(10)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 ]{1,42}$")
                .CreateColumn();

            // Only one to five digits match, so the largest count is 99999. A sign, a decimal
            // point or a sixth digit does not match the mask.
            GridViewAdapter.AddColumn(Resources.PackageNumberOfPackagesColumnCaption, packagePropertyDescriptor.NumberOfPackages.Name, 140)
                .DefaultPosition(20)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,5}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Sorting, grouping, filtering and column customisation are off, so rows stay in the
            // order of the bound data. AllowNewRowOnDownArrow lets the user add a package row by
            // pressing the down arrow.
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
