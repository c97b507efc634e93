namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Core.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    /// <summary>
    /// A Grid Builder class for the ChargeCode Grid.
    /// This simple grid only displays a Code and a Description.
    /// </summary>
    public class SequoiaChargeCodeLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Configure the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Code
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderCodeColumnCaption, Utilities.GetMemberName<IJobCostingChargeCodeLookup>(x => x.Code), 70)
                               .DefaultPosition(0)
                               .CreateColumn();

            // Description
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderNameColumnCaption, Utilities.GetMemberName<IJobCostingChargeCodeLookup>(x => x.Description), 200)
            .DefaultPosition(10)
            .CreateColumn();
        }

        /// <summary>
        /// Configure the grid settings.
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
