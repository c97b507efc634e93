/*
 * Sets up the read-only grid that lists accounts data transfer batches, with columns bound to
 * AccountsDataTransferBatchListViewObject. ConfigureColumns and ConfigureGridSettings override
 * hooks of SequoiaEntityGridBuilderBase and work only through its inherited GridViewAdapter.
 * ConfigureColumns adds seven columns, each with a resource caption, a member name, a number, a
 * default position and default visibility. ConfigureGridSettings allows one selected row, sorting
 * and saved column layouts, and names the context menu.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    #region Using Directives

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.JobCosting.DataModel;
    using CYRETIX.Sequoia.Client.JobCosting.Properties;

    #endregion

    /// <summary>
    /// A concrete <see cref="SequoiaEntityGridBuilderBase"/>.
    /// </summary>
    public class AccountsDataTransferBatchListGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Override Methods

        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Each column is one fluent chain: AddColumn takes the caption, the member name and a
            // number (here 80), the calls after it set defaults, and CreateColumn ends the chain.
            // GetMemberName reads the name from the lambda, so renaming BatchReference on the view
            // object changes the binding or breaks the build; it never leaves a stale string
            // behind.
            this.GridViewAdapter.AddColumn(Resources.AccountsDataTransferBatchListGridBuilderBatchReferenceColumnName, Utilities.GetMemberName<AccountsDataTransferBatchListViewObject>(x => x.BatchReference), 80)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            // The caption resource is named State, but the bound member is BatchTransferStatus, so
            // caption keys and member names do not have to match.
            this.GridViewAdapter.AddColumn(Resources.AccountsDataTransferBatchListGridBuilderStateColumnName, Utilities.GetMemberName<AccountsDataTransferBatchListViewObject>(x => x.BatchTransferStatus), 150)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AccountsDataTransferBatchListGridBuilderTypeColumnName, Utilities.GetMemberName<AccountsDataTransferBatchListViewObject>(x => x.Type), 100)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AccountsDataTransferBatchListGridBuilderTransferFileColumnName, Utilities.GetMemberName<AccountsDataTransferBatchListViewObject>(x => x.Filename), 180)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            // This is the only masked column in the grid: CreatedOn uses the "g" pattern, which as
            // a .NET standard date/time format is the general date with a short time.
            this.GridViewAdapter.AddColumn(Resources.AccountsDataTransferBatchListGridBuilderCreatedOnColumnName, Utilities.GetMemberName<AccountsDataTransferBatchListViewObject>(x => x.CreatedOn), 140)
                .DefaultPosition(500)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AccountsDataTransferBatchListGridBuilderCreatedByColumnName, Utilities.GetMemberName<AccountsDataTransferBatchListViewObject>(x => x.CreatedByName), 140)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();

            // ModifiedBy is bound directly, while the created-by column above binds CreatedByName.
            this.GridViewAdapter.AddColumn(Resources.AccountsDataTransferBatchListGridBuilderModifiedByColumnName, Utilities.GetMemberName<AccountsDataTransferBatchListViewObject>(x => x.ModifiedBy), 140)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected and cells cannot be edited, so the grid only lists
            // batches.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // This context menu key reuses the builder's class name, while the two
            // outstanding-item builders use keys that end in ContextMenu.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://AccountsDataTransferBatchListGridBuilder";
            // Users may customise and sort the columns and have that layout saved, but grouping
            // and best-fit options stay off.
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
            this.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
