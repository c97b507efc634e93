/*
 * Adapts an IChargeCode entity for WinForms data binding. Each property reads and writes straight
 * through to the wrapped entity, and a setter that changes a value raises PropertyChanged and
 * marks the object dirty. The constructor builds a VAT code choice list headed by a blank wrapper
 * and selects the entry whose code matches the entity's. Validate asks the entity for its errors,
 * stores them with an IsValid result and announces IsValid, either directly or through a UI thread
 * synchronizer. RefreshViewObject re-announces every public property and then clears the dirty
 * flag.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Common.Winforms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Client.JobCosting.ChargeCode
{
    public class ChargeCodeViewObject : IHasDirtyData,
                                    ISequoiaEntityWrapper,
                                  INotifyPropertyChanged

    {
        /// <summary>
        /// Every OnPropertyChanged call sets this, including the re-announcements in
        /// UpdateAllProperties; RefreshViewObject clears it afterwards.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Exposes the entity under the base ISequoiaEntity type; Validate reaches the entity
        /// through this property.
        /// </summary>
        public ISequoiaEntity WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        public DateTime? ValidTo
        {
            get { return m_WrappedEntity.ValidTo; }

            set
            {
                // The equality guard stops redundant notifications and leaves IsDirty untouched
                // when a binding writes back the same value; the other entity-backed setters
                // follow the same pattern.
                if (value == m_WrappedEntity.ValidTo)
                {
                    return;
                }

                m_WrappedEntity.ValidTo = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeCodeViewObject>(x => x.ValidTo));
            }
        }

        public DateTime ValidFrom
        {
            get { return m_WrappedEntity.ValidFrom; }

            set
            {
                if (value == m_WrappedEntity.ValidFrom)
                {
                    return;
                }

                m_WrappedEntity.ValidFrom = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeCodeViewObject>(x => x.ValidFrom));
            }
        }

        public string Description
        {
            get { return m_WrappedEntity.Description; }

            set
            {
                // String == compares content, so an equal string is ignored, but null and an empty
                // string count as different and do notify.
                if (value == m_WrappedEntity.Description)
                {
                    return;
                }

                m_WrappedEntity.Description = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeCodeViewObject>(x => x.Description));
            }
        }

        public string InvoiceDescription
        {
            get { return m_WrappedEntity.InvoiceDescription; }

            set
            {
                if (value == m_WrappedEntity.InvoiceDescription)
                {
                    return;
                }

                m_WrappedEntity.InvoiceDescription = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeCodeViewObject>(x => x.InvoiceDescription));
            }
        }

        public string SaleNominalCode
        {
            get { return m_WrappedEntity.SaleNominalCode; }

            set
            {
                if (value == m_WrappedEntity.SaleNominalCode)
                {
                    return;
                }

                m_WrappedEntity.SaleNominalCode = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeCodeViewObject>(x => x.SaleNominalCode));
            }
        }

        public string CostNominalCode
        {
            get { return m_WrappedEntity.CostNominalCode; }

            set
            {
                if (value == m_WrappedEntity.CostNominalCode)
                {
                    return;
                }

                m_WrappedEntity.CostNominalCode = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeCodeViewObject>(x => x.CostNominalCode));
            }
        }

        public string Code
        {
            get { return m_WrappedEntity.Code; }

            set
            {
                if (value == m_WrappedEntity.Code)
                {
                    return;
                }

                m_WrappedEntity.Code = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeCodeViewObject>(x => x.Code));
            }
        }

        public bool IsExcludedFromProfitLoss
        {
            get { return m_WrappedEntity.IsExcludedFromProfitLoss; }

            set
            {
                if (value == m_WrappedEntity.IsExcludedFromProfitLoss)
                {
                    return;
                }

                m_WrappedEntity.IsExcludedFromProfitLoss = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeCodeViewObject>(x => x.IsExcludedFromProfitLoss));
            }
        }

        public bool IsExcludedFromConsolidatedInvoice
        {
            get { return m_WrappedEntity.IsExcludedFromConsolidatedInvoice; }

            set
            {
                if (value == m_WrappedEntity.IsExcludedFromConsolidatedInvoice)
                {
                    return;
                }

                m_WrappedEntity.IsExcludedFromConsolidatedInvoice = value;
                OnPropertyChanged(Utilities.GetMemberName<ChargeCodeViewObject>(x => x.IsExcludedFromConsolidatedInvoice));
            }
        }

        /// <summary>
        /// Null until Validate has run; after that, true only when the entity returned no errors.
        /// </summary>
        public bool? IsValid { get; set; }
        /// <summary>
        /// Validate only reads this flag; while it is true, Validate returns the stored
        /// ValidationErrors without validating again.
        /// </summary>
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }

        public ChargeCodeVatCodeViewObject VatCode
        {
            get { return m_VatCode; }
            // Has no equality guard, so it always notifies and marks the object dirty. The value
            // must be non-null because its WrappedEntity is copied to the entity; choosing the
            // blank wrapper writes null into the entity's VatCode.
            set
            {
                m_VatCode = value;
                m_WrappedEntity.VatCode = value.WrappedEntity;
                OnPropertyChanged("VatCode");
            }
        }

        /// <summary>
        /// The constructor puts the blank wrapper at index 0, followed by one wrapper per supplied
        /// lookup in the order given.
        /// </summary>
        public List<ChargeCodeVatCodeViewObject> VatCodes { get; set; }

        /// <summary>
        /// A wrapper with no entity, acting as the "no VAT code" choice and as the fallback
        /// selection.
        /// </summary>
        private ChargeCodeVatCodeViewObject m_VatCode = new ChargeCodeVatCodeViewObject();
        private IChargeCode m_WrappedEntity;

        public ChargeCodeViewObject(IChargeCode chargeCode, IList<IJobCostingVatCodeLookup> vatCodes)
        {
            m_WrappedEntity = chargeCode;
           
            // The blank entry goes first so a charge code without a VAT code still has a matching
            // item to show.
            VatCodes = new List<ChargeCodeVatCodeViewObject> { m_VatCode };
            
            // The vatCodes argument must be non-null; an empty list leaves only the blank entry.
            foreach (IJobCostingVatCodeLookup vatCode in vatCodes)
            {
                VatCodes.Add(new ChargeCodeVatCodeViewObject(vatCode));
            }

            // Matches by Code text, not by reference. For example, an entity code of "Z" with
            // lookups "S" and "Z" selects the "Z" wrapper, and no match falls back to the blank
            // one. SingleOrDefault throws if two lookups share a code. Because this runs through
            // the setter, a new object starts with IsDirty true.
            VatCode = m_WrappedEntity.VatCode != null
                          ? VatCodes.Where(x => x.Code == m_WrappedEntity.VatCode.Code).DefaultIfEmpty(m_VatCode)
                                .SingleOrDefault()
                          : m_VatCode;
        }

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext) 
        {
            // When IsValidated is true, the stored ValidationErrors are returned as they are,
            // which is null if validation has never run.
            if (!IsValidated)
            {
                // ToList materialises the errors once, so Any and later callers all see the same
                // list.
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();

                // Neither branch marks the object dirty, unlike OnPropertyChanged.
                if (PropertyChanged != null)
                {
                    if (uiContext != null)
                    {
                        // With a synchronizer, the event is raised asynchronously through it, so
                        // bound controls are updated on their own thread.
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
        /// The order matters: UpdateAllProperties sets IsDirty through OnPropertyChanged, so the
        /// flag has to be cleared after it.
        /// </summary>
        public void RefreshViewObject()
        {
            UpdateAllProperties();
            IsDirty = false;
        }

        private void UpdateAllProperties()
        {
            // Reflection covers all public instance properties, so IsDirty, WrappedEntity,
            // VatCodes and ValidationErrors are announced too, not only the entity-backed ones.
            foreach (PropertyInfo propertyInfo in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            { 
                OnPropertyChanged(propertyInfo.Name);
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            // Any notification marks the object dirty, even when nothing is subscribed.
            IsDirty = true;
        }


        public event PropertyChangedEventHandler PropertyChanged;
    }
}
