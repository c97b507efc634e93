/*
 * Wraps a stock declaration addition or deduction entity for data binding, reading and writing
 * Code, Currency, Amount and Order straight through to the entity and raising PropertyChanged for
 * each change. Changes to Code, Currency or Amount also notify IsEmpty, which is derived from
 * those three. WrapEntity swaps the entity and notifies every property. Reading any forwarded
 * property before WrapEntity has supplied an entity throws, since WrappedEntity is then null.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects
{
    public class StockDeclatationAdditionsAndDeductionsViewObject:IEntityListViewObject<IStockDeclarationAdditionsDeductions>
    {
        private IStockDeclarationAdditionsDeductions m_StockDeclarationAdditionsDeductions;
        public IStockDeclarationAdditionsDeductions WrappedEntity
        {
            get { return m_StockDeclarationAdditionsDeductions; }
            private set
            {
                // Compares by reference, so wrapping the same entity again raises nothing.
                if (m_StockDeclarationAdditionsDeductions == value)
                    return;

                m_StockDeclarationAdditionsDeductions = value;
                OnPropertyChanged("Code");
                OnPropertyChanged("IsEmpty");
                OnPropertyChanged("Currency");
                OnPropertyChanged("Amount");
                OnPropertyChanged("Order");
                OnPropertyChanged("WrappedEntity");
            }
        }

        public string Code
        {
            get { return WrappedEntity.Code; }
            set
            {
                // string.Equals is ordinal and treats null and empty as different, so setting an
                // empty string over null still writes and notifies.
                if (string.Equals(Code, value))
                    return;

                WrappedEntity.Code = value;

                OnPropertyChanged("Code");
                OnPropertyChanged("IsEmpty");
            }
        }

        public string Currency
        {
            get { return WrappedEntity.Currency; }
            set
            {
                if (string.Equals(Currency, value))
                    return;

                WrappedEntity.Currency = value;

                OnPropertyChanged("Currency");
                OnPropertyChanged("IsEmpty");
            }
        }

        public decimal? Amount
        {
            get { return WrappedEntity.Amount; }
            set
            {
                // Nullable comparison: null against null counts as equal, but null against 0 does
                // not.
                if (Amount == value)
                    return;

                WrappedEntity.Amount = value;

                OnPropertyChanged("Amount");
                OnPropertyChanged("IsEmpty");
            }
        }

        public int Order
        {
            get { return WrappedEntity.Order; }
            set
            {
                if (Order == value)
                    return;

                WrappedEntity.Order = value;

                // Order takes no part in IsEmpty, so no IsEmpty notification is raised here.
                OnPropertyChanged("Order");
            }
        }

        public bool IsEmpty
        {
            // True only when Code and Currency are null or empty and Amount has no value; an
            // Amount of 0 makes the row non-empty.
            get { return string.IsNullOrEmpty(Code) && !Amount.HasValue && string.IsNullOrEmpty(Currency); }
        }

        public void WrapEntity(IStockDeclarationAdditionsDeductions domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local, so a subscriber leaving between the null check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
