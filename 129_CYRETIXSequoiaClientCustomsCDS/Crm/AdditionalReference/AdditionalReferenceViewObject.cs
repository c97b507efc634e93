/*
 * Wraps a customs additional-reference entity as an editable, bindable copy. The constructor uses
 * ValueInjecter to copy same-named properties from the entity into this object. Each notifying
 * setter then raises PropertyChanged and sets IsDirty. UpdateWrappedEntity copies the values back
 * to the entity. Validate checks the wrapped entity, not this copy, so edits only count once
 * UpdateWrappedEntity has run; it stores the errors and the IsValid result until IsValidated is
 * set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalReference
{
    /// <summary>
    /// Binding objects listen through INotifyPropertyChanged, and IHasDirtyData is met through
    /// IsDirty; every property with a backing field goes through OnPropertyChanged.
    /// </summary>
    public class AdditionalReferenceViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        #region Private fields

        private string m_Description;
        private string m_Type;
        private string m_Status;
        private string m_Reference;
        private string m_Unit;
        private decimal? m_Quantity;
        private DateTime? m_ValidityDate;
        private string m_Reason;
        private string m_ProcedureCode;
        private string m_AdditionalProcedureCode1;
        private string m_AdditionalProcedureCode2;
        private string m_AdditionalProcedureCode3;
        private string m_AdditionalProcedureCode4;
        private string m_AdditionalProcedureCode5;
        private bool m_AutoInsertIntoDeclaration;
        private string m_AuthorisationHolderType;
        private string m_AuthorisationHolderNumber;
        private string m_IssuingAuthority;

        #endregion

        /// <summary>
        /// Get-only, so it is fixed by the constructor; this is the source and target of both
        /// InjectFrom copies.
        /// </summary>
        public ICrmCdsDocumentCertificateAuthorisationAdditionalReference WrappedEntity
        {
            get;
        }
        
        /// <summary>
        /// IsValid, ValidationErrors and IsValidated are plain auto-properties: setting them raises
        /// no event and leaves IsDirty alone.
        /// </summary>
        public bool IsValid { get; set; }
        public List<IValidationError> ValidationErrors { get; set; }
        /// <summary>
        /// When true, Validate skips the entity check and returns whatever ValidationErrors already
        /// holds.
        /// </summary>
        public bool IsValidated { get; set; }

        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
                OnPropertyChanged("Description");
            }
        }

        public string Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
                OnPropertyChanged("Type");
            }
        }

        public string Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
                OnPropertyChanged("Status");
            }
        }

        public string Reference
        {
            get
            {
                return m_Reference;
            }
            set
            {
                m_Reference = value;
                OnPropertyChanged("Reference");
            }
        }

        public string Unit
        {
            get
            {
                return m_Unit;
            }
            set
            {
                m_Unit = value;
                OnPropertyChanged("Unit");
            }
        }

        public decimal? Quantity
        {
            get
            {
                return m_Quantity;
            }
            set
            {
                m_Quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        public DateTime? ValidityDate
        {
            get
            {
                return m_ValidityDate;
            }
            set
            {
                m_ValidityDate = value;
                OnPropertyChanged("ValidityDate");
            }
        }

        public string IssuingAuthority
        {
            get
            {
                return m_IssuingAuthority;
            }
            set
            {
                m_IssuingAuthority = value;
                OnPropertyChanged("IssuingAuthority");
            }
        }

        public string Reason
        {
            get
            {
                return m_Reason;
            }
            set
            {
                m_Reason = value;
                OnPropertyChanged("Reason");
            }
        }

        public string ProcedureCode
        {
            get
            {
                return m_ProcedureCode;
            }
            set
            {
                m_ProcedureCode = value;
                OnPropertyChanged("ProcedureCode");
            }
        }

        public string AdditionalProcedureCode1
        {
            get
            {
                return m_AdditionalProcedureCode1;
            }
            set
            {
                m_AdditionalProcedureCode1 = value;
                OnPropertyChanged("AdditionalProcedureCode1");
            }
        }

        public string AdditionalProcedureCode2
        {
            get
            {
                return m_AdditionalProcedureCode2;
            }
            set
            {
                m_AdditionalProcedureCode2 = value;
                OnPropertyChanged("AdditionalProcedureCode2");
            }
        }

        public string AdditionalProcedureCode3
        {
            get
            {
                return m_AdditionalProcedureCode3;
            }
            set
            {
                m_AdditionalProcedureCode3 = value;
                OnPropertyChanged("AdditionalProcedureCode3");
            }
        }

        public string AdditionalProcedureCode4
        {
            get
            {
                return m_AdditionalProcedureCode4;
            }
            set
            {
                m_AdditionalProcedureCode4 = value;
                OnPropertyChanged("AdditionalProcedureCode4");
            }
        }

        public string AdditionalProcedureCode5
        {
            get
            {
                return m_AdditionalProcedureCode5;
            }
            set
            {
                m_AdditionalProcedureCode5 = value;
                OnPropertyChanged("AdditionalProcedureCode5");
            }
        }

        public bool AutoInsertIntoDeclaration
        {
            get
            {
                return m_AutoInsertIntoDeclaration;
            }
            set
            {
                m_AutoInsertIntoDeclaration = value;
                OnPropertyChanged("AutoInsertIntoDeclaration");
            }
        }

        public string AuthorisationHolderType
        {
            get
            {
                return m_AuthorisationHolderType;
            }
            set
            {
                m_AuthorisationHolderType = value;
                OnPropertyChanged("AuthorisationHolderType");
            }
        }

        public string AuthorisationHolderNumber
        {
            get
            {
                return m_AuthorisationHolderNumber;
            }
            set
            {
                m_AuthorisationHolderNumber = value;
                OnPropertyChanged("AuthorisationHolderNumber");
            }
        }

        /// <summary>
        /// Has no backing field or notification, so changing it neither raises PropertyChanged nor
        /// sets IsDirty, although InjectFrom still copies it when the entity has a matching
        /// property.
        /// </summary>
        public string ApplicableDeclarationTypes { get; set; }

        /// <summary>
        /// Every notifying setter sets this to true and nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool IsDirty { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// InjectFrom writes through the public setters, so every property it copies runs
        /// OnPropertyChanged. IsDirty is therefore already true after construction if any notifying
        /// property was copied.
        /// </summary>
        public AdditionalReferenceViewObject(ICrmCdsDocumentCertificateAuthorisationAdditionalReference wrappedEntity)
        {
            this.WrappedEntity = wrappedEntity;
            this.InjectFrom(wrappedEntity);
        }

        /// <summary>
        /// Copies every same-named property back to the entity, changed or not. IsDirty is left as
        /// it is.
        /// </summary>
        public void UpdateWrappedEntity()
        {
            WrappedEntity.InjectFrom(this);
        }

        /// <summary>
        /// IsDirty is set even when no handler is attached, so a change counts as dirty without any
        /// listener.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            IsDirty = true;
        }

        /// <summary>
        /// Runs the entity's own validation only on the first call while IsValidated is false. The
        /// errors come from the wrapped entity, so this copy's unsaved edits are not checked unless
        /// UpdateWrappedEntity ran first.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                // ToList materialises the result once, so the Any check and later callers all read
                // the same stored list.
                ValidationErrors = this.WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();

                // The IsValid notification is skipped entirely when no handler is attached; the
                // stored errors and IsValid are still updated.
                if (PropertyChanged != null)
                {
                    // With a synchronising context, PropertyChanged is raised directly inside the
                    // SafeInvokeAsync callback instead of through OnPropertyChanged. This branch
                    // therefore does not set IsDirty. GetMemberName resolves the lambda to the
                    // name "IsValid".
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        // Without a context the event is raised on the calling thread through
                        // OnPropertyChanged. That call also sets IsDirty, so validating this way
                        // marks the object dirty, unlike the uiContext branch.
                        OnPropertyChanged("IsValid");
                    }
                }
            }
            // If IsValidated was true before any validation ran here, this returns the property's
            // current value, which is null unless set from outside.
            return ValidationErrors;
        }
    }
}
