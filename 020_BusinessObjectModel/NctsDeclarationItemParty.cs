/*
 * Sealed concrete item-party link row, with a factory that creates it in the declaration item's
 * persistence manager and attaches both parents.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;

    [Serializable]
    public sealed class NctsDeclarationItemParty : NctsDeclarationItemPartyDataRow
    {
        private NctsDeclarationItemParty()
            : this((System.Data.DataRowBuilder)null) {}

        public NctsDeclarationItemParty(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {}
        /// <summary>
        /// nctsDeclarationItem must not be null, because its PersistenceManager is read first; a
        /// null nctsParty goes to the NctsParty setter, whose Impl clears NctsPartyID.
        /// </summary>
        internal static NctsDeclarationItemParty Create(NctsParty nctsParty, NctsDeclarationItem nctsDeclarationItem)
        {
            NctsDeclarationItemParty newNctsDeclarationItemParty = CYRETIXBusinessObject.Create<NctsDeclarationItemParty>(nctsDeclarationItem.PersistenceManager);

            newNctsDeclarationItemParty.NctsParty = nctsParty;
            newNctsDeclarationItemParty.NctsDeclarationItem = nctsDeclarationItem;
            
            return newNctsDeclarationItemParty;
        }
    }
}
