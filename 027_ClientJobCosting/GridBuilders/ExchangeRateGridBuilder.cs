/*
 * Lays out the read-only list of exchange rates: code, description, a currency column and validity
 * dates, with sorting and saved column customisation enabled. Four columns take their field name
 * from an IExchangeRate property through GetMemberName. The currency column instead carries a
 * plain string key and gets its value through a data converter.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Client.JobCosting.DataConverters;
using PublicResources = CYRETIX.Sequoia.Client.JobCosting.Properties.Resources;

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    public class ExchangeRateGridBuilder :
        CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.SequoiaEntityGridBuilderBase
    {
        #region SequoiaEntityGridBuilderBase Members

        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(
                    PublicResources.ExchangeRateGridBuilderCodeColumnCaption,
                    Utilities.GetMemberName<IExchangeRate>(x => x.RateCode),
                    120)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResources.ExchangeRateGridBuilderDescriptionColumnCaption,
                    Utilities.GetMemberName<IExchangeRate>(x => x.Description),
                    180)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            // The field name "UnboundRemovalDate" is a string literal, not a member selected from
            // IExchangeRate. The value the column shows is supplied through
            // JobCostingExchangeRateCurrencyDataConverter, attached below with UnboundConverter.
            this.GridViewAdapter.AddColumn(
                    PublicResources.ExchangeRateGridBuilderCurrencyColumnCaption,
                    "UnboundRemovalDate",
                    200)
                .DefaultPosition(300)
                .UnboundConverter(new JobCostingExchangeRateCurrencyDataConverter())
                .DefaultVisible(true)
                .CreateColumn();

            // No mask is set on either date column here, unlike the editor grid and the payment
            // terms list, which both use the "d" pattern.
            this.GridViewAdapter.AddColumn(
                    PublicResources.ExchangeRateGridBuilderValidFromColumnCaption,
                    Utilities.GetMemberName<IExchangeRate>(x => x.ValidFrom),
                    100)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResources.ExchangeRateGridBuilderValidToColumnCaption,
                    Utilities.GetMemberName<IExchangeRate>(x => x.ValidTo),
                    100)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // This URI differs from the one set in ExchangeRateEditorGridBuilder, so the list and
            // the editor name separate context menus.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://ExchangeRateContextMenu";
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
            this.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
