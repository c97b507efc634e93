/*
 * Concrete sealed alert-level row, returned by the static lookups and created by
 * AccountNoteAlertLevelDataTable; the private constructor passes a null builder.
 */
using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    public sealed class AccountNoteAlertLevel : AccountNoteAlertLevelDataRow {

        private AccountNoteAlertLevel() : this((DataRowBuilder) null) {}

        public AccountNoteAlertLevel(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    }
}
