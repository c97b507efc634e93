/*
 * Builds a query for CrmCpcDefault rows whose AccountID equals the given id, naming the column
 * through the entity property descriptor rather than a data row constant.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;

    using CYRETIX.Sequoia.BusinessObjectModel;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class CrmCpcDefaultQueries
    {
        public static RdbQuery GetCrmCpcDefault(Guid accountId)
        {
            return new RdbQuery(
                typeof(CrmCpcDefault), EntityPropertyDescriptors.CrmCpcDefault.AccountID.Name, EntityQueryOp.EQ, accountId);
        }
    }
}
