/*
 * PetaPoco lookup row for Sequoia.CdsNatureOfTransaction. Unlike most lookups here, its Code is an
 * int rather than a string, so it is stored as 0 when unset.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsNatureOfTransaction")]
    [PrimaryKey("CdsNatureOfTransactionId", AutoIncrement = false)]
    internal class CdsNatureOfTransactionData : ICdsNatureOfTransactionData
    {
        public Guid CdsNatureOfTransactionId { get; set; }

        public int Code { get; set; }

        public string Description { get; set; }
    }
}
