using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    /// <summary>
    /// Class representing a ICdsGuarantee
    /// </summary>
    public class GuaranteeViewObject : IEntityListViewObject<ICdsGuarantee>
    {
        private ICdsGuarantee m_WrappedEntity;

        /// <summary>
        /// Gets the wrapped domain entity.
        /// </summary>
        /// <value>
        /// The wrapped domain entity.
        /// </value>
        public ICdsGuarantee WrappedEntity
        {
            get { return m_WrappedEntity; }
        }

        /// <summary>
        /// Gets a value indicating whether this entire view object is empty.
        /// </summary>
        /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        public bool IsEmpty
        {
            get
            {
                return
                    string.IsNullOrEmpty(Type) &&
                    string.IsNullOrEmpty(AccessCode) &&
                    string.IsNullOrEmpty(Reference) &&
                    string.IsNullOrEmpty(Currency) &&
                    string.IsNullOrEmpty(Office) &&
                    string.IsNullOrEmpty(OtherReference) &&
                    !Amount.HasValue;
            }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type
        {
            get { return m_WrappedEntity.Type; }
            set
            {
                m_WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        public string Reference
        {
            get { return m_WrappedEntity.Reference; }
            set
            {
                m_WrappedEntity.Reference = value;
                OnPropertyChanged("Reference");
            }
        }

        /// <summary>
        /// Gets or sets the other reference.
        /// </summary>
        /// <value>The other reference.</value>
        public string OtherReference
        {
            get { return m_WrappedEntity.OtherReference; }
            set
            {
                m_WrappedEntity.OtherReference = value;
                OnPropertyChanged("OtherReference");
            }
        }

        /// <summary>
        /// Gets or sets the access code.
        /// </summary>
        /// <value>The access code.</value>
        public string AccessCode
        {
            get { return m_WrappedEntity.AccessCode; }
            set
            {
                m_WrappedEntity.AccessCode = value;
                OnPropertyChanged("AccessCode");
            }
        }

        /// <summary>
        /// Gets or sets the currency.
        /// </summary>
        /// <value>The currency.</value>
        public string Currency
        {
            get { return m_WrappedEntity.Currency; }
            set
            {
                m_WrappedEntity.Currency = value;
                OnPropertyChanged("Currency");
            }
        }

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>The amount.</value>
        public decimal? Amount
        {
            get { return m_WrappedEntity.Amount; }
            set
            {
                m_WrappedEntity.Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Gets or sets the office.
        /// </summary>
        /// <value>The office.</value>
        public string Office
        {
            get { return m_WrappedEntity.Office; }
            set
            {
                m_WrappedEntity.Office = value;
                OnPropertyChanged("Office");
            }
        }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public int Order
        {
            get { return m_WrappedEntity.Order; }
            set
            {
                m_WrappedEntity.Order = value;
                OnPropertyChanged("Order");
            }
        }

        /// <summary>
        /// Sets the wrapped section entity.
        /// </summary>
        /// <param name="domainObjectToWrap">The domain object to wrap.</param>
        public void WrapEntity(ICdsGuarantee domainObjectToWrap)
        {
            m_WrappedEntity = domainObjectToWrap;
        }

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
