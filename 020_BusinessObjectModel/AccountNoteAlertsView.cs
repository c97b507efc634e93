/*
 * Concrete sealed row type that AccountNoteAlertsViewDataTable creates; the private constructor
 * chains to the public one with a null builder.
 */
using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    public sealed class AccountNoteAlertsView : AccountNoteAlertsViewDataRow {

        private AccountNoteAlertsView() : this((DataRowBuilder) null) {}

        public AccountNoteAlertsView(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    }
}
