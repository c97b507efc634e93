/*
 * Edits one routing country as an entity-list row. WrapEntity must attach the domain object first,
 * since Country and Order read and write it directly and each raises PropertyChanged.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class CtcRoutingCountriesViewObject : IEntityListViewObject<ICtcRoutingCountry>, INotifyPropertyChanged {
        public ICtcRoutingCountry WrappedEntity { get; private set; }

        public int Order {
            get {
                // A missing sequence number reads as 0. Setting Order stores the value and raises
                // a notification under "Order".
                return WrappedEntity.SequenceNumber ?? 0;
            }
            set {
                WrappedEntity.SequenceNumber = value;
                OnPropertyChanged("Order");
            }
        }

        public string Country {
            get { return WrappedEntity.Country; }
            set {
                WrappedEntity.Country = value;
                OnPropertyChanged("Country");
            }
        }

        public bool IsEmpty {
            // Only the country decides emptiness. For example, null or "" is empty, while "  " is
            // not.
            get  { return string.IsNullOrEmpty(Country); }
        }


        public void WrapEntity(ICtcRoutingCountry domainObjectToWrap) {
            WrappedEntity = domainObjectToWrap;
        }

        private void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }

}
