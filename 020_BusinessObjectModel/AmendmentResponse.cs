/*
 * Adds display formatting and an either-or parent to the amendment response entity: a response
 * hangs from a SadAcceptanceResponse or from an ItemResponse, each through its own link entity.
 * Setting either relationship property calls the matching RelateTo method. That method first
 * empties the other link, then creates this side's link if none exists and points it at the new
 * parent. The getters return the persistence manager's null entity when no link exists, so callers
 * test IsNullEntity rather than null. The Create factories build the response in the related
 * object's manager and attach it through these setters.
 */
using System;
using System.Linq.Expressions;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class AmendmentResponse : AmendmentResponseDataRow
	{
	    #region Constructors

        // This constructor prevents "Open Generics" from using it - and returning an unpopulated entity
	    private AmendmentResponse() : this(null) { }

		public AmendmentResponse(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

	    #endregion

	    #region Public Properties

        public string FormatedPreviousQuantity
        {
            // Null yields an empty string; otherwise the format gives at least one integer digit,
            // exactly three decimals and no group separators, in the current culture: 12.5 gives
            // 12.500 and 0.25 gives 0.250.
            get { return PreviousQuantity == null ? string.Empty : PreviousQuantity.Value.ToString("##########0.000"); }
        }

        public string FormatedCurrentQuantity
        {
            get { return CurrentQuantity == null ? string.Empty : CurrentQuantity.Value.ToString("##########0.000"); }
        }

        public string FormatedPreviousAmount
        {
            // Amounts use two decimals with the same null rule: 1234.5 gives 1234.50.
            get { return PreviousAmount == null ? string.Empty : PreviousAmount.Value.ToString("#########0.00"); }
        }

        public string FormatedCurrentAmount
        {
            get { return CurrentAmount == null ? string.Empty : CurrentAmount.Value.ToString("#########0.00"); }
        }

        public string FormatedPreviousIntegerValue
        {
            // Plain ToString with no format string, so no fixed decimals.
            get { return PreviousIntegerValue == null ? string.Empty : PreviousIntegerValue.Value.ToString(); }
        }

        public string FormatedCurrentIntegerValue
        {
            get { return CurrentIntegerValue == null ? string.Empty : CurrentIntegerValue.Value.ToString(); }
        }
        #endregion

        #region Relationship Properties

        public SadAcceptanceResponse SadAcceptanceResponse
        {
            get
            {
                // With no link entity the getter returns a null SadAcceptanceResponse instead of
                // reaching through the empty link.
                return SadAcceptanceResponseAmendmentResponse.IsNullEntity 
                    ? PersistenceManager.GetNullEntity<SadAcceptanceResponse>() 
                    : SadAcceptanceResponseAmendmentResponse.SadAcceptanceResponse;
            }
            set
            {
                // Relating happens before the notification, so handlers already see the new
                // parent; the event name comes from the lambda, which keeps it matched to the
                // property.
                RelateToSadAcceptanceResponse(value);
                OnPropertyChanged(this.GetMemberName(x => x.SadAcceptanceResponse));
            }
        }

        public ItemResponse ItemResponse
        {
            get
            {
                return ItemResponseAmendmentResponse.IsNullEntity
                    ? PersistenceManager.GetNullEntity<ItemResponse>()
                    : ItemResponseAmendmentResponse.ItemResponse;
            }
            set
            {
                RelateToItemResponse(value);
                OnPropertyChanged(this.GetMemberName(x => x.ItemResponse));
            }
        }


        #endregion

        #region Initializing Methods

        internal static AmendmentResponse Create(SadAcceptanceResponse relatedSadResponse)
        {
            // Uses the related response's manager so both entities share one manager; the base
            // Create<T> also stamps CreatedOn and CreatedBy when the type carries creation
            // details.
            var amendmentResponse = Create<AmendmentResponse>(relatedSadResponse.PersistenceManager);
            // Going through the property runs RelateToSadAcceptanceResponse and raises the change
            // event.
            amendmentResponse.SadAcceptanceResponse = relatedSadResponse;
            return amendmentResponse;
        }

        internal static AmendmentResponse Create(ItemResponse relatedItemResponse)
        {
            var amendmentResponse = Create<AmendmentResponse>(relatedItemResponse.PersistenceManager);
            amendmentResponse.ItemResponse = relatedItemResponse;
            return amendmentResponse;
        }

        #endregion

        #region Relationship Methods

        internal void RelateToSadAcceptanceResponse(SadAcceptanceResponse sadAcceptanceResponse)
        {
            // The two parents are exclusive: both ends of an existing item link are set to null
            // entities before the acceptance link is used.
            if (!ItemResponseAmendmentResponse.IsNullEntity)
            {
                // Not sure why we need to do this - but saving will fail if it isn't.
                ItemResponseAmendmentResponse.ItemResponse = PersistenceManager.GetNullEntity<ItemResponse>();
                ItemResponseAmendmentResponse.AmendmentResponse = PersistenceManager.GetNullEntity<AmendmentResponse>();
            }
            if (SadAcceptanceResponseAmendmentResponse.IsNullEntity)
            {
                // Create the Sad Acceptance Response / Amendment Response relationship, and relate to this Amendment Response.
                var srIR = Create<SadAcceptanceResponseAmendmentResponse>(PersistenceManager);
                // The last line reads the link through the property rather than srIR, so it relies
                // on this assignment making the new link reachable from this response.
                srIR.AmendmentResponse = this;
            }
            SadAcceptanceResponseAmendmentResponse.SadAcceptanceResponse = sadAcceptanceResponse;
        }

        internal void RelateToItemResponse(ItemResponse itemResponse)
        {
            // Mirror of RelateToSadAcceptanceResponse with the roles swapped: the acceptance link
            // is emptied and the item link is created if absent.
            if (!SadAcceptanceResponseAmendmentResponse.IsNullEntity)
            {
                // Not sure why we need to do this - but saving will fail if it isn't.
                SadAcceptanceResponseAmendmentResponse.SadAcceptanceResponse = PersistenceManager.GetNullEntity<SadAcceptanceResponse>();
                SadAcceptanceResponseAmendmentResponse.AmendmentResponse = PersistenceManager.GetNullEntity<AmendmentResponse>();
            }
            if (ItemResponseAmendmentResponse.IsNullEntity)
            {
                // Create the Item Response / Amendment Response relationship, and relate to this Amendment Response.
                var srIR = Create<ItemResponseAmendmentResponse>(PersistenceManager);
                srIR.AmendmentResponse = this;
            }
            ItemResponseAmendmentResponse.ItemResponse = itemResponse;
        }

        #endregion
    }
}
