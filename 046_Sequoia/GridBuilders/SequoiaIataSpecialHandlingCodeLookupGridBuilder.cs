namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Core.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    /// <summary>
    /// A Grid Builder class for the IataSpecialHandlingCode Grid.
    /// This simple grid only displays a Code and a Description.
    /// </summary>
    public class SequoiaIataSpecialHandlingCodeLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Configure the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Code
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderCodeColumnCaption, Utilities.GetMemberName<IIataSpecialHandlingCodeLookup>(x => x.Code), 75)
                               .DefaultPosition(0)
                               .CreateColumn();

            // Description
            GridViewAdapter.AddColumn(Resources.LookupGridBuilderDescriptionColumnCaption, Utilities.GetMemberName<IIataSpecialHandlingCodeLookup>(x => x.Description), 300)
            .DefaultPosition(10)
            .CreateColumn();
        }

        /// <summary>
        /// Configure the grid settings.
        /// </summary>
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
