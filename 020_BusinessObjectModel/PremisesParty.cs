/*
 * Premises-party row that is attached to a SAD header or to a declaration item through a
 * SadHeaderParty or DeclarationItemParty link entity. The Create factories and the
 * SadHeader/DeclarationItem setters all go through RelateToSadHeader or RelateToDeclarationItem.
 * Each of those first dismantles any link of the other kind, creates its own link if absent, then
 * points that link at the new parent, so those paths never leave both links set. The row also
 * formats its address parts into one string, reports whether all address fields are blank, and
 * clones itself under another header in another persistence manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    public sealed class PremisesParty : PremisesPartyDataRow {
        #region .ctor

        private PremisesParty() : this((DataRowBuilder) null) {}

        public PremisesParty(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        #endregion .ctor

        /// <summary>
        /// Overridden only to carry CYRETIXIncludeInTemplate. The get and set pass straight to the
        /// base property, as in the five overrides that follow.
        /// </summary>
        [CYRETIXIncludeInTemplate]
        public override string TradersIdentityNumber {
            get { return base.TradersIdentityNumber; }
            set { base.TradersIdentityNumber = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override string Name {
            get { return base.Name; }
            set { base.Name = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override string Street {
            get { return base.Street; }
            set { base.Street = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override string City {
            get { return base.City; }
            set { base.City = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override string PostCode {
            get { return base.PostCode; }
            set { base.PostCode = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override Country Country {
            get { return base.Country; }
            set { base.Country = value; }
        }

        /// <summary>
        /// Resolves through the SadHeaderParty link. A null-entity link yields the SadHeader null
        /// entity instead of following the link.
        /// </summary>
        public SadHeader SadHeader {
            get {
                return SadHeaderParty.IsNullEntity
                           ? PersistenceManager.GetNullEntity<SadHeader>()
                           : SadHeaderParty.SadHeader;
            }
            // The change is raised only after RelateToSadHeader has rewritten the links. The
            // property name comes from GetMemberName on a lambda rather than from a string
            // literal.
            set {
                RelateToSadHeader(value);
                OnPropertyChanged(this.GetMemberName(x => x.SadHeader));
            }
        }

        /// <summary>
        /// Mirror of SadHeader for the declaration-item side, resolved through
        /// DeclarationItemParty.
        /// </summary>
        public DeclarationItem DeclarationItem {
            get {
                return DeclarationItemParty.IsNullEntity
                           ? PersistenceManager.GetNullEntity<DeclarationItem>()
                           : DeclarationItemParty.DeclarationItem;
            }
            set {
                RelateToDeclarationItem(value);
                OnPropertyChanged(this.GetMemberName(x => x.DeclarationItem));
            }
        }

        /// <summary>
        /// Creates the party in the header's own persistence manager, so the link entity that
        /// RelateToSadHeader creates from this party's PersistenceManager lives in that same
        /// manager.
        /// </summary>
        internal static PremisesParty Create(SadHeader headerToRelateTo) {
            var aPremisesParty = Create<PremisesParty>(headerToRelateTo.PersistenceManager);
            aPremisesParty.RelateToSadHeader(headerToRelateTo);
            aPremisesParty.SetupNewPremisesParty();
            return aPremisesParty;
        }

        internal static PremisesParty Create(DeclarationItem itemToRelateTo) {
            var aPremisesParty = Create<PremisesParty>(itemToRelateTo.PersistenceManager);
            aPremisesParty.RelateToDeclarationItem(itemToRelateTo);
            aPremisesParty.SetupNewPremisesParty();
            return aPremisesParty;
        }

        /// <summary>
        /// Any declaration-item link is first unhooked from both its item and this party, setting
        /// both ends to null entities rather than null. A SadHeaderParty is created only if none
        /// exists, and it is attached only by setting its PremisesParty. The final assignment
        /// relies on SadHeaderParty then resolving to that link.
        /// </summary>
        internal void RelateToSadHeader(SadHeader sadHeader) {
            if (!DeclarationItemParty.IsNullEntity) {
                //remove any existing declaration item relation
                DeclarationItemParty.DeclarationItem = PersistenceManager.GetNullEntity<DeclarationItem>();
                DeclarationItemParty.PremisesParty = PersistenceManager.GetNullEntity<PremisesParty>();
            }
            if (SadHeaderParty.IsNullEntity) {
                //create a new entity
                Create<SadHeaderParty>(PersistenceManager).PremisesParty = this;
            }
            SadHeaderParty.SadHeader = sadHeader;
        }

        /// <summary>
        /// Mirror of RelateToSadHeader with the roles swapped. An existing header link is cleared
        /// on both ends, then the declaration-item link is created if missing and pointed at the
        /// item.
        /// </summary>
        internal void RelateToDeclarationItem(DeclarationItem declarationItem) {
            if (!SadHeaderParty.IsNullEntity) {
                //remove any existing sadheader relation
                SadHeaderParty.SadHeader = PersistenceManager.GetNullEntity<SadHeader>();
                SadHeaderParty.PremisesParty = PersistenceManager.GetNullEntity<PremisesParty>();
            }
            if (DeclarationItemParty.IsNullEntity) {
                //create a new entity
                Create<DeclarationItemParty>(PersistenceManager).PremisesParty = this;
            }
            DeclarationItemParty.DeclarationItem = declarationItem;
        }

        private void SetupNewPremisesParty() {}

        /// <summary>
        /// Joins the non-blank parts with ", " and drops the trailing separator. Example: Street
        /// "A", City empty, PostCode "B" and country name "C" build "A, B, C, ", and removing the
        /// last two characters gives "A, B, C". With every part blank the builder is empty and
        /// string.Empty is returned.
        /// </summary>
        public override string ToString() {
            StringBuilder addressString = new StringBuilder();
            BuildAddressString(addressString, Street);
            BuildAddressString(addressString, City);
            BuildAddressString(addressString, PostCode);
            BuildAddressString(addressString, Country.CountryName);

            string retString = addressString.ToString();
            return retString.Length > 0 ? retString.Substring(0, retString.Length - 2) : string.Empty;
        }

        /// <summary>
        /// Null or empty parts add nothing, so no doubled separator appears. Each part that is
        /// appended is followed by ", ", which ToString trims once at the end.
        /// </summary>
        private static void BuildAddressString(StringBuilder builder, string addressComponent) {
            if (string.IsNullOrEmpty(addressComponent)) {
                builder.Append(string.Empty);
                return;
            }
            builder.Append(addressComponent);
            builder.Append(", ");
        }

        /// <summary>
        /// True only when the five text fields are all null or empty and Country is the
        /// business-object null. Any single filled field makes it false.
        /// </summary>
        public bool IsEmpty() {
            return string.IsNullOrEmpty(TradersIdentityNumber) && string.IsNullOrEmpty(Street) &&
                   string.IsNullOrEmpty(City) && string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(PostCode) &&
                   this.Country.IsBusinessObjectNull();
        }

        /// <summary>
        /// Copies this row into the target manager, then links the copy to parent through a new
        /// SadHeaderParty created in that same manager. The copy is related to a header whatever
        /// this row was related to. The original's Country and PartyType are then imported into
        /// that manager with MergeStrategy.PreserveChanges.
        /// </summary>
        internal PremisesParty Clone(SadHeader parent, PersistenceManager persistenceManager) {
            var clone = this.CloneObject<PremisesParty>(persistenceManager);
            var newSadHeaderParty = Create<SadHeaderParty>(persistenceManager);
            newSadHeaderParty.SadHeader = parent;
            newSadHeaderParty.PremisesParty = clone;

            var entitiesToImport = new List<Entity> { this.Country, this.PartyType };
            persistenceManager.ImportEntities(entitiesToImport, MergeStrategy.PreserveChanges);

            return clone;
        }
    }
}
