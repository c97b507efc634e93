/*
 * Resolves the stock owner of a stock record item from text typed by the user and copies the
 * chosen account onto the item's owner. PerformLookup first tries a direct prefix match on account
 * short codes. If that does not give exactly one account, it falls back to the inherited DoLookup,
 * whose title, description, filter columns and grid name come from the overrides here. The chosen
 * account is copied field by field into a StockPartyViewObject, with text cut to fixed lengths.
 * The m_Updating flag blocks re-entry, and StockRecordItemUpdated is raised at the end of each
 * pass that gets past the guard and does not throw.
 */
using System;
using System.Linq;

using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.LookupController
{
    public class StockOwnerLookupController:LookupSingleSequoiaEntityBase<IAccountLookup>, IStockRecordItemLookupController
    {
        /// <summary>
        /// Used only to create a new IStockParty entity when the item has no owner yet.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #region Construction
        public StockOwnerLookupController(ISequoiaEntityLookupService lookupService,
                                             ILookupDialogService lookupDialogService,
                                             IDomainEntitiesProvider domainEntitiesProvider)
            : base(lookupService, lookupDialogService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }
        #endregion

        #region Overides
        protected override string LookupTitle
        {
            get { return Resources.OwnerStockPartyLookupTitle; }
        }

        protected override string LookupDescription
        {
            get { return Resources.OwnerStockPartyLookupDescription; }
        }

        protected override string[] LookupFilterColumns
        {
            get { return new[] { "Name", "ShortCode", "Eori" }; }
        }

        protected override string LookupGridBuilderName
        {
            get { return "grid://PocoAccountLookupGrid"; }
        }
        #endregion

        #region Methods

        public void PerformLookup(string filter, StockRecordItemViewObject item, StockRecordViewObject parent)
        {
            // Returns without raising the event when a lookup is already running on this
            // controller or there is no item to fill.
            if (m_Updating || item == null)
                return;

            // set the flag to prevent recursive updates
            m_Updating = true;

            try
            {
                IAccountLookup result;

                if (string.IsNullOrEmpty(filter))
                {
                    // With no filter text the query keeps its {0} placeholder unfilled and goes to
                    // DoLookup together with the empty filter.
                    result = DoLookup(filter, new SequoiaQuery("([ShortCode] Like '%{0}%' or [Name] Like '%{0}%')" ), true);
                }
                else
                {
                    // Single quotes are doubled and the text is upper-cased before it goes into
                    // the query, so o'neil becomes [ShortCode] Like 'O''NEIL%', a prefix match on
                    // the short code.
                    var singleMatchResult =
                        LookupService.Lookup(typeof(IAccountLookup), new SequoiaQuery(string.Format("[ShortCode] Like '{0}%'", filter.Replace("'", "''").ToUpper()))).Cast
                            <IAccountLookup>().ToArray();

                    // Exactly one prefix match is taken as is; none, or two or more, fall back to
                    // DoLookup with the broader ShortCode-or-Name query.
                    result = singleMatchResult.Count() == 1
                                 ? singleMatchResult.First()
                                 : DoLookup(filter, new SequoiaQuery("([ShortCode] Like '%{0}%' or [Name] Like '%{0}%')"), true);
                }

                // When no account is chosen the item is left unchanged, but listeners are still
                // told that the pass ended.
                if (result == null)
                {
                    RaiseStockRecordItemUpdated();
                    return;
                }

                // The owner view object is created only when missing, so later lookups map into
                // the same object.
                if (item.Owner == null)
                {
                    var stockParty = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse.IStockParty>();
                    item.Owner = new StockPartyViewObject(stockParty);
                }

                MapViewObjectFromAccountLookup(item.Owner, result);
                // Copied after mapping, so it holds the truncated short code rather than the raw
                // account value.
                item.OwnerShortCode = item.Owner.ShortCode;
                RaiseStockRecordItemUpdated();
            }
            finally
            {
                m_Updating = false;
            }
        }

        /// <summary>
        /// The Id comes through the IUniqueIdentifier cast and Eori is copied uncut. The country is
        /// fetched by a separate single lookup that matches the account's CountryCode against
        /// IsoCode.
        /// </summary>
        public void MapViewObjectFromAccountLookup(StockPartyViewObject stockPartyViewObject, IAccountLookup accountLookup)
        {
            stockPartyViewObject.AccountId = ((IUniqueIdentifier)accountLookup).Id;
            stockPartyViewObject.Eori = accountLookup.Eori;
            stockPartyViewObject.ShortCode = SanitizeStringLength(accountLookup.ShortCode, 35);
            stockPartyViewObject.Name = SanitizeStringLength(accountLookup.Name, 35);
            stockPartyViewObject.Street = SanitizeStringLength(accountLookup.Street, 35);
            stockPartyViewObject.City = SanitizeStringLength(accountLookup.City, 35);
            stockPartyViewObject.State = SanitizeStringLength(accountLookup.State, 35);
            stockPartyViewObject.PostCode = SanitizeStringLength(accountLookup.PostCode, 9);
            stockPartyViewObject.Country =
                LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", accountLookup.CountryCode));
        }

        /// <summary>
        /// Returns string.Empty for null or empty input and cuts longer text to its first length
        /// characters; a 40-character name with length 35 keeps characters 0 to 34.
        /// </summary>
        private static string SanitizeStringLength(string stringToSanitize, int length)
        {
            if (string.IsNullOrEmpty(stringToSanitize))
                return string.Empty;
            if (stringToSanitize.Length <= length)
                return stringToSanitize;
            return stringToSanitize.Substring(0, length);
        }
       
        #endregion

        public event EventHandler StockRecordItemUpdated;

        private void RaiseStockRecordItemUpdated()
        {
            if (StockRecordItemUpdated != null)
                StockRecordItemUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Set for the duration of PerformLookup and cleared in its finally block, so an exception
        /// does not leave the controller locked.
        /// </summary>
        private bool m_Updating;
    }
}
