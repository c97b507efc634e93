/*
 * Wraps an ICrmProduct for client-side editing: the constructor keeps the entity, the properties
 * hold editable values, and UpdateWrappedEntity writes them back onto the entity by matching
 * property names. The constructor does not fill these properties from the entity, so they start at
 * their defaults until a caller sets them. Currency, Customer, CommodityCode, VatRateDescription,
 * SupplierShortCode and SupplierName raise PropertyChanged when set; the remaining properties are
 * auto-properties that raise nothing. Validation runs against the wrapped entity, while IsValid,
 * IsValidated, IsDirty and ValidationErrors are only stored here for callers to set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Crm.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Entities;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Crm.DataModel
{
    public class Product : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        #region Construction and setup

        /// <summary>
        /// The single entity this wrapper is bound to for its whole life; it is readonly, and the
        /// constructor accepts whatever is passed without a null check.
        /// </summary>
        private readonly ICrmProduct m_WrappedEntity;
        private string m_Currency;
        private string m_SupplierName;
        private string m_VatRateDescription;
        private string m_CommodityCode;
        private string m_Customer;
        private string m_SupplierShortCode;

        public Product(ICrmProduct realProduct)
        {
            m_WrappedEntity = realProduct;

            // Starts as a zero-length array so readers can enumerate it without a null check; an
            // array is fixed-size, so calling Add on this initial value throws
            // NotSupportedException.
            ValidationErrors = new IValidationError[0];
        }

        public void UpdateWrappedEntity()
        {
            // ValueInjecter copies every property of this wrapper whose name and type match a
            // property on the entity and skips the rest; for example, UnitPrice reaches the entity
            // only if the entity has a UnitPrice of type decimal?.
            m_WrappedEntity.InjectFrom(this);
        }

        #endregion

        [Internal]
        public System.Guid CustomerId { get; set; }

        [Internal]
        public Nullable<System.Guid> SupplierId { get; set; }

        [Internal]
        public Nullable<System.Guid> CurrencyId { get; set; }

        public string Currency
        {
            get { return m_Currency; }
            set
            {
                m_Currency = value;
                // GetMemberName turns the lambda into the string "Currency"; the event fires on
                // every set, even when the new value equals the old one.
                RaisePropertyChangedNotification(this.GetMemberName(x => x.Currency));
            }
        }

        [Internal]
        public Nullable<System.Guid> VatRateId { get; set; }

        [Internal]
        public string VatRate { get; set; }

        [Internal]
        public Nullable<System.Guid> ValuationAdjustmentId { get; set; }

        [Internal]
        public string ValuationAdjustmentCode { get; set; }

        [Internal]
        public string VatRateDescription
        {
            get { return m_VatRateDescription; }
            set
            {
                m_VatRateDescription = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.VatRateDescription));
            }
        }

        [Internal]
        public Nullable<System.Guid> ValuationMethodId { get; set; }

        [Internal]
        public string ValuationMethod { get; set; }

        [Internal]
        public string ProductCode { get; set; }

        [Internal]
        public string Description { get; set; }

        [Internal]
        public string CommodityCode
        {
            get { return m_CommodityCode; }
            set
            {
                m_CommodityCode = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.CommodityCode));
            }
        }

        [Internal]
        public string CommodityAdditionalCode { get; set; }

        public string Customer
        {
            get { return m_Customer; }
            set
            {
                m_Customer = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.Customer));
            }
        }

        [Internal]
        public Nullable<decimal> UnitPrice { get; set; }

        [Internal]
        public Nullable<decimal> NetWeight { get; set; }

        [Internal]
        public Nullable<decimal> GrossWeight { get; set; }

        [Internal]
        public Nullable<decimal> ValuationAdjustmentPercentage { get; set; }

        [Internal]
        public bool IsActive { get; set; }

        [Internal]
        public System.Guid CreatedBy { get; set; }

        [Internal]
        public System.DateTime CreatedOn { get; set; }

        [Internal]
        public Nullable<System.Guid> ModifiedBy { get; set; }

        [Internal]
        public Nullable<System.DateTime> ModifiedOn { get; set; }

        [Internal]
        public string SupplierShortCode
        {
            get { return m_SupplierShortCode; }
            set
            {
                m_SupplierShortCode = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.SupplierShortCode));
            }
        }

        [Internal]
        public string SupplierName
        {
            get { return m_SupplierName; }
            set
            {
                m_SupplierName = value;
                RaisePropertyChangedNotification(this.GetMemberName(x => x.SupplierName));
            }
        }

        public Nullable<bool> IsValid { get; set; }

        public bool IsValidated { get; set; }

        #region ISequoiaEntityWrapper Members

        /// <summary>
        /// Exposes the same instance that UpdateWrappedEntity writes into, not a copy.
        /// </summary>
        public ISequoiaEntity WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        #endregion

        public IList<IValidationError> ValidationErrors { get; set; }

        #region IHasDirtyData Members

        public bool IsDirty { get; set; }

        #endregion

        /// <summary>
        /// The result comes only from the entity's own Validate, so wrapper edits are checked only
        /// after UpdateWrappedEntity has copied them across; uiContext is not used, and
        /// ValidationErrors, IsValid and IsValidated are left unchanged.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context, System.ComponentModel.ISynchronizeInvoke uiContext)
        {
            return m_WrappedEntity.Validate(context).ToList();
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region INotifyPropertyChanged notification helper

        /// <summary>
        /// Does nothing when no handler is attached; otherwise handlers run synchronously on the
        /// thread that set the property.
        /// </summary>
        internal void RaisePropertyChangedNotification(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        #endregion
    }
}
