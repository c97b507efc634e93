// Written from its callers (CdsWorksheetRowViewObject's Packages list, PackagesGridBuilder's Type/Number/Marks columns and
// the module's RegisterItemList<ICdsPackage, PackageViewObject>), in the form of the view objects beside it.
namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// A pass-through over ICdsPackage: each property reads and writes the wrapped entity directly,
    /// so WrapEntity has to come first.
    /// </summary>
    public class PackageViewObject : IEntityListViewObject<ICdsPackage>, INotifyPropertyChanged
    {
        public ICdsPackage WrappedEntity { get; private set; }

        /// <summary>
        /// Order writes through without a change notification, unlike Type, Number and Marks.
        /// </summary>
        public int Order
        {
            get { return WrappedEntity.Order; }
            set { WrappedEntity.Order = value; }
        }

        public string Type
        {
            get { return WrappedEntity.Type; }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        public int Number
        {
            get { return WrappedEntity.Number; }
            set
            {
                WrappedEntity.Number = value;
                OnPropertyChanged("Number");
            }
        }

        public string Marks
        {
            get { return WrappedEntity.Marks; }
            set
            {
                WrappedEntity.Marks = value;
                OnPropertyChanged("Marks");
            }
        }

        /// <summary>
        /// Empty when Type and Marks are null or empty and Number is 0, so a package with Number 1
        /// and nothing else is not empty. Order is ignored.
        /// </summary>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Type) && Number == 0 && string.IsNullOrEmpty(Marks); }
        }

        /// <summary>
        /// Swapping the entity raises no PropertyChanged.
        /// </summary>
        public void WrapEntity(ICdsPackage domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copies the handler to a local, so an unsubscribe between the check and the call
            // cannot make it null.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
