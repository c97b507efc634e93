using System;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    #region AmendmentDataRow

    /// <summary>
    /// Represents strongly named DataRow class. 
    /// </summary>
    [Serializable]
    public sealed partial class Amendment : AmendmentDataRow {
        /// <summary>
        /// Private constructor. Use the static <see cref="Create(SadHeader)">Create</see> method to create new instances of the <see cref="Amendment"/> entity type.
        /// </summary>
        Amendment() : this((DataRowBuilder)null) { }

        #region Private/Protected Constructors

        /// <summary>
        /// Internal constructor.  Applications use one of the Create methods.
        /// </summary>
        public Amendment(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        internal static Amendment Create(SadHeader headerToRelateTo) {
            var entity = Create<Amendment>(headerToRelateTo.PersistenceManager);
            entity.SadHeader = headerToRelateTo;
            return entity;
        }

        #endregion
    }
    #endregion
}
