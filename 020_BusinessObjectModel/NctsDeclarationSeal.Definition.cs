/*
 * Sealed declaration seal row with a factory that creates the row in the declaration header's
 * persistence manager and then links it to that header.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using CYRETIX.Sequoia.BusinessObjectModel.Properties;
    using System;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Data.Common;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    [Serializable]
    public sealed class NctsDeclarationSeal : NctsDeclarationSealDataRow
    {
        private NctsDeclarationSeal()
            : this((System.Data.DataRowBuilder)null) {}

        public NctsDeclarationSeal(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {}

        /// <summary>
        /// nctsDeclarationHeader must not be null, since its PersistenceManager is read before the
        /// row exists; the header link is assigned only after creation.
        /// </summary>
        internal static NctsDeclarationSeal Create(NctsDeclarationHeader nctsDeclarationHeader)
        {
            NctsDeclarationSeal newNctsDeclarationSeal = CYRETIXBusinessObject.Create<NctsDeclarationSeal>(nctsDeclarationHeader.PersistenceManager);

            newNctsDeclarationSeal.NctsDeclarationHeader = nctsDeclarationHeader;

            return newNctsDeclarationSeal;
        }
    }
}
