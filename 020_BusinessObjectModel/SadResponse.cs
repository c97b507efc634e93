/*
 * Models a response row linked to a SAD header. It is created in the persistence manager of the
 * header it belongs to, and acceptance and error response rows are added from it as children.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    public sealed class SadResponse : SadResponseDataRow { 
        #region Constructors

		private SadResponse() : this((DataRowBuilder) null) {
		}

        public SadResponse(DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {
        }
        #endregion
        #region Factory Methods

        /// <summary>
        /// Creates the response in the header's own persistence manager before linking it, so both
        /// rows share one manager.
        /// </summary>
        internal static SadResponse Create(SadHeader relatedHeader) {
			var entity = Create(relatedHeader.PersistenceManager);
            entity.SadHeader = relatedHeader;
            return entity;
        }

        internal static SadResponse Create(PersistenceManager manager) {
            return Create<SadResponse>(manager);
        }

        #endregion
        #region Add relation methods

        /// <summary>
        /// Add a new related <see cref="SadAcceptanceResponse"/>.
        /// </summary>
        public SadAcceptanceResponse AddNewSadAcceptanceResponse() {
            return SadAcceptanceResponse.Create(this);
        }

        /// <summary>
        /// Add a new related <see cref="SadErrorResponse"/>.
        /// </summary>
        public SadErrorResponse AddNewSadErrorResponse() {
            return SadErrorResponse.Create(this);
        }

        #endregion
    }
}
