/*
 * Lays out a read-only grid of VAT codes bound to IVatCode members. The columns show the code,
 * description, accounts code and validity dates, in that default order. Rows can be viewed, sorted
 * and have their column layout customised and saved, but cannot be edited or grouped. A context
 * menu is registered under VatCodeContextMenu.
 */
#region Directives

using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Common;

#endregion

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    public class VatCodeGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Protected Methods

        /// <summary>
        /// Here the validity dates get no date mask and no alignment. No column sets its own
        /// ReadOnly, so editing is governed only by the grid-wide setting.
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter
                .AddColumn(Resources.VatCodeGridBuilderCodeColumnCaption, Utilities.GetMemberName<IVatCode>(x => x.Code), 120)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter
                .AddColumn(Resources.VatCodeGridBuilderDescriptionColumnCaption, Utilities.GetMemberName<IVatCode>(x => x.Description), 180)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter
                .AddColumn(Resources.VatCodeGridBuilderAccountsCodeColumnCaption, Utilities.GetMemberName<IVatCode>(x => x.AccountsCode), 120)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter
                .AddColumn(Resources.VatCodeGridBuilderValidFromColumnCaption, Utilities.GetMemberName<IVatCode>(x => x.ValidFrom), 100)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();
            GridViewAdapter
                .AddColumn(Resources.VatCodeGridBuilderValidToColumnCaption, Utilities.GetMemberName<IVatCode>(x => x.ValidTo), 100)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// ReadOnly true blocks editing in every cell. Column customisation is enabled and the
        /// resulting layout is saved, while best-fit options and grouping are off.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ContextMenuUri = @"contextMenu://VatCodeContextMenu";
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = true;
            GridViewAdapter.AllowGroupBy = false;
        }

        #endregion Protected Methods
    }
}
