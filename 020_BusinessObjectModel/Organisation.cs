/*
 * Concrete sealed organisation row; the private parameterless constructor chains to the builder
 * constructor with a null builder.
 */
using System;
using System.Data;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    public sealed class Organisation : OrganisationDataRow {
        #region .ctor

        private Organisation() : this((DataRowBuilder) null) {}

        public Organisation(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        #endregion .ctor
    }
}
