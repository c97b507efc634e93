// The CDS worksheet editor's copy of 129's CDS declaration editor view object (129_CYRETIXSequoiaClientCustomsCDS/Customs.CDS/CdsDeclarationEditor/ViewObjects/TaxlineViewObject.cs), as CommodityAdditionalCodeViewObject and ContainerViewObject are copied in CdsWorksheetRowViewObject.cs.
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// Wraps one ICdsTaxline for list editing. Each property reads and writes the wrapped entity
    /// directly, and each setter raises PropertyChanged with the view property's own name.
    /// WrapEntity must be called before any property is used.
    /// </summary>
    public class TaxlineViewObject : IEntityListViewObject<ICdsTaxline>, INotifyPropertyChanged
    {
        /// <summary>
        /// Set only by WrapEntity, because there is no constructor that takes an entity, so it
        /// stays null until then.
        /// </summary>
        private ICdsTaxline m_WrappedEntity;
        public ICdsTaxline WrappedEntity
        {
            get { return this.m_WrappedEntity; }
        }

        public int Order
        {
            get { return this.m_WrappedEntity.Order; }
            set
            {
                this.m_WrappedEntity.Order = value;
                this.OnPropertyChanged("Order");
            }
        }

        public string Type
        {
            get { return this.m_WrappedEntity.Type; }
            set
            {
                this.m_WrappedEntity.Type = value;
                this.OnPropertyChanged("Type");
            }
        }

        public string MethodOfPayment
        {
            get { return this.m_WrappedEntity.MethodOfPayment; }
            set
            {
                this.m_WrappedEntity.MethodOfPayment = value;
                this.OnPropertyChanged("MethodOfPayment");
            }
        }

        /// <summary>
        /// A null value means the quantity has not been entered, and IsEmpty relies on that through
        /// HasValue.
        /// </summary>
        public decimal? TaxBaseQuantity
        {
            get { return this.m_WrappedEntity.TaxBaseQuantity; }
            set
            {
                this.m_WrappedEntity.TaxBaseQuantity = value;
                this.OnPropertyChanged("TaxBaseQuantity");
            }
        }

        public decimal? TaxPayable
        {
            get { return this.m_WrappedEntity.TaxPayable; }
            set
            {
                this.m_WrappedEntity.TaxPayable = value;
                this.OnPropertyChanged("TaxPayable");
            }
        }

        public string Currency
        {
            // Maps to the entity's TaxBaseCurrency, but the change is raised as "Currency", so
            // bindings must use the view name Currency.
            get { return this.m_WrappedEntity.TaxBaseCurrency; }
            set
            {
                this.m_WrappedEntity.TaxBaseCurrency = value;
                this.OnPropertyChanged("Currency");
            }
        }

        public decimal? TaxBaseAmount
        {
            get { return this.m_WrappedEntity.TaxBaseAmount; }
            set
            {
                this.m_WrappedEntity.TaxBaseAmount = value;
                this.OnPropertyChanged("TaxBaseAmount");
            }
        }

        public decimal? Total
        {
            get { return this.m_WrappedEntity.Total; }
            set
            {
                this.m_WrappedEntity.Total = value;
                this.OnPropertyChanged("Total");
            }
        }

        public string MeasurementUnit
        {
            get { return this.m_WrappedEntity.MeasurementUnit; }
            set
            {
                this.m_WrappedEntity.MeasurementUnit = value;
                this.OnPropertyChanged("MeasurementUnit");
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Currency, TaxBaseAmount and Order are not checked. For example, a line holding
                // only TaxBaseAmount 100 and Currency set still reports empty, because all six
                // checked members are null or unset.
                return string.IsNullOrEmpty(Type) && string.IsNullOrEmpty(MeasurementUnit)
                       && string.IsNullOrEmpty(MethodOfPayment) && !TaxBaseQuantity.HasValue
                       && !TaxPayable.HasValue && !Total.HasValue;
            }
        }

        /// <summary>
        /// Replaces the entity reference without raising PropertyChanged, so bound controls still
        /// showing the previous entity's values are not told to refresh.
        /// </summary>
        public void WrapEntity(ICdsTaxline domainObjectToWrap)
        {
            this.m_WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local first means a subscriber removed between the null
            // check and the call cannot make the call go to null.
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;       
    }
}
