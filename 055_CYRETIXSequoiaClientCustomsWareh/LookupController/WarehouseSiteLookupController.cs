/*
 * Sets a stock record item's warehouse site short code from typed text, limited to sites under the
 * parent record's warehouse authorisation that are active at the current time. PerformLookup tries
 * a direct ShortCode prefix search and, unless exactly one site matches, falls back to the
 * inherited DoLookup with a ShortCode-or-Name search. Both query texts come from BuildSiteQuery. A
 * re-entry flag guards each pass, and StockRecordItemUpdated is raised after the short code is
 * written.
 */
using System;
using System.Linq;
using System.Text;

using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.LookupController
{
    public class WarehouseSiteLookupController: LookupSingleSequoiaEntityBase<IWarehouseSiteLookup>,IStockRecordItemLookupController
    {
        #region Construction
        public WarehouseSiteLookupController(ISequoiaEntityLookupService lookupService,
                                             ILookupDialogService lookupDialogService)
            : base(lookupService, lookupDialogService)
        {
        }
        #endregion

        #region Overides

        protected override string LookupTitle
        {
            get { return Resources.WarehouseSiteLookupTitle; }
        }

        protected override string LookupDescription
        {
            get { return Resources.WarehouseSiteLookupDescription; }
        }

        protected override string[] LookupFilterColumns
        {
            get { return new[] { "Name", "ShortCode" }; }
        }

        protected override string LookupGridBuilderName
        {
            get { return "grid://IWarehouseSiteLookupSequoiaEntityLookupGrid"; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Once the guard is passed, parent must not be null, because BuildSiteQuery reads its
        /// WarehouseAuthorisation.
        /// </summary>
        public void PerformLookup(string filter, StockRecordItemViewObject item, StockRecordViewObject parent)
        {
            if (m_Updating || item == null)
                return;

            // set the flag to prevent recursive updates
            m_Updating = true;

            try
            {
                IWarehouseSiteLookup result;

                if (string.IsNullOrEmpty(filter))
                {
                    result = DoLookup(filter, new SequoiaQuery(BuildSiteQuery(parent, SiteQuery.MultipleMatches)), true);

                    // An empty filter with no selection clears the short code to null, while a
                    // typed filter with no selection sets string.Empty below.
                    item.WarehouseSiteShortCode = result != null ? result.ShortCode : null;
                }
                else
                {
                    // The template from BuildSiteQuery still holds a {0} placeholder, filled here
                    // with the filter after its single quotes are doubled; unlike the owner
                    // lookup, the text is not upper-cased.
                    var singleMatchResult =
                        LookupService.Lookup(typeof(IWarehouseSiteLookup), new SequoiaQuery(string.Format(BuildSiteQuery(parent, SiteQuery.InitalSearch), filter.Replace("'", "''")))).Cast
                            <IWarehouseSiteLookup>().ToArray();

                    result = singleMatchResult.Count() == 1
                                 ? singleMatchResult.First()
                                 : DoLookup(filter, new SequoiaQuery(BuildSiteQuery(parent, SiteQuery.MultipleMatches)), true);

                    item.WarehouseSiteShortCode = result == null ? string.Empty : result.ShortCode;
                }

                RaiseStockRecordItemUpdated();
            }
            finally
            {
                m_Updating = false;
            }
        }

        /// <summary>
        /// Builds a query template in which only the authorisation and the current time are
        /// formatted in. The {0} in the ShortCode part is added with Append, so it survives for the
        /// caller to fill. For authorisation W1 and InitalSearch the result starts
        /// ([WarehouseAuthorisation] = 'W1' AND ([ShortCode] Like '{0}%')), followed by the
        /// active-date test.
        /// </summary>
        private string BuildSiteQuery(StockRecordViewObject stockRecord, SiteQuery queryType)
        {
            var builder = new StringBuilder();
            builder.AppendFormat("([WarehouseAuthorisation] = '{0}'",
                                 stockRecord.WarehouseAuthorisation);

            switch (queryType)
            {
                case SiteQuery.InitalSearch:
                    builder.Append(" AND ([ShortCode] Like '{0}%'))");
                    break;

                case SiteQuery.MultipleMatches:
                    builder.Append(" AND ([ShortCode] Like '%{0}%' OR [Name] Like '%{0}%'))");
                    break;
            }

            // A site counts as active when it started at or before now and either has no end date
            // or ends at or after now.
            builder.AppendFormat(" AND [ActiveFromDate] <= '{0}' AND ([ActiveToDate] Is Null OR [ActiveToDate] >= '{0}')",
                                 DateTime.Now);

            return builder.ToString();
        }

        #endregion

        /// <summary>
        /// InitalSearch matches ShortCode by prefix; MultipleMatches matches ShortCode or Name
        /// containing the text.
        /// </summary>
        private enum SiteQuery
        {
            InitalSearch,
            MultipleMatches
        }

        public event EventHandler StockRecordItemUpdated;

        private void RaiseStockRecordItemUpdated()
        {
            if (StockRecordItemUpdated != null)
                StockRecordItemUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Cleared in a finally block, so an exception during a lookup does not block later ones.
        /// </summary>
        private bool m_Updating;
    }
}
