/*
 * Adapts a terms-of-payment entity for data binding. Each entity property reads and writes through
 * to the wrapped entity and raises PropertyChanged only when the value actually changes. Every
 * raised change marks the object dirty. WrapEntity swaps in a new entity, announces every property
 * so bound controls refresh, and then clears the dirty flag. Validate runs the entity's own
 * validation, stores the errors and the resulting IsValid, and announces IsValid on the UI context
 * when one is supplied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Common.Winforms;
using System.Reflection;

namespace CYRETIX.Sequoia.Client.JobCosting.PaymentTermsEditor
{
    public class PaymentTermsViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        /// <summary>
        /// Null until WrapEntity is called. The property getters dereference it, so reading them
        /// before wrapping throws NullReferenceException.
        /// </summary>
        private ITermsOfPayment m_WrappedEntity;

        public ISequoiaEntity WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        public bool IsDirty { get; set; }

        public string PaymentTerm
        {
            get { return m_WrappedEntity.PaymentTerm; }
            set
            {
                // Assigning an equal value returns early, so it neither raises a notification nor
                // marks the object dirty. The same pattern guards each setter; for ValidTo, null
                // compared with null counts as equal.
                if (value == m_WrappedEntity.PaymentTerm)
                    return;

                m_WrappedEntity.PaymentTerm = value;
                OnPropertyChanged(Utilities.GetMemberName<PaymentTermsViewObject>(x => x.PaymentTerm));
            }
        }

        public string Description
        {
            get { return m_WrappedEntity.Description; }
            set
            {
                if (value == m_WrappedEntity.Description)
                    return;

                m_WrappedEntity.Description = value;
                OnPropertyChanged(Utilities.GetMemberName<PaymentTermsViewObject>(x => x.Description));
            }
        }

        public DateTime ValidFrom
        {
            get { return m_WrappedEntity.ValidFrom; }
            set
            {
                if (value == m_WrappedEntity.ValidFrom)
                    return;

                m_WrappedEntity.ValidFrom = value;
                OnPropertyChanged(Utilities.GetMemberName<PaymentTermsViewObject>(x => x.ValidFrom));
            }
        }

        public DateTime? ValidTo
        {
            get { return m_WrappedEntity.ValidTo; }
            set
            {
                if (value == m_WrappedEntity.ValidTo)
                    return;

                m_WrappedEntity.ValidTo = value;
                OnPropertyChanged(Utilities.GetMemberName<PaymentTermsViewObject>(x => x.ValidTo));
            }
        }

        public bool? IsValid { get; set; }
        public bool IsValidated { get; set; }

        public IList<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// IsDirty is cleared after UpdateAllProperties because every notification it raises goes
        /// through OnPropertyChanged, which sets IsDirty to true.
        /// </summary>
        public void WrapEntity(ITermsOfPayment termsOfPayment)
        {
            m_WrappedEntity = termsOfPayment;

            UpdateAllProperties();
            IsDirty = false;
        }

        private void UpdateAllProperties()
        {
            // GetProperties returns every public property, including non-entity ones such as
            // IsDirty, IsValid and ValidationErrors. Each gets a change notification.
            foreach (PropertyInfo propertyInfo in GetType().GetProperties())
            {
                OnPropertyChanged(propertyInfo.Name);
            };
        }

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // While IsValidated is true, the stored ValidationErrors list is returned as is and
            // the entity is not validated again.
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();

                // IsValid is true exactly when validation returned zero errors.
                IsValid = !ValidationErrors.Any();

                if (PropertyChanged != null)
                {
                    // With a UI context, the IsValid notification is queued through
                    // SafeInvokeAsync; without one, it is raised synchronously on the calling
                    // thread. Unlike OnPropertyChanged, this path does not change IsDirty.
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }

            return ValidationErrors;
        }

        /// <summary>
        /// IsDirty is set even when nothing is subscribed to PropertyChanged.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

            IsDirty = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
