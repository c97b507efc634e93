/*
 * Concrete entity over the AccountingRejectionDataRow base that adds factory methods. Both
 * overloads build the row through CYRETIXBusinessObject.Create with a PersistenceManager. The
 * response overload reuses that response's manager, then links the new row to it as parent.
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
    public sealed class AccountingRejection : AccountingRejectionDataRow
    {
        private AccountingRejection() : this(null) {} // for serialization.
        public AccountingRejection(DataRowBuilder pRowBuilder) : base(pRowBuilder){}
        internal static AccountingRejection Create(
            SadAcceptanceResponse relatedSadResponse )
        {
            var accountingRejection = AccountingRejection.Create(relatedSadResponse.PersistenceManager);
            // Setting the parent copies the response's SadAcceptanceResponseIDColumn value into
            // this row's foreign key and raises PropertyChanged.
            accountingRejection.SadAcceptanceResponse = relatedSadResponse;
            return accountingRejection;
        }
        internal static AccountingRejection Create(PersistenceManager manager)
        {
            return CYRETIXBusinessObject.Create<AccountingRejection>(manager);
        }      
    }
}
