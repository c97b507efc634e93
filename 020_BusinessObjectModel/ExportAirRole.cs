using System;
using System.Data;
using CYRETIX.Sequoia.Common;
using FensaFen.Common.EntityModel;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Strongly-typed data row, type is ExportAirRole.
    /// </summary>
    [Serializable()]
    public sealed class ExportAirRole : ExportAirRoleDataRow, ICommonEntity, CYRETIX.Sequoia.Common.ICyretixBusinessObject, IRole
    {
        /// <summary>
        /// Initializes a new instance of ExportAirRole.
        /// </summary>
        private ExportAirRole()
            : this(null)
        { }

        /// <summary>
        /// Initializes a new instance of ExportAirRole.
        /// </summary>
        /// <param name="pRowBuilder">DataRowBuilder object used to create this row.
        /// </param>
        public ExportAirRole(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        { }

        #region IRole Members

        FensaFen.Persistence.PersistenceManager IRole.PersistenceManager
        {
            get { return base.PersistenceManager; }
        }
        #endregion
    }
}
