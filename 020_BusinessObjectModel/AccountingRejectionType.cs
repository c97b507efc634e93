/*
 * Sealed entity over AccountingRejectionTypeDataRow that adds no members of its own;
 * AccountingRejection's parent relation resolves to instances of it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel 
{
	[Serializable]
    public sealed class AccountingRejectionType : AccountingRejectionTypeDataRow
    {
        private AccountingRejectionType() : this(null) {} // for serialization.
        public AccountingRejectionType(DataRowBuilder pRowBuilder) : base(pRowBuilder){}
    }
}
