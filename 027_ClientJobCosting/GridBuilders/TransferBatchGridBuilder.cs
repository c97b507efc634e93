/*
 * Lays out the transfer batch grid: one column per TransferBatchRowViewObject member, plus an
 * unbound status icon column. Each column gets a caption from resources, a width, a default order
 * and its own read-only flag. Only the Include and Type columns are marked editable. Include uses
 * CheckEditRepository, so ticking a row publishes TransferBatchCheckChangedEvent on the aggregator
 * passed to the constructor. ConfigureGridSettings turns off filtering, grouping, column
 * customisation and multi-row selection, but keeps sorting and best-fit.
 */
#region Directives

using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.JobCosting.DataConverters;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Client.JobCosting.GridBuilders.Repositories;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Client.JobCosting.TransferBatch;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Common;
using DevExpress.Utils;

#endregion

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    public class TransferBatchGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Private Fields

        /// <summary>
        /// This aggregator is handed on to the Include column's CheckEditRepository; this class
        /// never publishes on it directly.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        #endregion Private Fields


        #region Constructors

        public TransferBatchGridBuilder(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        #endregion Constructors


        #region Protected Methods

        /// <summary>
        /// Each chain names the caption, bound field and width, sets options, and ends with
        /// CreateColumn. DefaultPosition values rise in declaration order: 100, 200, 250, 300, 350,
        /// 375, 400, then 500 to 1100 in steps of 100. Because of the uneven gaps, a new column can
        /// be given a value between two neighbours without renumbering the rest.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Include is the selection column. It is editable and uses a check-box repository
            // whose toggles publish TransferBatchCheckChangedEvent. Its caption is centred, and
            // sorting by this column is turned off.
            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderIncludeColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.Include), 60)
                           .DefaultPosition(100)
                           .DefaultVisible(true)
                           .ReadOnly(false)
                           .Repository(
                               new CheckEditRepository<TransferBatchCheckChangedEvent>(m_EventAggregator))
                            .SetCaptionAlignment(HorzAlignment.Center)
                            .AllowSort(false)
                           .CreateColumn();

            // This unbound column uses the literal field name UnboundTransferBatchStatus, with an
            // empty caption and width 16. TransferBatchStatusIconDataConverter supplies its image.
            // It cannot be edited, filtered or sorted.
            GridViewAdapter.AddColumn(string.Empty, @"UnboundTransferBatchStatus", 16)
                            .DefaultPosition(200)
                            .UnboundImageConverter(new TransferBatchStatusIconDataConverter())
                            .DefaultVisible(true)
                            .ReadOnly(true)
                            .AllowFilter(false)
                            .AllowSort(false)
                            .CreateColumn();

            // Type is marked editable, but unlike Include it is given no repository here. Both its
            // cells and its caption are centred.
            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderTypeColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.Type), 60)
                           .DefaultPosition(250)
                           .DefaultVisible(true)
                           .ReadOnly(false)
                           .SetHorizontalAlignment(HorzAlignment.Center)
                           .SetCaptionAlignment(HorzAlignment.Center)
                           .CreateColumn();
            
            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderAccountColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.Account), 150)
                           .DefaultPosition(300)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderJobReferenceColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.JobReference), 120)
                           .DefaultPosition(350)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderAccountsReferenceColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.AccountReference),
                                      120)
                           .DefaultPosition(375)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderChargeCodeColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.ChargeCode),
                                      120)
                           .DefaultPosition(400)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            // Nominal, TaxCode and Type are centred in both cell and caption. The two amount
            // columns use Far alignment, which right-aligns them in a left-to-right layout so the
            // figures line up.
            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderNominalColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.Nominal), 80)
                           .DefaultPosition(500)
                           .DefaultVisible(true)
                           .SetHorizontalAlignment(HorzAlignment.Center)
                           .SetCaptionAlignment(HorzAlignment.Center)
                           .ReadOnly(true)
                           .CreateColumn();

            // The date-time mask uses the short date pattern "d", so Date is shown without its
            // time part.
            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderDateColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.Date), 100)
                .DefaultPosition(600)
                .SetHorizontalAlignment(HorzAlignment.Center)
                .SetCaptionAlignment(HorzAlignment.Center)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            // NetAmount and VatAmount share width 100 and Far alignment; TaxCode sits between them
            // at position 800.
            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderNetAmountColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.NetAmount), 100)
                           .DefaultPosition(700)
                           .SetHorizontalAlignment(HorzAlignment.Far)
                           .SetCaptionAlignment(HorzAlignment.Far)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderTaxCodeColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.TaxCode), 100)
                           .DefaultPosition(800)
                           .SetHorizontalAlignment(HorzAlignment.Center)
                           .SetCaptionAlignment(HorzAlignment.Center)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderVatAmountColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.VatAmount), 100)
                           .DefaultPosition(900)
                           .SetHorizontalAlignment(HorzAlignment.Far)
                           .SetCaptionAlignment(HorzAlignment.Far)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderReferenceColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.Reference), 180)
                           .DefaultPosition(1000)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransferBatchGridBuilderDetailsColumnCaption,
                                      Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.Details), 180)
                           .DefaultPosition(1100)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();
        }


        /// <summary>
        /// The grid-wide ReadOnly is false so that Include and Type can be edited; every other
        /// column is locked with its own ReadOnly(true). Sorting is allowed at grid level, although
        /// Include and the status column switch it off for themselves.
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
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = true;
            GridViewAdapter.AllowGroupBy = false;
        }

        #endregion Protected Methods
    }
}
