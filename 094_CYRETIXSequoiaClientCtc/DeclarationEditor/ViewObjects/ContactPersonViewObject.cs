/*
 * Exposes a contact person entity's name, phone and e-mail under the party-contact interface. Each
 * edit is written straight to the wrapped entity, then PropertyChanged is raised with the
 * view-side name. For example, Contact maps to ContactName, so listeners see "Contact" rather than
 * the entity's member name.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects {
    public class ContactPersonViewObject : IPartyContactDetailsViewObject, INotifyPropertyChanged {

        public ICtcContactPerson WrappedEntity { get; set; }

        public string Contact {
            get { return WrappedEntity.ContactName; }
            set {
                WrappedEntity.ContactName = value;
                OnPropertyChanged("Contact");
            }
        }

        public string PhoneNumber {
            get { return WrappedEntity.ContactPhoneNumber;}
            set {
                WrappedEntity.ContactPhoneNumber = value;
                OnPropertyChanged("PhoneNumber");
            }
        }

        public string Email {
            get { return WrappedEntity.ContactEmail; }
            set {
                WrappedEntity.ContactEmail = value;
                OnPropertyChanged("Email");
            }
        }

        /// <summary>
        /// Only stores the reference. Every getter and setter dereferences it, so a null contact
        /// person fails on the first property access rather than here.
        /// </summary>
        public ContactPersonViewObject(ICtcContactPerson contactPerson) {
            WrappedEntity = contactPerson;
        }

        public virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
