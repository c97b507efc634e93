using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Contains a complex NCTS party
    /// </summary>
    [Serializable]
    public sealed class NctsDeclarationHeaderParty : NctsDeclarationHeaderPartyDataRow
    {
        /// <summary>
        /// DO NOT USE - FOR SERIALISATION ONLY
        /// </summary>
        private NctsDeclarationHeaderParty()
            : this((DataRowBuilder)null)
        {
        }

        /// <summary>
        /// Constructor used by FensaFen.
        /// </summary>
        public NctsDeclarationHeaderParty(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {

        }
        #region Create

        /// <summary>Creates a <see cref = "NctsDeclarationHeaderParty"/> Entity and adds to the containing <see cref = "PersistenceManager"/>
        /// </summary>        
        /// <remarks>
        /// To update this Entity in the database, you must also call <see cref="PersistenceManager.SaveChanges()" /> on the 
        /// containing PersistenceManager.
        /// </remarks>
        /// <param name="nctsDeclarationHeader">The value to set for the NctsDeclarationHeader property for the new entity.</param>
        /// <param name="nctsParty">The value to set for the NctsParty property for the new entity.</param>
        internal static NctsDeclarationHeaderParty Create(NctsParty nctsParty, NctsDeclarationHeader nctsDeclarationHeader)
        {
            var lEntity = CYRETIXBusinessObject.Create<NctsDeclarationHeaderParty>(nctsDeclarationHeader.PersistenceManager);
            lEntity.NctsDeclarationHeader = nctsDeclarationHeader;
            lEntity.NctsParty = nctsParty;
            return lEntity;
        }

        #endregion
    }
}
