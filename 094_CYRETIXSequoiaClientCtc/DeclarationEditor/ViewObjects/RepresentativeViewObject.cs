/*
 * Presents a declaration representative entity as a party view object. Name, account id, short
 * code and identification number read and write the wrapped entity directly and raise
 * PropertyChanged. The address properties are held only on this object. Contact detail changes are
 * re-raised from this object, so one subscription covers both levels.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public class RepresentativeViewObject : IPartyViewObject, INotifyPropertyChanged
    {
        public ICtcRepresentative WrappedEntity { get; private set; }

        public string Name
        {
            get { return WrappedEntity.Name; }
            set
            {
                WrappedEntity.Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// These four address properties are plain auto-properties. They are not stored on
        /// WrappedEntity and raise no change notification.
        /// </summary>
        public string Street { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }

        public System.Guid? AssociatedAccountId
        {
            get { return WrappedEntity.AssociatedAccountId; }
            set
            {
                WrappedEntity.AssociatedAccountId = value;
                OnPropertyChanged("AssociatedAccountId");
            }
        }

        public string ShortCode
        {
            get { return WrappedEntity.ShortCode; }
            set
            {
                WrappedEntity.ShortCode = value;
                OnPropertyChanged("ShortCode");
            }
        }

        public string IdentificationNumber
        {
            get { return WrappedEntity.IdentificationNumber; }
            set
            {
                WrappedEntity.IdentificationNumber = value;
                OnPropertyChanged("IdentificationNumber");
            }
        }

        public ContactPersonViewObject ContactDetails { get; set; }

        /// <summary>
        /// The representative must not be null, because its ContactDetails are read to build the
        /// contact view object.
        /// </summary>
        public RepresentativeViewObject(ICtcRepresentative representative)
        {
            WrappedEntity = representative;
            ContactDetails = new ContactPersonViewObject(representative.ContactDetails);
            ContactDetails.PropertyChanged += OnChildPropertyChanged;
        }

        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The contact object's property name is forwarded unchanged, so a listener cannot tell
            // it apart from a change on this object.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
