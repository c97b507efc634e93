/*
 * Creates container rows tied to a declaration item. Create makes the instance through the item's
 * own persistence manager, then links it to that item.
 */
using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class NctsDeclarationItemContainer : NctsDeclarationItemContainerDataRow
    {
        private NctsDeclarationItemContainer()
            : this(null)
        {
        }

        public NctsDeclarationItemContainer(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        internal static NctsDeclarationItemContainer Create(NctsDeclarationItem nctsDeclarationItem)
        {
            NctsDeclarationItemContainer instance = Create<NctsDeclarationItemContainer>(nctsDeclarationItem.PersistenceManager);

            // This goes through the interceptable setter, which writes the item's key into the
            // foreign key column and raises PropertyChanged.
            instance.NctsDeclarationItem = nctsDeclarationItem;
            return instance;
        }
    }
}
