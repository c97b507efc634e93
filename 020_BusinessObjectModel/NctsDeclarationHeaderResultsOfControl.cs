using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Contains the results of control for specific validations.
    /// </summary>
    [Serializable]
    public sealed class NctsDeclarationHeaderResultsOfControl : NctsDeclarationHeaderResultsOfControlDataRow
    {
        /// <summary>
        /// DO NOT USE - FOR SERIALISATION ONLY
        /// </summary>
        private NctsDeclarationHeaderResultsOfControl()
            : this((DataRowBuilder)null)
        {
        }

        /// <summary>
        /// Constructor used by FensaFen.
        /// </summary>
        public NctsDeclarationHeaderResultsOfControl(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {

        }
    }
}
