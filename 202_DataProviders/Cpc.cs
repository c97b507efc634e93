/*
 * Declares Cpc, the sealed concrete row type whose columns and relations are inherited from
 * CpcDataRow.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Transactions;
using CYRETIX.Sequoia.Common.Domain;
using System.ServiceModel;
using CYRETIX.Common.Extensions;
using CYRETIX.Common;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    [System.Serializable]
    public sealed class Cpc : CpcDataRow
    {
        #region Constructors

        /// <summary>
        /// Chains to the builder constructor with a null builder, so both constructors share one
        /// initialisation path.
        /// </summary>
        private Cpc() : this(null) { }

        public Cpc(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion
    }
}
