/*
 * Sealed concrete team row that adds nothing to TeamDataRow beyond constructors forwarding the
 * DataRowBuilder.
 */
using System;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    public sealed class Team : TeamDataRow {

        #region Constructors

        private Team() : this(null) { }

        public Team(DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {
        }

        #endregion

    } 
} 
