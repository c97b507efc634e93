using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class ExchangeRate : IExchangeRate
    {
        #region Implementation of IUniqueIdentifier

        public Guid Id
        {
            get;
            set;
        }
        #endregion
        #region Implementation of ISequoiaEntity

        public ISequoiaEntity Parent
        {
            get;
            set;
        }
        #endregion
        #region Implementation of IExchangeRate
        /// <summary>
        /// Gets or Sets RateCode 
        /// </summary>
        public string RateCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        public ICurrencyLookup Currency
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ValidFrom
        /// </summary>
        public DateTime ValidFrom
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ValidTo
        /// </summary>
        public Nullable<DateTime> ValidTo
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets IsDefault
        /// </summary>
        public bool IsDefault
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Exchange Rate Buying Selling Rates
        /// </summary>
        public IList<IExchangeRateBuyingSellingRate> ExchangeRateBuyingSellingRates
        {
            get;
            set;
        }

        #endregion
    }
}

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class ExchangeRateBuyingSellingRate : IExchangeRateBuyingSellingRate
    {
        #region Implementation of IUniqueIdentifier

        public Guid Id
        {
            get;
            set;
        }
        #endregion

        #region Implementation of ISequoiaEntity

        public ISequoiaEntity Parent
        {
            get;
            set;
        }
        #endregion

        #region Implementation of IExchangeRateBuyingSellingRate

        /// <summary>
        /// Gets or Sets BuyingRate
        /// </summary>
        public Nullable<decimal> BuyingRate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets SellingRate
        /// </summary>
        public Nullable<decimal> SellingRate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ValidFrom 
        /// </summary>
        public DateTime ValidFrom
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets ValidTo
        /// </summary>
        public Nullable<DateTime> ValidTo
        {
            get;
            set;
        }

        #endregion
    }
}
