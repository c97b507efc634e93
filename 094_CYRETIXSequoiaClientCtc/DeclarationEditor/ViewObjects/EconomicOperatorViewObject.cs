/*
 * Presents the economic operator data stored on a goods location through the party-view interface.
 * Identification, account, name, address and short code all read and write members of the wrapped
 * goods-location entity and raise PropertyChanged with the view-side name. Contact details come
 * from a child view object over the goods location's contact person. Its change events are
 * re-raised from this object, so one subscription covers both.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class EconomicOperatorViewObject : IPartyViewObject, INotifyPropertyChanged {

        public ICtcGoodsLocation WrappedEntity { get; set; }

        public string IdentificationNumber {
            // The identification number is the entity's Eori member, so listeners see
            // "IdentificationNumber" when Eori changes through this property.
            get { return WrappedEntity.Eori; }
            set {
                WrappedEntity.Eori = value;
                OnPropertyChanged("IdentificationNumber");
            }
        }

        public Guid? AssociatedAccountId {
            get { return WrappedEntity.AssociatedAccountId; }
            set {
                WrappedEntity.AssociatedAccountId = value;
                OnPropertyChanged("AssociatedAccountId");
            }
        }

        public string Name {
            get { return WrappedEntity.Name; }
            set {
                WrappedEntity.Name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Street {
            get { return WrappedEntity.AddressStreet; }
            set {
                WrappedEntity.AddressStreet = value;
                OnPropertyChanged("Street");
            }
        }

        public string PostCode {
            get { return WrappedEntity.AddressPostCode; }
            set {
                WrappedEntity.AddressPostCode = value;
                OnPropertyChanged("PostCode");
            }
        }

        public string City {
            get { return WrappedEntity.AddressCity; }
            set {
                WrappedEntity.AddressCity = value;
                OnPropertyChanged("City");
            }
        }

        public string Country {
            get { return WrappedEntity.AddressCountry; }
            set {
                WrappedEntity.AddressCountry = value;
                OnPropertyChanged("Country");
            }
        }

        public string ShortCode {
            get { return WrappedEntity.EconomicOperatorShortCode; }
            set {
                WrappedEntity.EconomicOperatorShortCode = value;
                OnPropertyChanged("ShortCode");
            }
        }

        public ContactPersonViewObject ContactDetails { get; set; }

        /// <summary>
        /// The goods location must be non-null, because its ContactPerson is read here. When
        /// CtcGoodsLocationViewObject builds this object, it passes its own wrapped entity, so both
        /// views share one entity.
        /// </summary>
        public EconomicOperatorViewObject(ICtcGoodsLocation goodsLocation) {

            WrappedEntity = goodsLocation;
            ContactDetails = new ContactPersonViewObject(goodsLocation.ContactPerson);

                ContactDetails.PropertyChanged += OnChildPropertyChanged;
        }

        /// <summary>
        /// Re-raises the event with this object as sender. Contact, PhoneNumber and Email do not
        /// clash with the operator's own property names.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        /// <summary>
        /// Public, so outside code can raise a change for any name, including one with no matching
        /// property.
        /// </summary>
        public void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
