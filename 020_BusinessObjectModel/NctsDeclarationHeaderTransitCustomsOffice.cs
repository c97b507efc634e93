using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Specifies the Office of transit (i.e. the Office enroute where specific validations are required).
    /// </summary>
    [Serializable]
    public sealed class NctsDeclarationHeaderTransitCustomsOffice : NctsDeclarationHeaderTransitCustomsOfficeDataRow
    {
        /// <summary>
        /// DO NOT USE - FOR SERIALISATION ONLY
        /// </summary>
        private NctsDeclarationHeaderTransitCustomsOffice()
            : this((DataRowBuilder)null)
        {
        }

        /// <summary>
        /// Constructor used by FensaFen.
        /// </summary>
        public NctsDeclarationHeaderTransitCustomsOffice(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {

        }
    }
}
