/*
 * Configures the grid used to pick accounts. It shows three IAccount properties: short code, name
 * and EORI. ConfigureColumns adds each one with an explicit DefaultVisible(true) call.
 * ConfigureGridSettings makes the grid read-only and turns off grouping, filtering, best-fit
 * options, context menus and multi-row selection.
 */
namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Core.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

    public class LookupMultipleAccountGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Positions 100, 200 and 300 order the columns short code, name, EORI from left to
            // right. The steps of 100 leave room to add a column between any two existing ones
            // without renumbering.
            this.GridViewAdapter.AddColumn(Resources.LookupMultipleAccountGridBuilderShortCodeColumnCaption,
                                           Utilities.GetMemberName<IAccount>(x => x.ShortCode), 100)
                                           .DefaultPosition(100)
                                           .DefaultVisible(true)
                                           .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.LookupMultipleAccountGridBuilderNameColumnCaption,
                                           Utilities.GetMemberName<IAccount>(x => x.Name), 200)
                                           .DefaultPosition(200)
                                           .DefaultVisible(true)
                                           .CreateColumn();

            // EORI takes the smallest numeric argument, 75, against 100 for short code and 200 for
            // name.
            this.GridViewAdapter.AddColumn(Resources.LookupMultipleAccountGridBuilderEoriColumnCaption,
                                           Utilities.GetMemberName<IAccount>(x => x.Eori), 75)
                                           .DefaultPosition(300)
                                           .DefaultVisible(true)
                                           .CreateColumn();
        }

        /// <summary>
        /// The same seven flags, with the same values, appear in the other lookup builders in this
        /// namespace that derive from SequoiaEntityGridBuilderBase without sorting options.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowFilterEditing = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.DisableContextMenus = true;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
