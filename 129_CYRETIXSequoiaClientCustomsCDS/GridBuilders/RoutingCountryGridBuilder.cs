/*
 * Builds an editable one-column grid of RoutingCountryViewObject rows, each holding a country
 * code. The single column masks entry to exactly two capital letters. ConfigureGridSettings leaves
 * sort, filter and grouping off but allows best-fit.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Responsible for providing data grid properties, columns and formatting for the routing countries datagird
    /// </summary>
    public class RoutingCountryGridBuilder : SequoiaEntityGridBuilderBase<RoutingCountryViewObject>
    {
        protected override void ConfigureColumns()
        {
            // The pattern takes exactly two capitals, such as "GB". "gb", "G" and "GBR" are
            // refused, so three-letter codes do not fit.
            GridViewAdapter
                .AddColumn(Resources.RoutingCountryGridBuilderCountryCodeColumnCaption,
                    Utilities.GetMemberName<RoutingCountryViewObject>(x => x.CountryCode),
                    columnWidth: 30)
                .DefaultPosition(100).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z]{2}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // Editable with single-row selection. These settings match the seal, simplified
            // taxline and additional information grids flag for flag.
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
