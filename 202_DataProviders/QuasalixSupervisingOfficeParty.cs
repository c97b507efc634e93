/*
 * Row entity for a supervising-office party, attached either to a SAD header or to an item through
 * a separate link row. The Create factories make the row, set its party type and attach it. The
 * RelateTo methods detach the current link and point the party at a new owner. Delete removes any
 * link rows before the party itself.
 */
using System;
using System.Data;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    [Serializable]
    public sealed class QuasalixSupervisingOfficeParty : QuasalixSupervisingOfficePartyDataRow, IDataProviderDeclarationParty, IPartyInfo
    {
        /// <summary>
        /// Chains to the public constructor with a null row builder.
        /// </summary>
        private QuasalixSupervisingOfficeParty() : this(null) { }

        public QuasalixSupervisingOfficeParty(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        internal static QuasalixSupervisingOfficeParty Create(SadHeader headerToRelateTo)
        {
            // Both factories follow the same steps: create the row in the owner's persistence
            // manager, set the supervising-office party type, then attach it, so the new party is
            // linked as soon as it is returned.
            QuasalixSupervisingOfficeParty newOfficeParty = Create<QuasalixSupervisingOfficeParty>(headerToRelateTo.PersistenceManager);
            newOfficeParty.PartyType = PartyTypeDataRow.SupervisingOffice(headerToRelateTo.PersistenceManager);
            newOfficeParty.RelateToSadHeader(headerToRelateTo);

            return newOfficeParty;
        }

        internal static QuasalixSupervisingOfficeParty Create(Item itemToRelateTo)
        {
            QuasalixSupervisingOfficeParty newOfficeParty = Create<QuasalixSupervisingOfficeParty>(itemToRelateTo.PersistenceManager);
            newOfficeParty.PartyType = PartyTypeDataRow.SupervisingOffice(itemToRelateTo.PersistenceManager);
            newOfficeParty.RelateToItem(itemToRelateTo);

            return newOfficeParty;
        }

        /// <summary>
        /// The party ends with at most one owner: any item link is cut by pointing both of its ends
        /// at null entities, and then the header link is created or reused.
        /// </summary>
        internal void RelateToSadHeader(SadHeader sadHeader)
        {
            if (!ItemParty.IsNullEntity)
            {
                ItemParty.Item = PersistenceManager.GetNullEntity<Item>();
                ItemParty.QuasalixSupervisingOfficeParty = PersistenceManager.GetNullEntity<QuasalixSupervisingOfficeParty>();
            }

            // A link row is created only when none exists, so calling this again with another
            // header reuses the same link row and just changes its SadHeader.
            if (SadHeaderParty.IsNullEntity)
            {
                Create<SadHeaderParty>(PersistenceManager).QuasalixSupervisingOfficeParty = this;
            }

            SadHeaderParty.SadHeader = sadHeader;
        }

        internal void RelateToItem(Item item)
        {
            // Mirrors RelateToSadHeader: the header link is neutralised first, so moving a party
            // from a header to an item leaves no dangling header reference.
            if (!SadHeaderParty.IsNullEntity)
            {
                SadHeaderParty.SadHeader = PersistenceManager.GetNullEntity<SadHeader>();
                SadHeaderParty.QuasalixSupervisingOfficeParty = PersistenceManager.GetNullEntity<QuasalixSupervisingOfficeParty>();
            }

            if (ItemParty.IsNullEntity)
            {
                Create<ItemParty>(PersistenceManager).QuasalixSupervisingOfficeParty = this;
            }

            ItemParty.Item = item;
        }

        /// <summary>
        /// Link rows are deleted before base.Delete so no ItemParty or SadHeaderParty row is left
        /// pointing at the deleted party.
        /// </summary>
        public override void Delete()
        {
            if (!ItemParty.IsNullEntity)
            {
                ItemParty.Delete();
            }

            if (!SadHeaderParty.IsNullEntity)
            {
                SadHeaderParty.Delete();
            }

            base.Delete();
        }
    }
}
