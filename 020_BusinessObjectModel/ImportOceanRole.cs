using System;
using System.Data;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    ///<summary>
    ///Row-specific class for the "ImportOceanRole" data row.
    ///</summary>
    [Serializable]
    public sealed class ImportOceanRole : ImportOceanRoleDataRow, IRole {

        // Private constructor prevents auto-implemented constructor from being used 
        private ImportOceanRole() : this((DataRowBuilder)null) {}

        ///<summary>
        ///Constructor called by the framework to create new rows. Constructors are never called explicitly in code.
        ///</summary>
        ///<param name="pRowBuilder">A <see cref="System.Data.DataRowBuilder"/> object used to build the related <see cref="System.Data.DataRow"/>.</param>
        public ImportOceanRole(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        PersistenceManager IRole.PersistenceManager { get { return PersistenceManager; } }
    }
}
