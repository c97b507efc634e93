/*
 * Wraps a stock item document so a bound form can edit and validate it. Each setter stores its new
 * value and raises PropertyChanged only when the value actually differs, so re-assigning the same
 * value causes no refresh. Validate runs the wrapped entity's validation, stores the errors and
 * the derived IsValid result, then raises change notifications either on the calling thread or
 * through the supplied UI context. The document properties are held in fields of this object,
 * separate from the wrapped document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Common.Winforms;

using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public class StockItemDocumentViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        /// <summary>
        /// Set once by the constructor and exposed through WrappedEntity; the constructor does not
        /// check it for null.
        /// </summary>
        private readonly IStockItemDocument m_WrappedStockItemDocument;
        public ISequoiaEntity WrappedEntity { get { return m_WrappedStockItemDocument; } }

        public StockItemDocumentViewObject(IStockItemDocument document)
        {
            m_WrappedStockItemDocument = document;
        }

        private bool m_IsDirty;
        /// <summary>
        /// Raises a notification only on a real change, so setting true twice notifies once.
        /// </summary>
        public bool IsDirty
        {
            get { return m_IsDirty; }
            set
            {
                if (m_IsDirty == value) return;
                m_IsDirty = value;
                OnPropertyChanged("IsDirty");
            }
        }

        #region Implementation of ISequoiaEntityWrapper
        private bool? m_isValid;
        public bool? IsValid
        {
            get { return m_isValid; }
            set
            {
                // Nullable.Equals treats two nulls as equal, but null and false as different, so
                // moving from "not yet known" to false still notifies.
                if (Nullable.Equals(m_isValid, value)) return;
                m_isValid = value;
                OnPropertyChanged("IsValid");
            }
        }

        private bool m_isValidated;
        public bool IsValidated
        {
            get { return m_isValidated; }
            set
            {
                if (m_isValidated == value)
                    return;
                m_isValidated = value;
                OnPropertyChanged("IsValidated");
            }
        }

        private IList<IValidationError> m_validationErrors;
        public IList<IValidationError> ValidationErrors
        {
            get { return m_validationErrors; }
            set
            {
                // Compares by reference: assigning a new list with the same errors still notifies,
                // while changing the current list's contents in place does not.
                if (Object.ReferenceEquals(m_validationErrors, value))
                    return;
                m_validationErrors = value;
                OnPropertyChanged("ValidationErrors");
            }
        }

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // Validate only reads this flag; once something sets IsValidated to true, later calls
            // return the stored list without validating again.
            if (IsValidated)
                return ValidationErrors;

            // Fields are written directly instead of through the setters, so no notification fires
            // yet; both are raised together below. An empty error list gives IsValid true, and one
            // or more errors give false.
            m_validationErrors = WrappedEntity.Validate(context).ToList();
            m_isValid = !m_validationErrors.Any();
            // With no subscribers the new state is still stored and returned, but nothing is
            // raised.
            if (PropertyChanged != null)
            {
                if (uiContext != null)
                {
                    // Marshals both notifications onto the UI context asynchronously, so bound
                    // controls update on their own thread even when validation ran elsewhere.
                    uiContext.SafeInvokeAsync(x =>
                    {
                        OnPropertyChanged(this.GetMemberName(y => y.ValidationErrors));
                        OnPropertyChanged(this.GetMemberName(y => y.IsValid));
                    });
                }
                else
                {
                    // Without a UI context the handlers run synchronously on the calling thread,
                    // and an override of OnPropertyChanged is not used on this path.
                    PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.ValidationErrors)));
                    PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                }
            }
            // Returns the list stored above, the same reference that the notifications report.
            return ValidationErrors;
        }
        #endregion

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The property setters, including those of the document properties, all raise their change
        /// events through this virtual method, so a subclass can observe or alter every setter
        /// notification here.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion


        #region Document properties

        private string m_DocumentCode;
        public string DocumentCode
        {
            get
            {
                return m_DocumentCode;
            }
            set
            {
                // The static string.Equals accepts nulls, so null to null is skipped, while null
                // and an empty string count as a change.
                if (string.Equals(m_DocumentCode, value ))
                    return;
                m_DocumentCode = value ;
                OnPropertyChanged("DocumentCode");
            }
        }

        private string m_DocumentReference;
        public string DocumentReference
        {
            get { return m_DocumentReference; }
            set
            {
                if (string.Equals(m_DocumentReference, value))
                    return;
                m_DocumentReference = value;
                OnPropertyChanged("DocumentReference");
            }
        }

        private string m_DocumentStatus;
        public string DocumentStatus
        {
            get
            {
                return m_DocumentStatus;
            }
            set
            {
                if (string.Equals(m_DocumentStatus, value))
                    return;
                m_DocumentStatus = value;
                OnPropertyChanged("DocumentStatus");
            }
        }

        private DateTime? m_DocumentExpiryDate;
        public DateTime? DocumentExpiryDate
        {
            get
            {
                return m_DocumentExpiryDate;
            }
            set
            {
                // A null expiry date counts as a distinct value, so clearing a set date notifies.
                if (Nullable.Equals(m_DocumentExpiryDate, value))
                    return;
                m_DocumentExpiryDate = value;
                OnPropertyChanged("DocumentExpiryDate");
            }
        }

        private string m_Part;
        public string Part
        {
            get
            {
                return m_Part;
            }
            set
            {
                if (string.Equals(m_Part, value))
                    return;
                m_Part = value;
                OnPropertyChanged("Part");
            }
        }

        private decimal? m_Quantity;
        public decimal? Quantity
        {
            get
            {
                return m_Quantity;
            }
            set
            {
                // Compared by value: 5 and 5.0 are equal decimals, so changing one to the other
                // raises no notification.
                if (Nullable.Equals(m_Quantity, value))
                    return;
                m_Quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        private string m_Reason;
        public string Reason
        {
            get
            {
                return m_Reason;
            }
            set
            {
                if (string.Equals(m_Reason, value))
                    return;
                m_Reason = value;
                OnPropertyChanged("Reason");
            }
        }

        #endregion
    }
}
