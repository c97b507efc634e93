/*
 * Wraps a stock removal entity as a bindable grid row, keeping its editable values in its own
 * backing fields and raising PropertyChanged only when a value actually changes. The constructor
 * makes sure the wrapped removal has a customer party, creating and parenting one if needed, and
 * wraps that party in a StockPartyViewObject. A customer short code typed into RemovalCustomer is
 * not resolved here: it is published as a lookup event through the event aggregator, with this row
 * as the identifier. A destination country code, by contrast, is resolved at once through the
 * lookup service. Validate runs the wrapped entity's own rules whenever IsValidated is false,
 * caches the errors and reports the outcome through IsValid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor
{
    public class RemovalViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged, ILookupUnboundEntity
    {
        /// <summary>
        /// The wrapped removal supplies WrappedEntity, EntityId, ParentId and the read-only state
        /// columns; the editable values below are held separately in this object.
        /// </summary>
        private readonly IStockRemoval m_StockRemoval;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IEventAggregator m_EventAggregator;

        private DateTime m_DateOfRemoval;
        public DateTime DateOfRemoval
        {
            get { return m_DateOfRemoval; }
            set
            {
                // Assigning an equal value returns early, so bound views get no redundant
                // notification.
                if (DateTime.Equals(m_DateOfRemoval, value)) { return; }
                m_DateOfRemoval = value;
                RaisePropertyChanged("DateOfRemoval");
            }
        }

        private StockPartyViewObject m_Customer;
        public StockPartyViewObject Customer
        {
            get { return m_Customer; }
            set
            {
                if (ReferenceEquals(m_Customer, value)) { return; }
                m_Customer = value;
                // RemovalCustomer is derived from Customer.ShortCode, so replacing the customer
                // must refresh that column as well.
                RaisePropertyChanged("RemovalCustomer");
                RaisePropertyChanged("Customer");
            }
        }

        public string RemovalCustomer
        {
            // With no customer the column shows an empty string rather than null.
            get { return Customer != null ? Customer.ShortCode : string.Empty; }
            set
            {
                // The comparison is ordinal, so a case-only edit still gets past this check and is
                // handled by the branch below.
                if (string.Equals(RemovalCustomer, value, StringComparison.Ordinal))
                    return;

                // Clearing the text removes the customer outright; no lookup is published.
                if (string.IsNullOrEmpty(value))
                {
                    Customer = null;
                }
                else if (Customer == null || !value.Equals(Customer.ShortCode, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Customer is left unchanged here, so the getter keeps returning the old short
                    // code until whatever handles the event sets Customer; the entity identifier
                    // and the "RemovalCustomer" identifier let that handler find this row and
                    // field.
                    var lookupData = new LookupUnboundEntityEventArgs { EntityIdentifier = this, LookupData = value, LookupIdentifier = "RemovalCustomer" };
                    m_EventAggregator.GetEvent<LookupUnboundEntityEvent>().Publish(lookupData);
                }
                // Raised on every path past the early return, so the grid re-reads the getter;
                // after a lookup this shows the existing code again until Customer is replaced.
                RaisePropertyChanged("RemovalCustomer");
            }
        }

        private decimal m_Quantity;
        public decimal Quantity
        {
            get { return m_Quantity; }
            set
            {
                if (decimal.Equals(m_Quantity, value)) { return; }
                m_Quantity = value;
                RaisePropertyChanged("Quantity");
            }
        }

        private string m_CpcCode;
        public string CpcCode
        {
            get { return m_CpcCode; }
            set
            {
                if (string.Equals(m_CpcCode, value, StringComparison.Ordinal)) { return; }
                m_CpcCode = value;
                RaisePropertyChanged("CpcCode");
            }
        }

        private string m_StockRemovalReference;
        public string StockRemovalReference
        {
            get { return m_StockRemovalReference; }
            set
            {
                if (string.Equals(m_StockRemovalReference, value, StringComparison.Ordinal)) { return; }
                m_StockRemovalReference = value;
                RaisePropertyChanged("StockRemovalReference");
            }
        }

        private ICountryLookup m_Destination;
        public string DestinationCountry
        {
            // The displayed code is derived from the Destination lookup entity, not stored as
            // text.
            get { return Destination != null ? Destination.IsoCode : string.Empty; }
            set
            {
                if (string.Equals(DestinationCountry, value, StringComparison.Ordinal)) { return; }
                // Single quotes are doubled before the code is placed in the query text, so "O'X"
                // becomes "[IsoCode] = 'O''X'"; only the first match is used.
                var destination = string.IsNullOrEmpty(value) ? null : m_LookupService.Lookup(typeof (ICountryLookup), new SequoiaQuery(string.Format("[IsoCode] = '{0}'", value.Replace("'", "''")))).Cast<ICountryLookup>().FirstOrDefault();
                // An unknown non-empty code is ignored: the previous destination stays and no
                // notification is raised.
                if (destination == null && !string.IsNullOrEmpty(value)) { return; }
                // The Destination setter already raises DestinationCountry when the reference
                // changes; the raise below also covers the case where the same entity comes back.
                Destination = destination;
                RaisePropertyChanged("DestinationCountry");
            }
        }
        public ICountryLookup Destination
        {
            get { return m_Destination; }
            set
            {
                if (ReferenceEquals(m_Destination, value)) { return; }
                m_Destination = value;
                RaisePropertyChanged("DestinationCountry");
                RaisePropertyChanged("Destination");
            }
        }

        /// <summary>
        /// Both state columns fall back to Guid.Empty or an empty string when the removal has no
        /// state.
        /// </summary>
        public Guid RemovalStateId { get { return m_StockRemoval == null || m_StockRemoval.State == null ? Guid.Empty : m_StockRemoval.State.Id; } }
        public string RemovalState { get { return m_StockRemoval == null || m_StockRemoval.State == null ? string.Empty : m_StockRemoval.State.Description; } }

        private string m_EntryNumber;
        public string EntryNumber
        {
            get { return m_EntryNumber; }
            set
            {
                if (string.Equals(m_EntryNumber, value, StringComparison.Ordinal)) { return; }
                m_EntryNumber = value;
                RaisePropertyChanged("EntryNumber");
            }
        }

        private string m_Epu;
        public string Epu
        {
            get { return m_Epu; }
            set
            {
                if (string.Equals(m_Epu, value, StringComparison.Ordinal)) { return; }
                m_Epu = value;
                RaisePropertyChanged("Epu");
            }
        }

        private DateTime? m_EntryDate;
        public DateTime? EntryDate
        {
            get { return m_EntryDate; }
            set
            {
                if (Nullable.Equals(m_EntryDate, value)) { return; }
                m_EntryDate = value;
                RaisePropertyChanged("EntryDate");
            }
        }

        private string m_MovementReferenceNumber;
        public string MovementReferenceNumber
        {
            get { return m_MovementReferenceNumber; }
            set
            {
                if (string.Equals(m_MovementReferenceNumber, value, StringComparison.Ordinal)) { return; }
                m_MovementReferenceNumber = value;
                RaisePropertyChanged("MovementReferenceNumber");
            }
        }

        private DateTime? m_FinalisationTime;
        public DateTime? FinalisationTime
        {
            get { return m_FinalisationTime; }
            set
            {
                if (Nullable.Equals(m_FinalisationTime, value)) { return; }
                m_FinalisationTime = value;
                RaisePropertyChanged("FinalisationTime");
            }
        }

        private int? m_DeclarationNumber;
        public int? DeclarationItemNumber
        {
            get { return m_DeclarationNumber; }
            set
            {
                if (Nullable.Equals(m_DeclarationNumber, value)) { return; }
                m_DeclarationNumber = value;
                RaisePropertyChanged("DeclarationItemNumber");
            }
        }

        private string m_CustomerRemovalReference;
        public string CustomerRemovalReference
        {
            get { return m_CustomerRemovalReference; }
            set
            {
                if (string.Equals(m_CustomerRemovalReference, value, StringComparison.Ordinal)) { return; }
                m_CustomerRemovalReference = value;
                RaisePropertyChanged("CustomerRemovalReference");
            }
        }

        /// <summary>
        /// stockRemoval must not be null, because its Customer is read straight away; the editable
        /// fields start at their default values.
        /// </summary>
        public RemovalViewObject(IStockRemoval stockRemoval, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IEventAggregator eventAggregator)
        {
            m_StockRemoval = stockRemoval;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;

            if (m_StockRemoval.Customer == null)
            {
                // A newly created party is linked back to the removal as its parent, so the party
                // and the removal reference each other.
                m_StockRemoval.Customer = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
                m_StockRemoval.Customer.Parent = m_StockRemoval;
            }
            // Set through the property, so change notifications fire, though only if something has
            // subscribed this early.
            Customer = new StockPartyViewObject(m_StockRemoval.Customer);
        }

        private bool m_IsDirty;
        public bool IsDirty
        {
            get { return m_IsDirty; }
            set
            {
                if (m_IsDirty == value) { return; }
                m_IsDirty = value;
                RaisePropertyChanged("IsDirty");
            }
        }
        public ISequoiaEntity WrappedEntity { get { return m_StockRemoval; } }
        /// <summary>
        /// Null means no validation result has been recorded yet.
        /// </summary>
        private bool? m_IsValid;
        public bool? IsValid
        {
            get { return m_IsValid; }
            set
            {
                if (Nullable.Equals(m_IsValid, value)) { return; }
                m_IsValid = value;
                RaisePropertyChanged("IsValid");
            }
        }
        private bool m_IsValidated;
        public bool IsValidated
        {
            get { return m_IsValidated; }
            set
            {
                if (m_IsValidated == value) { return; }
                m_IsValidated = value;
                RaisePropertyChanged("IsValidated");
            }
        }
        private IList<IValidationError> m_ValidationErrors;
        public IList<IValidationError> ValidationErrors
        {
            get { return m_ValidationErrors; }
            set
            {
                if (ReferenceEquals(m_ValidationErrors, value)) { return; }
                m_ValidationErrors = value;
                RaisePropertyChanged("ValidationErrors");
            }
        }
        /// <summary>
        /// Requires the wrapped removal to have a parent entity.
        /// </summary>
        public Guid ParentId { get { return m_StockRemoval.Parent.Id; } }
        public Guid EntityId { get { return m_StockRemoval.Id; } }

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // Validate never sets IsValidated itself, so the rules run again on each call until
            // something else sets that flag.
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                // The IsValid setter has already raised its event on the calling thread if the
                // value changed; the block below raises it once more, so listeners are told even
                // when the result is unchanged.
                IsValid = !ValidationErrors.Any();
                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        // When a UI synchronisation context is given, the notification is handed
                        // to it so handlers run on that context rather than on the validating
                        // thread.
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }
            // Returns the cached list, which is still null if IsValidated was set before any
            // validation ran here.
            return ValidationErrors;
        }

        /// <summary>
        /// Raises a notification for every public instance property, found by reflection, including
        /// read-only ones such as RemovalState, so a bound view refreshes all columns in one call.
        /// </summary>
        public void UpdateAllProperties()
        {
            var properties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (var propertyInfo in properties)
                RaisePropertyChanged(propertyInfo.Name);
        }

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
