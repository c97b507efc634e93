/*
 * Presents a consignment's carrier fields through the party-view interface by reading and writing
 * the Carrier* members of the wrapped consignment, so edits land on the entity at once. Contact
 * details come from a child view object over the consignment's carrier contact, and its change
 * events are re-raised from the carrier under the same property name. Street, City, PostCode and
 * Country are kept only on this object and raise no notification.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class CarrierViewObject : IPartyViewObject, INotifyPropertyChanged {

        public ICtcConsignment WrappedEntity { get; set; }

        public string IdentificationNumber {
            get { return WrappedEntity.CarrierIdentificationNumber; }
            set {
                WrappedEntity.CarrierIdentificationNumber = value;
                OnPropertyChanged("IdentificationNumber");
            }
        }

        public string Name {
            get { return WrappedEntity.CarrierName; }
            set {
                WrappedEntity.CarrierName = value;
                OnPropertyChanged("Name");
            }
        }

        public string Street { get; set; }

        public string City { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }

        public Guid? AssociatedAccountId {
            get { return WrappedEntity.CarrierAccountId; }
            set {
                WrappedEntity.CarrierAccountId = value;
                OnPropertyChanged("AssociatedAccountId");
            }
        }

        public string ShortCode {
            get { return WrappedEntity.CarrierShortCode; }
            set {
                WrappedEntity.CarrierShortCode = value;
                OnPropertyChanged("ShortCode");
            }
        }

        public ContactPersonViewObject ContactDetails { get; set; }

        /// <summary>
        /// The consignment must be non-null, because its CarrierContact is read here to build the
        /// contact view object.
        /// </summary>
        public CarrierViewObject(ICtcConsignment consignment) {

            WrappedEntity = consignment;
            ContactDetails = new ContactPersonViewObject(consignment.CarrierContact);

            ContactDetails.PropertyChanged += OnChildPropertyChanged;
        }

        /// <summary>
        /// The sender becomes the carrier, so listeners on the carrier also see Contact,
        /// PhoneNumber and Email changes. None of these names clashes with the carrier's own
        /// property names.
        /// </summary>
        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        public void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
