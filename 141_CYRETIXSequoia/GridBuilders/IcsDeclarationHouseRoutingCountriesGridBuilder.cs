/*
 * Configures an editable one-column grid of routing countries for a house consignment, with
 * sorting, filtering, grouping and customisation disabled.
 */
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsDeclarationHouseRoutingCountriesGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Country must be exactly two uppercase letters; the mask matches the header-level
            // routing grid, and only the third argument differs (100 versus 50).
            GridViewAdapter.AddColumn(Resources.RoutingCountriesCountryCodeColumnCaption, "Country", 100)
                                    .DefaultPosition(0).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z]{2}$").CreateColumn();
        }

        /// <summary>
        /// Editing is on while layout changes are off.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
