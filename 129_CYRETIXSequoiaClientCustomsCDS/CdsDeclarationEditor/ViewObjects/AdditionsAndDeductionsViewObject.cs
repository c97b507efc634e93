/*
 * Adapts one additions-and-deductions entity for list editing. The code, currency and amount
 * properties read and write straight through to the wrapped entity and raise PropertyChanged for
 * bound controls. IsEmpty lets the owning list tell a blank row from a filled one. WrapEntity must
 * be called before any property is read or set, because every accessor dereferences WrappedEntity.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    public class AdditionsAndDeductionsViewObject : IEntityListViewObject<ICdsAdditionsDeductions>, INotifyPropertyChanged
    {
        #region View object Properties

        /// <summary>
        /// Set only through WrapEntity and null until then.
        /// </summary>
        public ICdsAdditionsDeductions WrappedEntity { get; private set; }

        public string Code
        {
            get { return WrappedEntity.Code; }
            set
            {
                WrappedEntity.Code = value;
                OnPropertyChanged("Code");
            }
        }

        public string Currency
        {
            get { return WrappedEntity.Currency; }
            set
            {
                WrappedEntity.Currency = value;
                OnPropertyChanged("Currency");
            }
        }

        public decimal? Amount
        {
            get { return WrappedEntity.Amount; }
            set
            {
                WrappedEntity.Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Passes the value through to the entity but raises no PropertyChanged, so order changes
        /// are not announced to bindings.
        /// </summary>
        public int Order
        {
            get { return WrappedEntity.Order; }
            set { WrappedEntity.Order = value; }
        }

        /// <summary>
        /// True only when Code and Currency are null or empty and Amount is null. Order is not
        /// considered, so a row holding only an order number still counts as empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return string.IsNullOrEmpty(Code)
                    && Amount == null
                    && string.IsNullOrEmpty(Currency);
            }
        }

        #endregion

        /// <summary>
        /// Swaps the wrapped entity without raising any change event for the swap.
        /// </summary>
        public void WrapEntity(ICdsAdditionsDeductions domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
