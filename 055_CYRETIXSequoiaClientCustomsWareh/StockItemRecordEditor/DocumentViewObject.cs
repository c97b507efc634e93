/*
 * Wraps a stock item document entity as a row that a grid or lookup can bind to. It holds editable
 * display fields (code, status, reference, units, part, quantity, issuing authority, reason and
 * expiry date), each of which raises PropertyChanged only when its value actually changes. It also
 * holds dirty and validation flags. The wrapped entity supplies the row's identity and its
 * validation rules. Validate runs those rules while IsValidated is false, stores the error list
 * and the IsValid result, and re-announces IsValid, on the UI thread when a context is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor
{
    [NotifyPropertyChanged]
    public class DocumentViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged, ILookupUnboundEntity
    {
        /// <summary>
        /// Set once by the constructor, which does not check it for null; a null here makes
        /// EntityId, ParentId and Validate throw a NullReferenceException.
        /// </summary>
        private readonly IStockItemDocument m_StockItemDocument;

        #region Document Code Property

        private string _DocumentCode;

        public string DocumentCode
        {
            get { return _DocumentCode; }
            set
            {
                // string.Equals is ordinal and case-sensitive, and treats two nulls as equal, so
                // changing "abc" to "ABC" raises an event but setting null over null does not.
                if (string.Equals(_DocumentCode, value))
                    return;

                _DocumentCode = value;
                OnPropertyChanged("DocumentCode");
            }
        }

        #endregion

        #region Document Status Property

        private string _DocumentStatus;

        public string DocumentStatus
        {
            get { return _DocumentStatus; }
            set
            {
                if (string.Equals(_DocumentStatus, value))
                    return;

                _DocumentStatus = value;
                OnPropertyChanged("DocumentStatus");
            }
        }

        #endregion

        #region Document Reference Property

        private string _DocumentReference;

        public string DocumentReference
        {
            get { return _DocumentReference; }
            set
            {
                if (string.Equals(_DocumentReference, value))
                    return;

                _DocumentReference = value;
                OnPropertyChanged("DocumentReference");
            }
        }

        #endregion

        #region Units Property

        private string _Units;

        public string Units
        {
            get { return _Units; }
            set
            {
                if (string.Equals(_Units, value))
                    return;

                _Units = value;
                OnPropertyChanged("Units");
            }
        }

        #endregion

        #region Part Property

        private string m_Part;

        public string Part
        {
            get { return m_Part; }
            set
            {
                if (string.Equals(m_Part, value))
                    return;

                m_Part = value;
                OnPropertyChanged("Part");
            }
        }

        #endregion

        #region Quantity Property

        private decimal? m_Quantity;

        public decimal? Quantity
        {
            get { return m_Quantity; }
            set
            {
                // Nullable.Equals treats null and 0 as different, so clearing a quantity of 0 to
                // null still raises the event.
                if (Nullable.Equals(m_Quantity, value))
                    return;

                m_Quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        #endregion

        #region Issuing Authority Property

        private string _IssuingAuthority;

        public string IssuingAuthority
        {
            get { return _IssuingAuthority; }
            set
            {
                if (string.Equals(_IssuingAuthority, value))
                    return;

                _IssuingAuthority = value;
                OnPropertyChanged("IssuingAuthority");
            }
        }

        #endregion

        #region Reason Property

        private string _Reason;

        public string Reason
        {
            get { return _Reason; }
            set
            {
                if (string.Equals(_Reason, value))
                    return;

                _Reason = value;
                OnPropertyChanged("Reason");
            }
        }

        #endregion

        #region Document Expiry Date Property

        private DateTime? _DocumentExpiryDate;

        public DateTime? DocumentExpiryDate
        {
            get { return _DocumentExpiryDate; }
            set
            {
                // A null date and a set date are unequal, so clearing the expiry date raises the
                // event.
                if (Nullable.Equals(value, _DocumentExpiryDate))
                    return;
                
                _DocumentExpiryDate = value;
                OnPropertyChanged("DocumentExpiryDate");
            }
        }

        #endregion

        #region IsDirty Property

        /// <summary>
        /// None of the field setters here sets this flag, so whoever edits the row must mark it
        /// dirty.
        /// </summary>
        private bool m_IsDirty;

        public bool IsDirty
        {
            get { return m_IsDirty; }
            set
            {
                if (m_IsDirty == value)
                    return;

                m_IsDirty = value;
                OnPropertyChanged("IsDirty");
            }
        }

        #endregion

        public ISequoiaEntity WrappedEntity
        {
            get { return m_StockItemDocument; }
        }

        #region IsValid Property

        /// <summary>
        /// Stays null until Validate has run, then is true when the entity reported no errors and
        /// false otherwise.
        /// </summary>
        private bool? m_IsValid;

        public bool? IsValid
        {
            get { return m_IsValid; }
            set
            {
                if (Nullable.Equals(m_IsValid, value))
                    return;

                m_IsValid = value;
                OnPropertyChanged("IsValid");
            }
        }

        #endregion

        #region IsValidated Property

        private bool m_IsValidated;

        public bool IsValidated
        {
            get { return m_IsValidated; }
            set
            {
                if (m_IsValidated == value)
                    return;

                m_IsValidated = value;
                OnPropertyChanged("IsValidated");
            }
        }

        #endregion

        #region ValidationErrors Property

        private IList<IValidationError> m_ValidationErrors;

        public IList<IValidationError> ValidationErrors
        {
            get { return m_ValidationErrors; }
            set
            {
                // Compares list references, not contents, so assigning a new list with the same
                // errors still raises the event.
                if (m_ValidationErrors == value)
                    return;

                m_ValidationErrors = value;
                OnPropertyChanged("ValidationErrors");
            }
        }

        #endregion

        public Guid ParentId
        {
            // Reads through the entity's Parent, so an entity without a parent makes this getter
            // throw.
            get { return m_StockItemDocument.Parent.Id; }
        }

        public Guid EntityId
        {
            get { return m_StockItemDocument.Id; }
        }

        public DocumentViewObject(IStockItemDocument stockItemDocument)
        {
            m_StockItemDocument = stockItemDocument;
        }

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                // ToList copies the entity's results into a list, so the later Any check and any
                // reader of ValidationErrors see the same items without running the rules again.
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                // For example, an empty result gives IsValid true, and a result with two errors
                // gives false.
                IsValid = !ValidationErrors.Any();
                // The IsValid setter has already raised an event on the calling thread, but only
                // if the value changed; this raises it again even when the value is unchanged, so
                // bound views refresh after every validation run.
                if (PropertyChanged != null)
                {
                    // A supplied uiContext carries the notification to the thread that owns the
                    // UI; without one, handlers run on the current thread.
                    if (uiContext != null)
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this,
                                                                       new PropertyChangedEventArgs(
                                                                           this.GetMemberName(y => y.IsValid))));
                    else
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                }
            }

            // When IsValidated is already true, this returns the stored list without checking
            // again; that list is null if Validate has never filled it.
            return ValidationErrors;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // instance, even if a handler unsubscribes between them.
            var handler = PropertyChanged;
            if ((handler != null))
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
