/*
 * Wraps an addition or deduction entity for list editing. Each property setter writes straight
 * through to the wrapped entity and then raises PropertyChanged. WrapEntity must be called before
 * any property is read or written, because all of them dereference the entity.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects
{
    using System.ComponentModel;
    using Client.Infrastructure.Lists;
    using Common.Domain.Entities.Cds;

    public class AdditionAndDeductionViewObject : IEntityListViewObject<ICdsAdditionsDeductions>, INotifyPropertyChanged
    {
        /// <summary>
        /// Null until WrapEntity runs. After that, every property reads and writes this object
        /// directly, with no local copy.
        /// </summary>
        public ICdsAdditionsDeductions WrappedEntity { get; private set; }

        public string Currency
        {
            get { return WrappedEntity.Currency; }
            set
            {
                WrappedEntity.Currency = value;
                // The event is raised after the write, so handlers that read Currency see the new
                // value.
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

        public string Code
        {
            get { return WrappedEntity.Code; }
            set
            {
                WrappedEntity.Code = value;
                OnPropertyChanged("Code");
            }
        }

        public int Order
        {
            get { return WrappedEntity.Order; }
            set
            {
                WrappedEntity.Order = value;
                OnPropertyChanged("Order");
            }
        }

        /// <summary>
        /// A null Amount counts as 0. For example, Currency "", Amount null and Code null gives
        /// true, while Amount 5 gives false. Order is not considered.
        /// </summary>
        public bool IsEmpty { get { return string.IsNullOrEmpty(Currency) && (Amount ?? 0) == 0 && string.IsNullOrEmpty(Code); } }

        /// <summary>
        /// Swapping the entity raises no PropertyChanged, so bound views are not told that every
        /// value may have changed.
        /// </summary>
        public void WrapEntity(ICdsAdditionsDeductions domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        private void OnPropertyChanged(string propertyName)
        {
            // The check avoids a call on a null delegate when nothing has subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
