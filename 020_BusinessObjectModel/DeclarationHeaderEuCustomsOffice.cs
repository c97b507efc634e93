/*
 * Concrete row type for the header and customs office link table; it adds nothing to its abstract
 * base and only passes the DataRowBuilder on, so that the table's NewRowFromBuilder can create it.
 */
using System;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [System.SerializableAttribute()]
    public sealed class DeclarationHeaderEuCustomsOffice : DeclarationHeaderEuCustomsOfficeDataRow
    {
        /// <summary>Constructs an instance for serialization</summary>
        private DeclarationHeaderEuCustomsOffice() : this(null)
        {
        }

        public DeclarationHeaderEuCustomsOffice(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

    }
}
