/*
 * Presents one routing-country domain record as an editable row. Order and Country read and write
 * straight through to the wrapped entity and raise PropertyChanged, and IsEmpty flags a row that
 * has no country yet.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    public class IcsDeclarationHouseRoutingCountriesViewObject : IEntityListViewObject<IIcsRoutingCountry>, INotifyPropertyChanged
    {
        public IIcsRoutingCountry WrappedEntity { get; private set; }
        public int Order
        {
            // A null SequenceNumber reads as 0, so an unnumbered entity still yields an int.
            get { return WrappedEntity.SequenceNumber ?? default(int); }
            set
            {
                WrappedEntity.SequenceNumber = value;
                OnPropertyChanged("Order");
            }
        }
        public bool IsEmpty => string.IsNullOrEmpty(WrappedEntity.Country);

        public string Country 
        {
            get { return WrappedEntity.Country; }
            set
            {
                WrappedEntity.Country = value;
                OnPropertyChanged("Country");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        ///     Standard 'implementation' for the INotifyPropertyChanged interface
        /// </summary>
        /// <param name="propertyName">The name of the property that 'changed' that we wish to raise event notifications to listeners for</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Must be called before any other member is used. Until then WrappedEntity is null, and
        /// every property accessor would throw.
        /// </summary>
        public void WrapEntity(IIcsRoutingCountry domainObjectToWrap)
        {
            this.WrappedEntity = domainObjectToWrap;
        }
    }
}
