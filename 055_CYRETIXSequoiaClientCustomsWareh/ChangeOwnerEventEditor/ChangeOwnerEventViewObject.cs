/*
 * Wraps a stock record event as a bindable view object for a change-owner editor, and raises
 * PropertyChanged only when a property's value actually changes. The constructor derives the
 * read-only display fields (current owner, formatted stock number, warehouse) from the wrapped
 * event's stock item. Setting OwnerAccount writes through to the wrapped event's Owner party,
 * creating the party if it is absent, and marks the object dirty. Validate runs the wrapped
 * entity's validation unless IsValidated is already set, stores the errors and IsValid, and then
 * raises the IsValid notification again, on the UI context when one is supplied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CustomsWarehousing;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ChangeOwnerEventEditor
{
    public class ChangeOwnerEventViewObject : ISequoiaEntityWrapper, INotifyPropertyChanged, IHasDirtyData
    {
        /// <summary>
        /// OwnerAccount changes this event's Owner in place, so edits made through this object
        /// change the wrapped entity itself.
        /// </summary>
        private readonly IStockRecordEvent m_WrappedStockRecordEvent;

        public ISequoiaEntity WrappedEntity
        {
            get { return m_WrappedStockRecordEvent; }
        }

        public ChangeOwnerEventViewObject(IStockRecordEvent realStockRecordEvent, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_WrappedStockRecordEvent = realStockRecordEvent;

            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            // Requires StockItem and StockItem.Owner to be non-null, or construction throws.
            CurrentOwner = m_WrappedStockRecordEvent.StockItem.Owner.Name;

            // Example: StockNumber 12 and ItemNumber 345 give "W12-L00000345". PadLeft only adds
            // leading zeros and never shortens an item number longer than eight digits.
            StockNumber = string.Format("W{0}-L{1}", realStockRecordEvent.StockItem.StockNumber, m_WrappedStockRecordEvent.StockItem.ItemNumber.ToString(CultureInfo.CurrentCulture).PadLeft(8, '0'));

            Warehouse = realStockRecordEvent.StockItem.WarehouseAuthorisation;
        }

        /// <summary>
        /// Stays null until Validate or a caller assigns it, so a three-state binding can show "not
        /// yet checked".
        /// </summary>
        private bool? isValid;
        public bool? IsValid
        {
            get { return isValid; }
            set
            {
                if (Nullable.Equals(isValid, value))
                    return;

                isValid = value;
                OnPropertyChanged("IsValid");
            }
        }


        private bool isValidated;
        public bool IsValidated
        {
            get { return isValidated; }
            set
            {
                if (isValidated == value)
                    return;

                isValidated = value;
                OnPropertyChanged("IsValidated");
            }
        }

        private IList<IValidationError> validationErrors;
        public IList<IValidationError> ValidationErrors
        {
            get { return validationErrors; }
            set
            {
                // Compares references, so assigning a new list with the same contents still raises
                // the notification.
                if (ReferenceEquals(validationErrors, value))
                    return;

                validationErrors = value;
                OnPropertyChanged("ValidationErrors");
            }
        }






        /// <summary>
        /// The OwnerAccount setter sets this to true. Nothing in this class clears it again.
        /// </summary>
        private bool isDirty;
        public bool IsDirty
        {
            get { return isDirty; }
            set
            {
                if (isDirty == value)
                    return;

                isDirty = value;
                OnPropertyChanged("IsDirty");
            }
        }


        private string currentOwner;
        public string CurrentOwner
        {
            get { return currentOwner; }
            private set
            {
                if (string.Equals(currentOwner, value, StringComparison.Ordinal))
                    return;

                currentOwner = value;
                OnPropertyChanged("CurrentOwner");
            }
        }

        private string stockNumber;
        public string StockNumber
        {
            get { return stockNumber; }
            private set
            {
                if (string.Equals(stockNumber, value, StringComparison.Ordinal))
                    return;

                stockNumber = value;
                OnPropertyChanged("StockNumber");
            }
        }

        private string warehouse;
        public string Warehouse
        {
            get { return warehouse; }
            private set
            {
                if (string.Equals(warehouse, value, StringComparison.Ordinal))
                    return;

                warehouse = value;
                OnPropertyChanged("Warehouse");
            }
        }

        private string newOwner;
        public string NewOwner
        {
            get { return newOwner; }
            set
            {
                if (string.Equals(newOwner, value, StringComparison.Ordinal))
                    return;

                newOwner = value;
                OnPropertyChanged("NewOwner");
            }
        }

        private string notes;
        public string Notes
        {
            get { return notes; }
            set
            {
                if (string.Equals(notes, value, StringComparison.Ordinal))
                    return;

                notes = value;
                OnPropertyChanged("Notes");
            }
        }

        private DateTime eventTime;
        public DateTime EventTime
        {
            get { return eventTime; }
            set
            {
                // DateTime.Equals compares ticks only, so values that differ only in Kind count as
                // equal and raise nothing.
                if (DateTime.Equals(eventTime, value))
                    return;

                eventTime = value;
                OnPropertyChanged("EventTime");
            }
        }

        private StockPartyViewObject owner;
        public StockPartyViewObject Owner
        {
            get { return owner; }
            set
            {
                // Compares references. The OwnerAccount setter always builds a new
                // StockPartyViewObject, so its assignment always notifies.
                if (ReferenceEquals(owner, value))
                    return;

                owner = value;
                OnPropertyChanged("Owner");
            }
        }

        private readonly ISequoiaEntityLookupService m_LookupService;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private IAccountLookup m_OwnerAccount;

        public IAccountLookup OwnerAccount
        {
            get { return m_OwnerAccount; }
            set
            {
                // Both operands are typed as an interface, so == is a reference comparison here.
                if (m_OwnerAccount == value)
                    return;

                m_OwnerAccount = value;
                OnPropertyChanged("OwnerAccount");

                // Clearing the account detaches the owner party from the wrapped event, and this
                // still counts as a change.
                if (value == null)
                {
                    m_WrappedStockRecordEvent.Owner = null;
                    Owner = null;
                    IsDirty = true;
                    return;
                }

                // The existing party id is captured before a party may be created. Re-selecting an
                // account then keeps the same party identity and does not produce a new one.
                var ownerId = m_WrappedStockRecordEvent.Owner != null ? m_WrappedStockRecordEvent.Owner.Id : (Guid?)null;

                if (m_WrappedStockRecordEvent.Owner == null)
                {
                    m_WrappedStockRecordEvent.Owner = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
                }

                // A new comb Guid is generated only when the event had no owner party before this
                // call.
                m_WrappedStockRecordEvent.Owner.Id = ownerId ?? GuidComb.NewComb();

                // The id is assigned first, so the mapping fills in the account details on a party
                // whose identity is already fixed.
                m_WrappedStockRecordEvent.Owner.MapFromAccountLookup(value, m_LookupService);

                Owner = new StockPartyViewObject(m_WrappedStockRecordEvent.Owner);

                IsDirty = true;
            }
        }

        private string m_OwnerAccountDisplay;

        public string OwnerAccountDisplay
        {
            get { return m_OwnerAccountDisplay; }
            set
            {
                if (string.Equals(m_OwnerAccountDisplay, value, StringComparison.Ordinal))
                    return;

                m_OwnerAccountDisplay = value;
                OnPropertyChanged("OwnerAccountDisplay");
            }
        }

        /// <summary>
        /// Plain bindable value. This class never copies it to the wrapped event.
        /// </summary>
        private Guid m_OwnerAccountId;

        public Guid OwnerAccountId
        {
            get { return m_OwnerAccountId; }
            set
            {
                if (m_OwnerAccountId == value)
                    return;

                m_OwnerAccountId = value;
                OnPropertyChanged("OwnerAccountId");
            }
        }

        /// <summary>
        /// uiContext may be null, in which case the notification is raised on the calling thread.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext)
        {
            // Nothing in this class sets IsValidated. The caller decides when earlier results are
            // reused, and while it is true the stored list is returned, which may still be null.
            if (IsValidated)
                return ValidationErrors;

            ValidationErrors = WrappedEntity.Validate(context).ToList();
            // The setter only notifies when the value changes. The explicit raise below makes
            // listeners refresh even when the outcome matches the previous run.
            IsValid = !ValidationErrors.Any();

            // With no subscribers, invoking the event would throw, so the results are returned
            // straight away.
            if (PropertyChanged == null)
            {
                return ValidationErrors;
            }

            if (uiContext != null)
            {
                // SafeInvokeAsync is asynchronous. Listeners may therefore see the notification
                // after Validate has already returned.
                uiContext.SafeInvokeAsync(x => PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
            }
            else
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
            }

            return ValidationErrors;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
