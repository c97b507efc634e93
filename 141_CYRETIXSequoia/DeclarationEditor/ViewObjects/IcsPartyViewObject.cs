// Written for the build: the view object of an ICS party (consignor, consignee, carrier, declarant, representative, buyer,
// seller) that IcsDeclarationViewObject and IcsHouseConsignmentViewObject create and the party control and its presenter bind to.
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    /// <summary>
    /// Each address property reads and writes straight through to the wrapped IIcsParty, so edits
    /// land on the entity as they are typed. Contact details are held as a BindingList of row view
    /// objects that is rebuilt from the entity's Communication list.
    /// </summary>
    public class IcsPartyViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Construction leaves IsDirty false, even when it replaces a null Communication list on
        /// the entity.
        /// </summary>
        public IcsPartyViewObject(IIcsParty wrappedEntity, IcsPartyType partyType)
        {
            WrappedEntity = wrappedEntity;
            PartyType = partyType;
            // A null Communication list is replaced with an empty one so that WrapCommunications
            // can enumerate it, and later lookups find a list to work on.
            if (WrappedEntity.Communication == null)
            {
                WrappedEntity.Communication = new List<IIcsPartyCommunication>();
            }

            WrapCommunications();
        }

        /// <summary>Puts the contact details found by an account lookup on the party and shows them in place of the old ones.</summary>
        public void UpdateCommunicationBindingSource(List<IIcsPartyCommunication> communications)
        {
            // A null result becomes an empty list, which clears the grid. Otherwise the given list
            // itself becomes the entity's Communication list.
            WrappedEntity.Communication = communications ?? new List<IIcsPartyCommunication>();
            WrapCommunications();
            // Assigning the Communication list bypasses OnPropertyChanged, so the party is marked
            // dirty here explicitly; no PropertyChanged event is raised for the change.
            IsDirty = true;
        }

        /// <summary>
        /// Rebuilds the rows in list order. Clearing first stops old rows from staying beside the
        /// new ones when it is called again.
        /// </summary>
        private void WrapCommunications()
        {
            ContactDetails.Clear();
            var order = 0;
            foreach (var communication in WrappedEntity.Communication)
            {
                // Order is the zero-based position in the entity's list: three communications get
                // Order 0, 1 and 2.
                var viewObject = new IcsPartyContactDetailsViewObject { Order = order++ };
                viewObject.WrapEntity(communication);
                ContactDetails.Add(viewObject);
            }
        }

        /// <summary>
        /// Set only in the constructor. Every property below dereferences it.
        /// </summary>
        public IIcsParty WrappedEntity { get; private set; }

        public IcsPartyType PartyType { get; private set; }

        /// <summary>
        /// Set to true by each property setter through OnPropertyChanged and by
        /// UpdateCommunicationBindingSource, and never reset in this class. Edits made inside
        /// ContactDetails rows do not set it, because this class does not listen to the rows'
        /// PropertyChanged events.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Getter-only, so the same BindingList instance lives as long as the object, and a bound
        /// grid stays attached when WrapCommunications clears and refills it.
        /// </summary>
        public BindingList<IcsPartyContactDetailsViewObject> ContactDetails { get; } = new BindingList<IcsPartyContactDetailsViewObject>();

        /// <summary>ICS2 type of person: 1 natural person, 2 legal person, 3 association of persons.</summary>
        public IEnumerable<string> TypesOfPerson { get; } = new[] { "1", "2", "3" };

        /// <summary>
        /// Each setter writes to the entity and then raises the event without comparing values, so
        /// assigning an unchanged value still marks the party dirty.
        /// </summary>
        public string IdentificationNumber { get => WrappedEntity.IdentificationNumber; set { WrappedEntity.IdentificationNumber = value; OnPropertyChanged(nameof(IdentificationNumber)); } }
        public string Name { get => WrappedEntity.Name; set { WrappedEntity.Name = value; OnPropertyChanged(nameof(Name)); } }
        public int? TypeOfPerson { get => WrappedEntity.TypeOfPerson; set { WrappedEntity.TypeOfPerson = value; OnPropertyChanged(nameof(TypeOfPerson)); } }
        /// <summary>
        /// The view names differ from the entity's: PremisesNumber is Number, Street2 is
        /// StreetAdditionalLine and County is SubDivision.
        /// </summary>
        public string PremisesNumber { get => WrappedEntity.Number; set { WrappedEntity.Number = value; OnPropertyChanged(nameof(PremisesNumber)); } }
        public string Street { get => WrappedEntity.Street; set { WrappedEntity.Street = value; OnPropertyChanged(nameof(Street)); } }
        public string Street2 { get => WrappedEntity.StreetAdditionalLine; set { WrappedEntity.StreetAdditionalLine = value; OnPropertyChanged(nameof(Street2)); } }
        public string City { get => WrappedEntity.City; set { WrappedEntity.City = value; OnPropertyChanged(nameof(City)); } }
        public string County { get => WrappedEntity.SubDivision; set { WrappedEntity.SubDivision = value; OnPropertyChanged(nameof(County)); } }
        public string PostCode { get => WrappedEntity.PostCode; set { WrappedEntity.PostCode = value; OnPropertyChanged(nameof(PostCode)); } }
        public string Country { get => WrappedEntity.Country; set { WrappedEntity.Country = value; OnPropertyChanged(nameof(Country)); } }
        public string PoBox { get => WrappedEntity.PoBox; set { WrappedEntity.PoBox = value; OnPropertyChanged(nameof(PoBox)); } }
        public string ShortCode { get => WrappedEntity.ShortCode; set { WrappedEntity.ShortCode = value; OnPropertyChanged(nameof(ShortCode)); } }
        public System.Guid? AssociatedAccountId { get => WrappedEntity.AssociatedAccountId; set { WrappedEntity.AssociatedAccountId = value; OnPropertyChanged(nameof(AssociatedAccountId)); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// IsDirty is set before the event is raised, so handlers already see the party as dirty.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>A row of the party's contact details grid (Type "EM"/"TE", ContactInformation).</summary>
    public class IcsPartyContactDetailsViewObject : IEntityListViewObject<IIcsPartyCommunication>
    {
        /// <summary>
        /// Null until WrapEntity is called. Type and ContactInformation dereference it, so reading
        /// them before wrapping throws a NullReferenceException.
        /// </summary>
        public IIcsPartyCommunication WrappedEntity { get; private set; }

        public int Order { get; set; }

        /// <summary>
        /// Empty only when both fields are null or empty; a row with just a Type is not empty.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(Type) && string.IsNullOrEmpty(ContactInformation);

        public string Type { get => WrappedEntity.Type; set { WrappedEntity.Type = value; OnPropertyChanged(nameof(Type)); } }

        /// <summary>
        /// ContactInformation is stored in the entity's Identifier.
        /// </summary>
        public string ContactInformation { get => WrappedEntity.Identifier; set { WrappedEntity.Identifier = value; OnPropertyChanged(nameof(ContactInformation)); } }

        /// <summary>
        /// Raises no PropertyChanged event, so a row that is already displayed does not refresh
        /// when it is re-wrapped.
        /// </summary>
        public void WrapEntity(IIcsPartyCommunication domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Unlike the party, a row keeps no dirty flag.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
