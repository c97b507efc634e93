using System;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// Entity class which represents the primary data for a single record.<br/>
    /// This entity is mapped to the Declaration.IcsCode table.<br/>
    /// </summary>
    [Serializable]
    public sealed class IcsCode : IcsCodeDataRow {

        #region Construction

        private IcsCode() : this(null) { }

        /// <summary>
        /// This constructor is here to support proper functionality, you should not use it for anything
        /// as it will render your instance non-functional.
        /// </summary>
        public IcsCode(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        #endregion Construction

    }
}
