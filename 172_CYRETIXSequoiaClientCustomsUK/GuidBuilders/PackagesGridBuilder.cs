/*
 * Defines the editable grid of packages, with three columns keyed by Package property names. The
 * package kind column uses PackageKindRepositoryHandler, which is built without a Unity container.
 * Marks and number of packages are free text limited by regular-expression masks. No lookup-edit
 * settings are used, so this builder needs nothing set up before ConfigureColumns runs.
 */
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class PackagesGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            var item = EntityPropertyDescriptors.Package;

            // The handler is created with no arguments, unlike the container-based handlers in the
            // item grids.
            GridViewAdapter.AddColumn(Resources.PackagePackageKindColumnCaption, item.PackageKind.Name, 50)
                .DefaultPosition(0)
                .ReadOnly(false)
                .Repository(new PackageKindRepositoryHandler())
                .CreateColumn();

            // Marks accept both upper and lower case, plus digits, spaces and listed punctuation,
            // from 1 to 42 characters. "Box 1/3" passes and an empty cell fails.
            GridViewAdapter.AddColumn(Resources.PackageMarksColumnCaption, item.Marks.Name, 170)
               .DefaultPosition(10)
               .ReadOnly(false)
               .Mask(CYRETIXMaskType.RegEx, @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,42}$")
               .CreateColumn();

            // Only one to five digits are allowed, so the count runs from 0 to 99999 with no sign
            // or decimals. "120" passes, while "1.5", "-1" and "100000" fail.
            GridViewAdapter.AddColumn(Resources.PackageNumberOfPackagesColumnCaption, item.NumberOfPackages.Name, 70)
               .DefaultPosition(20)
               .ReadOnly(false)
               .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,5}$")
               .CreateColumn();
        }

        /// <summary>
        /// Editing stays on. Sorting, grouping, filtering, customisation, multi-select and best-fit
        /// are off, and AllowNewRowOnDownArrow is on.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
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
