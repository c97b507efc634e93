/*
 * Describes a read-only Country lookup grid with three columns (ChiefCode, IsoCode and
 * CountryName) and grid settings identical to the code lookup builders.
 */
#region

using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.BusinessObjectModel;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    /// <summary>
    /// The class represents the <see cref="Country"/> lookup grid builder
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DeclarationCountryLookupGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// The configure columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The Country descriptor provides the bound names. The name column uses the shared
            // LookupGridBuilderNameColumnCaption resource rather than a country-specific caption.
            CountryPropertyDescriptor propertyDescriptor = EntityPropertyDescriptors.Country;

            // Positions begin at 0 and step by 10. The two code columns get the same third
            // argument of 100, while the name column gets 200.
            GridViewAdapter.AddColumn(Resources.CountryLookupChiefCodeColumnName, propertyDescriptor.ChiefCode.Name, 100)
                .DefaultPosition(0)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CountryLookupCountryCodeColumnName, propertyDescriptor.IsoCode.Name, 100)
                .DefaultPosition(10)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.LookupGridBuilderNameColumnCaption, propertyDescriptor.CountryName.Name, 200)
                .DefaultPosition(20)
                .ReadOnly()
                .CreateColumn();
        }

        /// <summary>
        /// The configure grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Both the grid and its columns are read-only, and filter editing, column filtering,
            // grouping, best-fit, context menus and multi-row selection are all disabled.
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
