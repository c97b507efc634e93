/*
 * Adds display properties and relation handling to the tax line response entity, on top of its
 * data-row base. A tax line response hangs either off an item response or off an acceptance
 * response, each through its own link entity. RelateToItemResponse and
 * RelateToSadAcceptanceResponse keep the two attachments exclusive by emptying one link before
 * filling the other. The Create factories and both relation setters all go through those two
 * methods.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using global::FensaFen.Persistence;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;

    using System;
    using System.Linq.Expressions;


    [Serializable]
    public sealed class TaxlineResponse : TaxlineResponseDataRow
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TaxlineResponse"/> class.
        /// </summary>
        private TaxlineResponse() : this(null) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="TaxlineResponse"/> class.
        /// </summary>
        /// <param name="pRowBuilder">The row builder.</param>
        public TaxlineResponse(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
        #endregion

        #region Properties

        /// <summary>
        /// Returns the tax type's code, or an empty string when there is no tax type or its code is
        /// null or empty, so callers never get null.
        /// </summary>
        public string TaxTypeCode
        {
            get
            {
                if (!TaxType.IsBusinessObjectNull() && !string.IsNullOrEmpty(TaxType.Code))
                {
                    return TaxType.Code;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Same rule as TaxTypeCode, applied to the payment method.
        /// </summary>
        public string TaxPaymentMethodCode
        {
            get
            {
                if (!TaxPaymentMethod.IsBusinessObjectNull() && !string.IsNullOrEmpty(TaxPaymentMethod.Code))
                {
                    return TaxPaymentMethod.Code;
                }

                return string.Empty;
            }
        }

        public string FormatedTaxRevenue
        {
            get
            {
                // A missing revenue yields an empty string rather than "0.00".
                if (!TaxRevenue.HasValue)
                {
                    return string.Empty;
                }

                // The custom format prints every integer digit (at least one), no group separators
                // and exactly two decimals, in the current culture. For example, 1234.5 gives
                // "1234.50" and 0 gives "0.00".
                return TaxRevenue.Value.ToString("#########0.00");
            }
        }

        public string FormatedPreviousTaxRevenue
        {
            get
            {
                // Same empty-or-formatted rule as FormatedTaxRevenue, applied to the previous
                // revenue.
                if (!PreviousTaxRevenue.HasValue)
                {
                    return string.Empty;
                }

                return PreviousTaxRevenue.Value.ToString("#########0.00");
            }
        }

        /// <summary>
        /// The acceptance response this taxline response is attached to.
        /// </summary>
        public SadAcceptanceResponse SadAcceptanceResponse
        {
            get
            {
                // The getter never returns null: without a link it returns the persistence
                // manager's null entity.
                if (SadAcceptanceResponseTaxlineResponse.IsNullEntity)
                {
                    return PersistenceManager.GetNullEntity<SadAcceptanceResponse>();
                }

                return SadAcceptanceResponseTaxlineResponse.SadAcceptanceResponse;
            }
            set
            {
                // The link is related first and the event raised after, so listeners see the new
                // state. Relating also detaches any item response.
                this.RelateToSadAcceptanceResponse(value);
                OnPropertyChanged(this.GetMemberName(x => x.SadAcceptanceResponse));
            }
        }

        /// <summary>
        /// The item response this taxline response is attached to.
        /// </summary>
        public ItemResponse ItemResponse
        {
            get
            {
                // Without a link, this returns the null entity rather than null.
                if (DeclarationItemResponseTaxlineResponse.IsNullEntity)
                {
                    return PersistenceManager.GetNullEntity<ItemResponse>();
                }

                return DeclarationItemResponseTaxlineResponse.ItemResponse;
            }
            set
            {
                // Relating also detaches any acceptance response before the change event is
                // raised.
                this.RelateToItemResponse(value);
                OnPropertyChanged(this.GetMemberName(x => x.ItemResponse));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates the response in the item response's persistence manager, then relates it. A null
        /// argument fails on reading its PersistenceManager.
        /// </summary>
        internal static TaxlineResponse Create(ItemResponse relatedItemResponse)
        {
            TaxlineResponse taxlineResponse = CYRETIXBusinessObject.Create<TaxlineResponse>(relatedItemResponse.PersistenceManager);
            taxlineResponse.RelateToItemResponse(relatedItemResponse);
            return taxlineResponse;
        }

        /// <summary>
        /// Mirrors the item-response factory, sharing the acceptance response's persistence
        /// manager.
        /// </summary>
        internal static TaxlineResponse Create(SadAcceptanceResponse relatedSadAcceptanceResponse)
        {
            TaxlineResponse taxlineResponse = CYRETIXBusinessObject.Create<TaxlineResponse>(relatedSadAcceptanceResponse.PersistenceManager);
            taxlineResponse.RelateToSadAcceptanceResponse(relatedSadAcceptanceResponse);
            return taxlineResponse;
        }

        internal void RelateToSadAcceptanceResponse(SadAcceptanceResponse sadAcceptanceResponse)
        {
            // Detaches from an item response by pointing both ends of that link at null entities.
            if (!this.DeclarationItemResponseTaxlineResponse.IsNullEntity)
            {
                this.DeclarationItemResponseTaxlineResponse.ItemResponse = this.PersistenceManager.GetNullEntity<ItemResponse>();
                this.DeclarationItemResponseTaxlineResponse.TaxlineResponse = this.PersistenceManager.GetNullEntity<TaxlineResponse>();
            }

            if (this.SadAcceptanceResponseTaxlineResponse.IsNullEntity)
            {
                // The new link is not kept in a variable. The last line reaches it through the
                // property, so pointing it at this response must come first.
                CYRETIXBusinessObject.Create<SadAcceptanceResponseTaxlineResponse>(this.PersistenceManager).TaxlineResponse = this;
            }

            this.SadAcceptanceResponseTaxlineResponse.SadAcceptanceResponse = sadAcceptanceResponse;            
        }

        internal void RelateToItemResponse(ItemResponse itemResponse)
        {
            // Detaches from an acceptance response by pointing both ends of that link at null
            // entities.
            if (!this.SadAcceptanceResponseTaxlineResponse.IsNullEntity)
            {
                this.SadAcceptanceResponseTaxlineResponse.SadAcceptanceResponse = this.PersistenceManager.GetNullEntity<SadAcceptanceResponse>();
                this.SadAcceptanceResponseTaxlineResponse.TaxlineResponse = this.PersistenceManager.GetNullEntity<TaxlineResponse>();
            }

            if (this.DeclarationItemResponseTaxlineResponse.IsNullEntity)
            {
                // The new link is not stored in a variable, so its TaxlineResponse must be set
                // before the item end is assigned through the property.
                CYRETIXBusinessObject.Create<DeclarationItemResponseTaxlineResponse>(this.PersistenceManager).TaxlineResponse = this;
            }

            this.DeclarationItemResponseTaxlineResponse.ItemResponse = itemResponse;
        }
        #endregion
    }
}
