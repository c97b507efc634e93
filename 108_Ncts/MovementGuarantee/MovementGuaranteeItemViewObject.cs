/*
 * Wraps a movement guarantee item entity so WinForms controls can bind to it and edit it. Most
 * properties read and write straight through to the wrapped entity, and their setters raise
 * PropertyChanged. TotalPotential is the exception: it lives only in this wrapper and is derived
 * from the three potential amounts. WrapEntity must be called before any property is used. It
 * recomputes the total and then announces every public property so bindings reload. Validate
 * stores the entity's errors and IsValid, and announces IsValid either directly or through a UI
 * synchronisation object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Ncts.MovementGuarantee
{
    /// <summary>
    /// Used for display/editing in the UI
    /// </summary>
    public class MovementGuaranteeItemViewObject : IHasDirtyData, INotifyPropertyChanged, ISequoiaEntityWrapper
    {
        /// <summary>
        /// Null until WrapEntity runs, so every pass-through getter or setter throws
        /// NullReferenceException before then.
        /// </summary>
        IMovementGuaranteeItem m_WrappedEntity;
        /// <summary>
        /// Held here and never written to the entity; null whenever any of the three parts is
        /// missing.
        /// </summary>
        decimal? m_TotalPotential;

        public ISequoiaEntity WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        #region Edit bound properties

        /// <summary>
        /// Has the <see cref="WrappedEntity"/> been edited.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Is the <see cref="WrappedEntity"/> valid.
        /// </summary>
        public bool? IsValid { get; set; }

        /// <summary>
        /// Has the <see cref="WrappedEntity"/> been validated.
        /// </summary>
        public bool IsValidated { get; set; }

        /// <summary>
        /// List of <see cref="IValidationError"/>.
        /// </summary>
        public IList<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// List of warnings.
        /// </summary>
        public IList<string> Warnings
        {
            // Returns the entity's own list, so UpdateTotalPotential adds to it in place without
            // raising PropertyChanged; only assigning a new list through the setter notifies.
            get { return m_WrappedEntity.Warnings; }
            set
            {
                m_WrappedEntity.Warnings = value;
                // The notified name is taken from the lambda rather than a string literal, so it
                // follows the property's name.
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.Warnings));
            }
        }

        public string Reference
        {
            get { return m_WrappedEntity.Reference; }
            set
            {
                m_WrappedEntity.Reference = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.Reference));
            }
        }

        public decimal? NetWeight
        {
            get { return m_WrappedEntity.NetWeight; }
            set
            {
                m_WrappedEntity.NetWeight = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.NetWeight));
            }
        }

        /// <summary>
        /// Binds to the entity's DeclarationUcr under a different name, so bindings and
        /// notifications use Ducr, not the entity member name.
        /// </summary>
        public string Ducr
        {
            get { return m_WrappedEntity.DeclarationUcr; }
            set
            {
                m_WrappedEntity.DeclarationUcr = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.Ducr));
            }
        }

        public string DucrPart
        {
            get { return m_WrappedEntity.DeclarationUcrPartNumber; }
            set
            {
                m_WrappedEntity.DeclarationUcrPartNumber = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.DucrPart));
            }
        }

        public string CommodityCode
        {
            get { return m_WrappedEntity.CommodityCode; }
            set
            {
                m_WrappedEntity.CommodityCode = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.CommodityCode));
            }
        }

        public string Description
        {
            get { return m_WrappedEntity.Description; }
            set
            {
                m_WrappedEntity.Description = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.Description));
            }
        }

        public decimal Value
        {
            get { return m_WrappedEntity.Value; }
            set
            {
                m_WrappedEntity.Value = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.Value));
            }
        }

        /// <summary>
        /// Maps onto the entity's AdditionalDutyPercentage; bindings use this name.
        /// </summary>
        public decimal? AddCvdPercentage
        {
            get { return m_WrappedEntity.AdditionalDutyPercentage; }
            set
            {
                m_WrappedEntity.AdditionalDutyPercentage = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.AddCvdPercentage));
            }
        }

        /// <summary>
        /// Changing this, PotentialVat or PotentialOther does not refresh TotalPotential; the
        /// caller must call UpdateTotalPotential afterwards.
        /// </summary>
        public decimal? PotentialDuty
        {
            get { return m_WrappedEntity.PotentialDuty; }
            set
            {
                m_WrappedEntity.PotentialDuty = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.PotentialDuty));
            }
        }

        public decimal? PotentialVat
        {
            get { return m_WrappedEntity.PotentialVat; }
            set
            {
                m_WrappedEntity.PotentialVat = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.PotentialVat));
            }
        }

        public decimal? PotentialOther
        {
            get { return m_WrappedEntity.PotentialOther; }
            set
            {
                m_WrappedEntity.PotentialOther = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.PotentialOther));
            }
        }

        /// <summary>
        /// Can also be set directly, and is then not checked against the three parts.
        /// </summary>
        public decimal? TotalPotential
        {
            get { return m_TotalPotential; }
            set
            {
                m_TotalPotential = value;
                OnPropertyChanged(Utilities.GetMemberName<MovementGuaranteeItemViewObject>(x => x.TotalPotential));
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// The entity is assigned first because UpdateTotalPotential reads through it. The total is
        /// computed before the full refresh, so the refresh carries the new value.
        /// </summary>
        public void WrapEntity(IMovementGuaranteeItem movementGuaranteeItem)
        {
            m_WrappedEntity = movementGuaranteeItem;
            UpdateTotalPotential();
            UpdateAllProperties();
        }

        public void UpdateTotalPotential()
        {
            // The total needs all three parts. For example, duty 10, VAT 20 and other 5 give 35. A
            // null VAT with the same values gives null.
            bool calculateTotalPotential = PotentialDuty != null && PotentialVat != null && PotentialOther != null;
            TotalPotential = calculateTotalPotential ? PotentialDuty + PotentialVat + PotentialOther : null;
            // The cast throws InvalidCastException if the entity does not implement
            // IUniqueIdentifier. The warning is added only for an entity with a non-empty Id, a
            // missing total and no existing warnings, so repeated calls never add it twice.
            if (((IUniqueIdentifier)m_WrappedEntity).Id != Guid.Empty && !TotalPotential.HasValue && !Warnings.Any())
            {
                Warnings.Add("Total Potential Duty and VAT calculation required");
            }
        }

        /// <summary>
        /// Returns the entity's validation errors and stores them with IsValid. If a UI context is
        /// given, the IsValid notification is raised through it.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // This method never sets IsValidated itself. Callers set it, and while it is true the
            // stored list is returned without re-running validation.
            if (IsValidated)
            {
                return ValidationErrors;
            }
            
            // ToList runs the entity's validation once, so IsValid and the returned list come from
            // the same evaluation.
            ValidationErrors = WrappedEntity.Validate(context).ToList();
            IsValid = !ValidationErrors.Any();
            // Only IsValid is announced; replacing ValidationErrors raises no notification.
            if (PropertyChanged != null)
            {
                if (uiContext != null)
                {
                    // Hands the notification to the ISynchronizeInvoke object, so handlers can run
                    // on the thread that owns it rather than on the validating thread.
                    uiContext.SafeInvokeAsync(x => 
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                }
                else
                {
                    // With no UI context, handlers run synchronously on the caller's thread.
                    PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                }
            }
            return ValidationErrors;
        }

        #endregion

        #region IPropertyChanged Implementation

        private void UpdateAllProperties()
        {
            // Inform the UI components-especially data binding routines-to update all the data items
            foreach (var property in GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                OnPropertyChanged(property.Name);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, this does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
