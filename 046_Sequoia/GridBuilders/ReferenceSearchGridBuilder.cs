/*
 * Configures a grid for search results that lists the Reference, Description and Comments of
 * ISearchProviderResult at positions 10, 20 and 30. All three columns are given the same numeric
 * argument, 70. The settings keep the grid read-only with single-row selection. Unlike the lookup
 * grids, best-fit options, column customisation and customisation saving are turned on.
 */
namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Core.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;

    public class ReferenceSearchGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Keys come from GetMemberName over ISearchProviderResult, so the columns stay tied to
            // that interface's property names.
            this.GridViewAdapter.AddColumn(Resources.ReferenceSearchGridBuilderReferenceColumn,
                                           Utilities.GetMemberName<ISearchProviderResult>(x => x.Reference), 70)
                                           .DefaultPosition(10)
                                           .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ReferenceSearchGridBuilderDescriptionColumn,
                                           Utilities.GetMemberName<ISearchProviderResult>(x => x.Description), 70)
                                           .DefaultPosition(20)
                                           .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ReferenceSearchGridBuilderCommentsColumn,
                                           Utilities.GetMemberName<ISearchProviderResult>(x => x.Comments), 70)
                                           .DefaultPosition(30)
                                           .CreateColumn();
        }

        /// <summary>
        /// Nine flags are set here. Grouping, filter editing, column filtering, context menus and
        /// multi-row selection are off.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowFilterEditing = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            // Best-fit options are set to true here, where the other read-only lookup builders in
            // this namespace set them to false.
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.DisableContextMenus = true;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            // Customisation saving and column customisation are both true, so any column changes
            // users make are allowed and saving them is not disabled.
            this.GridViewAdapter.AllowCustomisationSaving = true;
            this.GridViewAdapter.AllowColumnCustomisation = true;
        }
    }
}
